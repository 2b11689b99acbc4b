/*
 * Scales an object and its child particle systems by ScaleSize: Awake snapshots each system's
 * startSize, plus lengthScale and velocityScale when it has a ParticleSystemRenderer, into one
 * flat list, and Start applies the transform scale and multiplies each snapshot by ScaleSize.
 */
using System.Collections.Generic;
using UnityEngine;

public class lizisuoxian : MonoBehaviour
{

    public float ScaleSize = 1.0f;
    /// <summary>
    /// Holds one entry per system without a renderer and three per system with one; Start walks the
    /// list in the same order, so the children must not change between Awake and Start.
    /// </summary>
    List<float> initialSizes = new List<float>();

    void Awake()
    {
        //起始大小，
        ParticleSystem[] systems = gameObject.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem system in systems)
        {
            initialSizes.Add(system.startSize);
            ParticleSystemRenderer renderer = system.GetComponent<ParticleSystemRenderer>();
            if (renderer)
            {
                initialSizes.Add(renderer.lengthScale);
                initialSizes.Add(renderer.velocityScale);
            }
        }

    }
    // Use this for initialization
    void Start()
    {
        gameObject.transform.localScale = new Vector3(ScaleSize, ScaleSize, ScaleSize);

        int i = 0;
        ParticleSystem[] systems = gameObject.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem system in systems)
        {
            system.startSize = initialSizes[i++] * ScaleSize;
            ParticleSystemRenderer renderer = system.GetComponent<ParticleSystemRenderer>();
            if (renderer)
            {
                renderer.lengthScale = initialSizes[i++] * ScaleSize;
                renderer.velocityScale = initialSizes[i++] * ScaleSize;
            }
        }
    }
}
