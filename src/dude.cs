/*
 * Moves the object by x and y steps of 64 units each frame while it lies strictly inside 0–1080 by
 * 0–1024; outside that box it stops and turns off its particle emitter.
 */
using UnityEngine;

[System.Serializable]
public class dude : MonoBehaviour
{
	public int x;
	public int y;

	// Update is called once per frame
	public void Update ()
	{
		if (transform.position.x > 0)
		if(transform.position.y>0)
			if (transform.position.x < 1080)
			if (transform.position.y < 1024) {
				transform.position = new Vector3 (transform.position.x + x * 64, transform.position.y, transform.position.z);
				transform.position = new Vector3 (transform.position.x, transform.position.y + y * 64, transform.position.z);
				return;
			}
		particleEmitter.emit  = false;
	}
}
