/*
 * Moves one body part by the motion code in what, applied each frame while animate is true.
 * kickit(true) puts back the offset the current code changes, and kickit(false) sets the per-frame
 * step and its sign for the code. Update adds that step each frame and flips its sign at each
 * code's limits.
 */
using UnityEngine;

[System.Serializable]
public class animator : MonoBehaviour{

//0 = wag tail, 1= move side to side, 2 = air up n down 3 = spinning, 4 = flying patch, 5 = flying.

public int what;
/// <summary>
/// Scale step, used by code 4 only.
/// </summary>
private float constanta;
	/// <summary>
	/// Per-frame step; Update flips its sign at the limits.
	/// </summary>
	private float constant;
	/// <summary>
	/// Holds the coin toss in codes 0 and 1, and the phase angle in radians for codes 3 and 5.
	/// </summary>
	private float kudd;
	public bool animate=false;
	
	/// <summary>
	/// Must be called with true before what changes and with false after, which is the order
	/// animalScript uses.
	/// </summary>
	public virtual void kickit(bool ann){
		if(ann){
			int sw1 = what;
		  if(sw1==0){
			  Quaternion temp = transform.rotation;
			  			temp.z=0;
			  			transform.rotation=temp;
			  }else if(sw1==1){
			  Vector3 tem = transform.localPosition;
			  			tem.x=0;
			  			transform.localPosition=tem;
			  }else if(sw1==2){
			  Vector3 tem = transform.localPosition;
			  			tem.y=0;
			  			transform.localPosition=tem;
			  }else if(sw1==3){
			  Vector3 tem = transform.localPosition;
			  			tem.x=0;
			  			transform.localPosition=tem;
			  }else if(sw1==4){//patch
			  Quaternion temp = transform.rotation;
			  			temp.z=0;
			  			transform.rotation=temp;
			   Vector3 tem = transform.localScale;
			  			tem.x=1;
			  			tem.y=1;
			  			transform.localScale=tem;
			  
			  }else if(sw1==5){//flying
			  Vector3 tem = transform.localPosition;
			  tem.y = 0;
			  transform.localPosition= tem;
			  }
		  }else{
		  int sw1 = what;
		  if(sw1==0){
			 // Random.Range on ints gives 0 or 1 here, so each direction is equally likely.
			 kudd = Random.Range(0, 2);
			 if(kudd==0){constant=0.02f;}else{constant=-0.02f;}
		  }else if(sw1==1){
			 kudd = Random.Range(0, 2);
			 if(kudd==0){constant=1;}else{constant=-1;}
		  }else if(sw1==2){
			constant=1;
		  }else if(sw1==3){
			 constant=0.02f;
			 kudd = 0;
		  }else if(sw1==4){
			 constant=0.02f;
			 constanta=0.05f;
		  }else if(sw1==5){
			constant=0.02f;
			 kudd = 0;
		  }
		  }
		
	}

	public virtual void Update(){
		if(animate){
		int sw1 = what;
		if(sw1==0){
			float tmp = transform.rotation.z+constant;
			Quaternion temp = transform.rotation;
			temp.z=tmp;
			transform.rotation=temp;
			if(transform.rotation.z > 0.3f || transform.rotation.z < -0.3f){constant*=-1;}
		}else if(sw1==1){
			float tmp = transform.localPosition.x+constant;
			Vector3 temp = transform.localPosition;
			temp.x=tmp;
			transform.localPosition=temp;
			if(transform.localPosition.x >35 || transform.localPosition.x < -35){constant*=-1;}
		}else if(sw1==2){
			float tmp = transform.localPosition.y+constant;
			Vector3 temp = transform.localPosition;
			temp.y=tmp;
			transform.localPosition=temp;
			if(transform.localPosition.y >50 || transform.localPosition.y < -25){constant*=-1;}
		}else if(sw1==3){
			// Swings x between -85 and 85. At 0.02 a frame, one full sine period takes about 314
			// frames, while the flip at ±180 comes only after 9000 frames.
			kudd +=constant;
			float spinner = 85*Mathf.Sin(kudd);
			Vector3 temp = transform.localPosition;
			temp.x=spinner;
			transform.localPosition=temp;
			if(kudd>180 || kudd<-180){constant*=-1;}
		}else if(sw1==4){
			//rotate a bit
			//scale a bit
			float tmp = transform.rotation.z+constant;
			Quaternion temp = transform.rotation;
			temp.z=tmp;
			transform.rotation=temp;
			if(transform.rotation.z > 0.3f || transform.rotation.z < -0.3f){constant*=-1;}
			float tmp2 = transform.localScale.x+constanta;
			Vector3 temp2 = transform.localScale;
			temp2.x=tmp2;
			transform.localScale=temp2;
			float tmp3 = transform.localScale.y+constanta;
			Vector3 temp3 = transform.localScale;
			temp3.y=tmp3;
			transform.localScale=temp3;
			// Scale pulses between about 0.6 and 1.3 at 0.05 a frame while the rotation rocks.
			if(transform.localScale.x >1.3f || transform.localScale.x < 0.6f){constanta*=-1;}
		}else if(sw1==5){
			kudd +=constant;
			// Bobs y between -40 and 40, starting at the top because cos 0 is 1.
			float spinner = 40*Mathf.Cos(kudd);
			Vector3 temp = transform.localPosition;
			temp.y=spinner;
			transform.localPosition=temp;
			if(kudd>180 || kudd<-180){constant*=-1;}
		}
		}
	}
	
	public virtual void Main(){}
}
