/*
 * Each frame a coin toss sets the rotation quaternion's z component to 180 or 0, leaving the scale
 * untouched.
 */
using UnityEngine;

[System.Serializable]
public class beam3 : MonoBehaviour{

	private int a;
	
	public virtual void Update(){
	  a = Random.Range(0,2);
		  if(a==0){
		  int tmp = 180;
		  Quaternion temp = transform.rotation;
		  temp.z=tmp;
		  transform.rotation=temp;
		  }else if(a==1){
		  int tmp = 0;
		  Quaternion temp = transform.rotation;
		  temp.z=tmp;
		  transform.rotation=temp;
		  }
		  
	}
	
	public virtual void Main(){}
}
