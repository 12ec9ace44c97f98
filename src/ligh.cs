/*
 * Makes the attached light flicker: a coroutine picks a random fraction of the starting intensity
 * after each random delay, and Update applies the latest pick every frame.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ligh : MonoBehaviour
{
    private float originalIntensity;
    private float newIntensity;
    public float minFlickerTime = 0.1f;
    public float maxFlickerTime = 0.06f;
    public float minIntensity = 0.4f;
    public float maxIntensity = 1f;

    void Start()
    {
        originalIntensity = GetComponent<Light>().intensity;
        StartCoroutine(Flicker());
    }

    void Update()
    {
        light.intensity = newIntensity;
    }

    IEnumerator Flicker()
    {
        while (true)
        {
            // For example, a starting intensity of 2 and a random factor of 0.5 give 1.
            newIntensity = originalIntensity*UnityEngine.Random.Range(minIntensity, maxIntensity);
            yield return new WaitForSeconds(UnityEngine.Random.Range(minFlickerTime, maxFlickerTime));
        }
    }
}
