/*
 * Drives a piece that slides toward grid cell (x, y) of 128-unit cells and, once gotten is set,
 * flies off in a collection effect. moveto resets the flags and shows the renderer. Until gotten
 * is set, Update steps the piece 16 units per frame on each axis toward the cell. The first gotten
 * Update spawns a sparkle child, enlarges the piece and starts a LeanTween path upward; above y
 * 1380, the sparkle is destroyed and boom spawns a plopp effect and hides the piece.
 */
using UnityEngine;

[System.Serializable]
public class ghostscript : MonoBehaviour
{
	public bool remove;
	public bool gotten;
	public int x;
	public int y;
	private GameObject mysparkle;
	public GameObject sparkle;
	public GameObject plopp;
	private bool spark;
	private bool plop;
	public int type;
	public ghostscript()
	{
		type = 7;
	}


	
	public void moveto (int xx, int yy)
	{
		remove = false;
		gotten = false;
		spark = true;
		// spark and plop each allow their one-shot effect once per moveto call.
		plop = true;
		y = yy;
		x = xx;
		gameObject.renderer.enabled = true;

	}

	public void boom()
	{
		plop = false;
		mysparkle = Instantiate (plopp, new Vector3 (transform.position.x + 64, transform.position.y + 64, -5), Quaternion.identity) as GameObject;
		mysparkle.renderer.sortingLayerName = "fx";
		gameObject.renderer.enabled = false;
	}
	
	public void Update ()
	{
		

		if (gotten) {
			if (spark) {
				transform.position = new Vector3 (transform.position.x, transform.position.y, -5);
		
				// The clone is kept in mysparkle, so a later Destroy removes the clone and the
				// prefab in sparkle stays for the next collection.
				mysparkle = Instantiate (sparkle, new Vector3 (transform.position.x, transform.position.y, 4), Quaternion.identity) as GameObject;
				spark = false;
				mysparkle.transform.parent = transform;
				// Uses the same 64-unit offset from the piece's position as boom uses for plopp.
				mysparkle.transform.localPosition = new Vector3 (64, 64);
				transform.localScale = new Vector3 (1.2f, transform.localScale.y, transform.localScale.z);
				transform.localScale = new Vector3 (transform.localScale.x, 1.2f, transform.localScale.z);
				LeanTween.move (gameObject, new Vector3[] {
					new Vector3 (transform.position.x, transform.position.y, -5),
					new Vector3 (500, 0, -5),
					new Vector3 (400, 0, -5),
					new Vector3 (Random.Range (200, 700), 1400, -5)
				}, 1.8f);

				gameObject.renderer.sortingLayerName = "fx";
				mysparkle.renderer.sortingLayerName = "fx";
			}

			// boom clears plop, so this branch runs once even though the piece stays above 1380.
			if (transform.position.y > 1380) {		
				if (plop) {
					Destroy (mysparkle);
					boom ();
				}
			}
		}else{

			// A 16-unit step lands exactly on a multiple of 128 only when the current coordinate
			// is itself a multiple of 16.
			if (transform.position.y != y * 128)
			if (transform.position.y < y * 128)
				transform.position = new Vector3 (transform.position.x, transform.position.y + 16, transform.position.z);
			else
				transform.position = new Vector3 (transform.position.x, transform.position.y - 16, transform.position.z);
		
 			
			if (transform.position.x != x * 128)
			if (transform.position.x < x * 128)
					transform.position = new Vector3 (transform.position.x + 16, transform.position.y, transform.position.z);
			else
					transform.position = new Vector3 (transform.position.x - 16, transform.position.y, transform.position.z);
		

		}

	}
}
