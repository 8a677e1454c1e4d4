/*
 * Rocks the object each frame by nudging its rotation quaternion's z component, reversing
 * direction past ±0.3.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class dragnet : MonoBehaviour
{
    private float constant;

    public dragnet() {}

    public virtual void Start()
    {
        constant = 0.02f;
    }

    public virtual void Update()
    {
        float z = transform.rotation.z + constant;
        Quaternion quaternion = transform.rotation;
        quaternion.z = z;
        transform.rotation = quaternion;
        if (transform.rotation.z > 0.3f || transform.rotation.z < -0.3f)
        {
            // The sign flips only after the bound is crossed, so z overshoots by up to one step.
            constant *= -1;
        }
    }

    public virtual void Main() {}
}
