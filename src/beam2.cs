/*
 * Flickers a beam every frame: a coin toss sets the rotation quaternion's z component to 180 or 0,
 * and localScale.x is set to a random whole number from -2 to 1, which can mirror or flatten it.
 */
using UnityEngine;

[System.Serializable]
public class beam2 : MonoBehaviour{

	private int a;
	
	public virtual void Update(){
	  a = Random.Range(0,2);
		  if(a==0){
			  		  int tmp2 = Random.Range(-2,2);
			  Vector3 temp2 = transform.localScale;
			  temp2.x=tmp2;
			  transform.localScale=temp2;
		  int tmp = 180;
		  Quaternion temp = transform.rotation;
		  temp.z=tmp;
		  transform.rotation=temp;
		  }else if(a==1){
			  		  int tmp2 = Random.Range(-2,2);
			  Vector3 temp2 = transform.localScale;
			  temp2.x=tmp2;
			  transform.localScale=temp2;
		  int tmp = 0;
		  Quaternion temp = transform.rotation;
		  temp.z=tmp;
		  transform.rotation=temp;
		  }
		  
	}
	
	public virtual void Main(){}
}
