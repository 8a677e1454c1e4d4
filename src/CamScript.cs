/*
 * Enlarges the main orthographic camera on screens relatively narrower than a fixed target
 * width-to-height ratio.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class CamScript : MonoBehaviour
{
    public float desiredRatio;
    public float currentRatio;
    public float hei;
    public float wei;

    public CamScript() {}

    public virtual void Awake()
    {
        desiredRatio = 0.6081081f;
        currentRatio = UnityBuiltins.parseFloat(Screen.width) / UnityBuiltins.parseFloat(Screen.height);
        // Example: a 1080x1920 screen gives 0.5625, so hei is about 1.081, which exceeds 1.05 and
        // sets the size to about 960.
        hei = desiredRatio / currentRatio;
        if (hei > 1.05f)
        {
            Camera.main.orthographicSize = 888 * hei;
        }
        else
        {
            hei = 1;
        }
        // Stays 0 when hei is reset to 1; hei 1.081 gives about 0.037.
        wei = (hei - 1) / (2 * hei);
    }

    public virtual void Main() {}
}
