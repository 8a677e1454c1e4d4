/*
 * Controls one ball on a grid of 128-pixel cells, where the centre of cell n sits at n*128+64.
 * initiate and moveto reset its flags. Update then does one of three things: it flies a gotten
 * ball off with a sparkle to y 1400 and bursts it there, runs a shrink or stretch effect that ends
 * in killme, or steps the ball 16 pixels a frame toward its cell.
 */
using UnityEngine;

[System.Serializable]
public class ballscript : MonoBehaviour{

/// <summary>
/// 34 marks food, which moves on both axes toward its cell.
/// </summary>
public int type =1;
public int remove;
public bool gotten;
public int x;
public int y;
private int a;
private int ho;
private int b;
private GameObject mysparkle;
public GameObject sparkle;
public GameObject plopp;
private bool spark;
private bool plop;
/// <summary>
/// Set when the ball has burst, shrunk or finished expanding; it also stops the falling step.
/// </summary>
public bool killme;
public bool minsk;
public bool expand;

	/// <summary>
	/// Readies a ball for row yy with type t; x keeps its previous value.
	/// </summary>
	public virtual void initiate(int yy, int t){
		killme=false;
		remove=0;
		gotten=false;
		spark=true;
		plop=true;
		y=yy;
		type=t;
		gameObject.renderer.enabled = true;
		minsk=false;
		expand=false;
	}
	
	/// <summary>
	/// Sends the ball to cell (xx, yy) as food.
	/// </summary>
	public virtual void moveto(int xx, int yy){
		remove=0;
		gotten=false;
		spark=true;
		plop=true;
		y=yy;
		x=xx;
		type=34;
		gameObject.renderer.enabled = true;
		minsk=false;
		expand=false;
	}
	
	/// <summary>
	/// Spawns the plopp effect at the ball's spot on the fx layer and hides the ball; clearing plop
	/// keeps it from firing twice.
	/// </summary>
	public virtual void boom(){
		plop=false;
		mysparkle = (GameObject)Instantiate(plopp, new Vector3(transform.position.x, transform.position.y, -5), Quaternion.identity);
		mysparkle.renderer.sortingLayerName = "fx";
		gameObject.renderer.enabled = false;
		killme = true;
	}
	
	public virtual void Update(){
		if(gotten){
			// spark makes this setup run once per pick-up: it adds a sparkle child, sets the scale
			// to 1.2, and starts a one-second tween that ends at a random x in 200..699 and y
			// 1400.
			if(spark){
				float tmp = transform.position.z-3;
				Vector3 temp = transform.position;
				temp.z=tmp;
				transform.position=temp;
				 mysparkle = (GameObject)Instantiate(sparkle, new Vector3(transform.position.x, transform.position.y, 4), Quaternion.identity);
				spark=false;
				mysparkle.transform.parent = transform;
				mysparkle.transform.localPosition = new Vector3(0,0);
				tmp = 1.2f;
				temp = transform.localScale;
				temp.x=tmp;
				transform.localScale=temp;
				tmp = 1.2f;
				temp = transform.localScale;
				temp.y=tmp;
				transform.localScale=temp;
				
			LeanTween.move( gameObject, new Vector3[]{new Vector3(transform.position.x, transform.position.y,transform.position.z), new Vector3(500,transform.position.y-250, transform.position.z), new Vector3(400,transform.position.y-250, transform.position.z),new Vector3(Random.Range(200,700),1400, transform.position.z)}, 1 ); 
			
				gameObject.renderer.sortingLayerName = "fx";
				mysparkle.renderer.sortingLayerName = "fx";
			}
		  // The burst fires once the tween climbs past 1380.
		  if(transform.position.y > 1380 && plop){
		  Destroy(mysparkle);
		  boom();
		  }
	 }else{
		 if(minsk){
			 // Shrinks by 0.15 a frame; from 1.0 the scale reads 1.0, then 0.85, then 0.7, so
			 // killme is set on the third frame.
			 if(transform.localScale.x < 0.8f){
				 killme = true;
			 }
			 if(transform.localScale.x>0){
			float tmp = transform.localScale.x-0.15f;
			Vector3 temp = transform.localScale;
			temp.x=tmp;
			transform.localScale=temp;
			tmp = transform.localScale.y-0.15f;
			temp = transform.localScale;
			temp.y=tmp;
			transform.localScale=temp;
			}
		 }
		 
		 if(expand){
			 // Stages held in ho: widen until x is above 3, then heighten until y is above 3, then
			 // shrink both by 0.1 until x falls under 1.1, then set killme.
			 if(ho==3){killme = true;}
			 if(ho==0){
				 float tmp = transform.localScale.x+0.1f;
			Vector3 temp = transform.localScale;
			temp.x=tmp;
			transform.localScale=temp;
			 if(transform.localScale.x >3){ho++;}
			 }
			 if(ho==1){
				 float tmp = transform.localScale.y+0.1f;
			Vector3 temp = transform.localScale;
			temp.y=tmp;
			transform.localScale=temp;
			 if(transform.localScale.y >3){ho++;}
			 }
			 if(ho==2){
				 float tmp = transform.localScale.y-0.1f;
			Vector3 temp = transform.localScale;
			temp.y=tmp;
			transform.localScale=temp;
			
				 tmp = transform.localScale.x-0.1f;
			temp = transform.localScale;
			temp.x=tmp;
			transform.localScale=temp;
			
			 if(transform.localScale.x <1.1f){ho++;}
			 }
		 }
		 
		 
		if(type==34){	//food
		// Equality needs the position on the same 16-pixel steps as the target; for example, row 2
		// targets 320, which is reached from 400 in five frames.
		if(transform.position.y!=(y*128)+64){
		if(transform.position.y<(y*128)+64){
		float tmp = transform.position.y+16;
		Vector3 temp = transform.position;
		temp.y=tmp;
		transform.position=temp;
		}else if(transform.position.y>(y*128)+64){
			{
		float tmp = transform.position.y-16;
		Vector3 temp = transform.position;
		temp.y=tmp;
		transform.position=temp;
		}}}
		
		if(transform.position.x!=(x*128)+64){
		if(transform.position.x<(x*128)+64){
		float tmp = transform.position.x+16;
		Vector3 temp = transform.position;
		temp.x=tmp;
		transform.position=temp;
		}else if(transform.position.x>(x*128)+64){
		float tmp = transform.position.x-16;
		Vector3 temp = transform.position;
		temp.x=tmp;
		transform.position=temp;
		}}
		}else if(!killme){if(transform.position.y!=(y*128)+64){
		float tmp = transform.position.y-16;
		Vector3 temp = transform.position;
		temp.y=tmp;
		transform.position=temp;
		}}
		
	 }
	}
	
	public virtual void Main(){}
}
