/*
 * Animates a sprite by picking a random frame from the bolt array every frame, and moves the
 * object in one of three ways. setup must run before the first Update, since it fetches the
 * renderer that Update uses without a check and stores the home position and speed. With iamit
 * set, the object steps 32 units per frame toward destiny, and a mouse-button release sends it
 * home. Otherwise moveto switches it to a 16-unit glide toward a target; until then it circles its
 * home point.
 */
using UnityEngine;

[System.Serializable]
public class boltanimator : MonoBehaviour
{
	public Sprite[] bolt;
	public float total;

	private SpriteRenderer spriteRenderer;
	private Vector2 originalPos;
	private int xx;
	private int yy;
	public Vector2 destiny;
	public float speed;
	public bool iamit;
	private bool slowmove;

	public int value;

	public void setup(bool in1, float in2, float in3, float in4)
	{
		spriteRenderer = renderer as SpriteRenderer;

		iamit = in1;

		originalPos = new Vector2 (in2, in3);
		speed = in4;

		destiny = originalPos;
		slowmove = false;

	}

	public void moveto(float in2, float in3)
	{
		destiny = new Vector2 (in2, in3 );
		slowmove = true;
	}

	public void Update ()
	{
		// The integer overload of Random.Range excludes its upper bound, so indices run 0 to 7 and
		// bolt needs at least eight sprites.
		spriteRenderer.sprite = bolt [Random.Range (0, 8)];
	

		if (iamit) {        
			if (Input.GetMouseButtonUp (0))
				destiny = originalPos;
			// The x and y axes are stepped separately, 32 units each, so a diagonal move can
			// finish on one axis before the other.
			if (transform.position.x != destiny.x)
				if (transform.position.x < destiny.x)
					transform.position = new Vector3 (transform.position.x + 32, transform.position.y, transform.position.z);
				else
					transform.position = new Vector3 (transform.position.x - 32, transform.position.y, transform.position.z);
		
			if (transform.position.y != destiny.y)
				if (transform.position.y<destiny.y)
					transform.position = new Vector3 (transform.position.x, transform.position.y + 32, transform.position.z);
				else
					transform.position = new Vector3 (transform.position.x, transform.position.y - 32, transform.position.z);
		
		
		} else {      
			if (slowmove) {
				if (transform.position.x < destiny.x) {
					if (transform.position.x < destiny.x - 16) {
						transform.position = new Vector3 (transform.position.x + 16, transform.position.y, transform.position.z);   
					} else {
						transform.position = new Vector3 (destiny.x, transform.position.y, transform.position.z); 
					}
				} 

				if (transform.position.x > destiny.x) {
					if (transform.position.x > destiny.x + 16) {
						transform.position = new Vector3 (transform.position.x - 16, transform.position.y, transform.position.z);   
					} else {
						transform.position = new Vector3 (destiny.x, transform.position.y, transform.position.z);    
					}
				}

				// Vertical gliding only steps downward: from y 100 toward 50 it goes to 84, 68,
				// then snaps to 50, while any start below destiny.y snaps at once.
				if (transform.position.y > destiny.y + 16)
					transform.position = new Vector3 (transform.position.x, transform.position.y - 16, transform.position.z);   
				else 
					transform.position = new Vector3 (transform.position.x, destiny.y, transform.position.z); 
			} else {
				// total acts as an angle in radians and wraps to 0 once above 6.
				total += speed * Time.deltaTime;
				if (total > 6)
					total = 0;
				// At total 0 the object sits 10 units right of originalPos, and total near 1.57
				// puts it 10 units above.
				transform.position = new Vector3 (originalPos.x + 10 * Mathf.Cos (total), transform.position.y, transform.position.z);   

				transform.position = new Vector3 (transform.position.x, originalPos.y + 10 * Mathf.Sin (total), transform.position.z);     
			}
		}
	}
}
