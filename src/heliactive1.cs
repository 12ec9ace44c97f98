/*
 * Hides one object and three mesh renderers at startup, then reveals them all when a collider
 * tagged "train" enters this object's trigger.
 */
using UnityEngine;

public class heliactive1 : MonoBehaviour
{
    public GameObject heliactive;
    public MeshRenderer ba;
    public MeshRenderer heliactive2;
    public MeshRenderer heliactive3;

    void Start()
    {
        heliactive.SetActive(false);
        ba.enabled = false;
        heliactive2.enabled = false;
        heliactive3.enabled = false;
    }

    void Update()
    {
    }

    void OnTriggerEnter(Collider box)
    {
        // Colliders with any other tag are ignored, and nothing here hides the objects again.
        if (box.gameObject.tag == "train")
        {
            print("true");
            heliactive.SetActive(true);
            ba.enabled = true;
            heliactive2.enabled = true;
            heliactive3.enabled = true;
        }
    }
}
