// Stand-in for the LeanTween library, which no registry serves: only move along a path, run as a
// component in the engine stand-in's frame loop.
using UnityEngine;

public class LeanTween : MonoBehaviour
{
	private Vector3[] path;
	private float time;
	private float passed;

	/// <summary>Moves along the cubic Bézier curve of the path's four points over time seconds of frames.</summary>
	public static void move(GameObject gameObject, Vector3[] path, float time)
	{
		LeanTween tween = gameObject.AddComponent<LeanTween>();
		tween.path = path;
		tween.time = time;
	}

	public void Update()
	{
		passed += Time.deltaTime;
		float t = passed / time;
		if (t >= 0.9999f) {
			transform.position = path[3];
			Destroy(this);
			return;
		}
		float u = 1 - t;
		transform.position = path[0] * (u * u * u) + path[1] * (3 * u * u * t) + path[2] * (3 * u * t * t) + path[3] * (t * t * t);
	}
}
