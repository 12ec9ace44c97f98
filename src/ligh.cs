using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ligh : MonoBehaviour
{
    private float originalIntensity;
    private float newIntensity;
    public float minFlickerTime;
    public float maxFlickerTime;
    public float minIntensity;
    public float maxIntensity;

    public ligh()
    {
        minFlickerTime = 0.1f;
        maxFlickerTime = 0.06f;
        minIntensity = 0.4f;
        maxIntensity = 1f;
    }

    void Start()
    {
        originalIntensity = ((Light) GetComponent(typeof (Light))).intensity;
        StartCoroutine(Main());
    }

    void Update()
    {
        // Reapplies the last pick each frame until the next.
        light.intensity = newIntensity;
    }

    IEnumerator Main()
    {
        while (true)
        {
            // Scales the brightness read at start, not the current one, so dips never compound;
            // defaults with intensity 2 give 0.8 to 2.
            newIntensity = originalIntensity*UnityEngine.Random.Range(minIntensity, maxIntensity);
            yield return new WaitForSeconds(UnityEngine.Random.Range(minFlickerTime, maxFlickerTime));
        }
    }
}
