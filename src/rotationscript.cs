/*
 * Spins the object -6 degrees about z and scales x and y by 1.04 each frame until x scale reaches
 * 60.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class rotationscript : MonoBehaviour
{
    public rotationscript() {}

    public virtual void Start() {}

    public virtual void Update()
    {
        // Growth is per frame, not per second: from x scale 1, reaching 60 takes about 105 frames.
        if (transform.localScale.x < 60)
        {
            transform.Rotate(0, 0, -6);
            Vector3 localScale = transform.localScale;
            localScale.x = transform.localScale.x * 1.04f;
            transform.localScale = localScale;
            Vector3 vector3 = transform.localScale;
            vector3.y = transform.localScale.y * 1.04f;
            transform.localScale = vector3;
        }
    }

    public virtual void Main() {}
}
