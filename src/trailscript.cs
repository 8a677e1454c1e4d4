/*
 * Empty behaviour: Start does nothing, so this component adds no logic.
 */
using UnityEngine;

[System.Serializable]
public class trailscript : MonoBehaviour
{
	
	public void Start()
	{
	}
}
