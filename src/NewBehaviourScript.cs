/*
 * Empty behaviour whose Start, Update and Main methods do nothing.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
	public NewBehaviourScript() {}

	public virtual void Start() {}

	public virtual void Update() {}

	public virtual void Main() {}
}
