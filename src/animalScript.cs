/*
 * Drives one animal sprite made of body, tail and head children, each carrying an animator
 * component. moveto tweens the animal to a spot and fills the dance and permission tables. Update
 * then grows the animal in, switches its parts' animators on through hellothere, and every few
 * thousand frames picks a new dance column allowed for mytype, handing each part its motion code.
 * When the animal sits at y 1400 it raises getme and shrinks away, and the other tween method
 * flies it off through the upper band and stops its parts.
 */
using UnityEngine;

[System.Serializable]
public class animalScript : MonoBehaviour{
	/// <summary>
	/// True while the grow-in runs; hellothere clears it, which moves Update on to the shrinking
	/// and dancing branches.
	/// </summary>
	private bool more = true;
	public bool getme;
	private int reroll;
	private int roundcounter;
	/// <summary>
	/// Motion codes per dance: row 0 feeds the body animator, row 1 the tail and row 2 the head,
	/// and each of the 11 columns is one dance. A code of 6 matches no branch in animator, so that
	/// part holds still.
	/// </summary>
	private int[,] dances = new int[3,11];
	private int[] row;
	/// <summary>
	/// Per-type permission, indexed by mytype and then dance column. Both tables stay all zero and
	/// false until moveto fills them.
	/// </summary>
	private bool[,] allowed = new bool[12,11];
	private int column;
	private int next;
 /// <summary>
 /// Row index into allowed, so it has to lie in 0..11.
 /// </summary>
 public int mytype;
	
	public virtual void hellothere(){
		((animator)transform.FindChild("body").GetComponent("animator")).animate=true;
		((animator)transform.FindChild("tail").GetComponent("animator")).animate=true;
		((animator)transform.FindChild("head").GetComponent("animator")).animate=true;
		more=false;
	}
	
	/// <summary>
	/// Tweens the animal over one second along a four-point path from where it stands to (in2, in3,
	/// in4), then rebuilds both tables. If a dance is picked before this runs, every permission
	/// check fails, the fallback column 1 is taken and every part gets code 0.
	/// </summary>
	public virtual void moveto(float in2, float in3, float in4){
		// At depth -5 the two middle points are random, with x in 300..799 and y in 1300..1599; at
		// any other depth the path bends through fixed points at x 512.
		if(in4==-5){
			LeanTween.move( gameObject, new Vector3[]{new Vector3(transform.position.x, transform.position.y,in4), new Vector3(Random.Range(300,800),Random.Range(1300,1600),in4), new Vector3(Random.Range(300,800),Random.Range(1300,1600),in4),new Vector3(in2,in3,in4)}, 1 ); 
		}else{
			LeanTween.move( gameObject, new Vector3[]{new Vector3(transform.position.x, transform.position.y,in4), new Vector3(512,860,in4), new Vector3(512,820,in4),new Vector3(in2,in3,in4)}, 1 ); 
		}
		
		
		row= new int[]{0 , 6, 1, 2, 0 , 3, 0, 4, 0, 5, 4};
			  for (column = 0; column < 11; column++)
			  {
				  dances[0,column] = row[column];
			  }
		
		row= new int[]{0 , 0, 1, 3, 1 , 3, 0, 1, 6, 0, 6};
			  for (column = 0; column < 11; column++)
			  {
				  dances[1,column] = row[column];
			  }
		
		row= new int[]{0 , 0, 1, 0, 2 , 4, 2, 6, 0, 4, 1};
			  for (column = 0; column < 11; column++)
			  {
				  dances[2,column] = row[column];
			  }
			  
			 // A 1 in a row allows that dance for the type. For example, type 8 may only do dance
			 // 1, while types 1 and 5 may do every dance but 3.
			 row= new int[]{1 , 1, 1, 1, 1 , 1, 1, 1, 1, 1, 1};
			  for (column = 0; column < 11; column++)
			  {
				  if(row[column]==1){allowed[0,column]=true;}else{allowed[0,column]=false;}
			  }
			  
			 row= new int[]{1 , 1, 1, 0, 1 , 1, 1, 1, 1, 1, 1};
			  for (column = 0; column < 11; column++)
			  {
				  if(row[column]==1){allowed[1,column]=true;}else{allowed[1,column]=false;}
			  }
			  
			  row= new int[]{1 , 1, 1, 1, 1 , 1, 1, 1, 1, 1, 1};
			  for (column = 0; column < 11; column++)
			  {
				  if(row[column]==1){allowed[2,column]=true;}else{allowed[2,column]=false;}
			  }
			  
			  row= new int[]{1 , 1, 1, 1, 1 , 1, 1, 1, 1, 1, 1};
			  for (column = 0; column < 11; column++)
			  {
				  if(row[column]==1){allowed[3,column]=true;}else{allowed[3,column]=false;}
			  }
			  
			  row= new int[]{1 , 1, 1, 1, 1 , 1, 1, 1, 1, 1, 1};
			  for (column = 0; column < 11; column++)
			  {
				  if(row[column]==1){allowed[4,column]=true;}else{allowed[4,column]=false;}
			  }
			  
			  row= new int[]{1 , 1, 1, 0, 1 , 1, 1, 1, 1, 1, 1};
			  for (column = 0; column < 11; column++)
			  {
				  if(row[column]==1){allowed[5,column]=true;}else{allowed[5,column]=false;}
			  }
			  
			  row= new int[]{1 , 1, 1, 1, 1 , 1, 1, 1, 1, 1, 1};
			  for (column = 0; column < 11; column++)
			  {
				  if(row[column]==1){allowed[6,column]=true;}else{allowed[6,column]=false;}
			  }
			  
			  row= new int[]{0 , 1, 1, 0, 1 , 0, 1, 1, 1, 1, 0};
			  for (column = 0; column < 11; column++)
			  {
				  if(row[column]==1){allowed[7,column]=true;}else{allowed[7,column]=false;}
			  }
			  
			  row= new int[]{0 , 1, 0, 0, 0 , 0, 0, 0, 0, 0, 0};
			  for (column = 0; column < 11; column++)
			  {
				  if(row[column]==1){allowed[8,column]=true;}else{allowed[8,column]=false;}
			  }
			  
			  row= new int[]{0 , 1, 1, 1, 1 , 1, 1, 1, 0, 1, 1};
			  for (column = 0; column < 11; column++)
			  {
				  if(row[column]==1){allowed[9,column]=true;}else{allowed[9,column]=false;}
			  }
			  
			  row= new int[]{1 , 1, 1, 1, 1 , 1, 1, 1, 1, 1, 1};
			  for (column = 0; column < 11; column++)
			  {
				  if(row[column]==1){allowed[10,column]=true;}else{allowed[10,column]=false;}
			  }
			  
			  row= new int[]{1 , 1, 1, 1, 1 , 1, 1, 1, 1, 1, 1};
			  for (column = 0; column < 11; column++)
			  {
				  if(row[column]==1){allowed[11,column]=true;}else{allowed[11,column]=false;}
			  }
			
	}
	
	/// <summary>
	/// Flies the animal at depth -5 through two random points in the x 300..799, y 1300..1599 band
	/// to (in2, in3). It halts all three part animators at once, so the parts freeze where they are
	/// while the animal moves.
	/// </summary>
	public virtual void nigger(float in2, float in3){
		LeanTween.move( gameObject, new Vector3[]{new Vector3(transform.position.x, transform.position.y,-5), new Vector3(Random.Range(300,800),Random.Range(1300,1600),-5), new Vector3(Random.Range(300,800),Random.Range(1300,1600),-5),new Vector3(in2,in3,-5)}, 1 ); 
		((animator)transform.FindChild("body").GetComponent("animator")).animate=false;
		((animator)transform.FindChild("tail").GetComponent("animator")).animate=false;
		((animator)transform.FindChild("head").GetComponent("animator")).animate=false;
	
	
	}
	
	/// <summary>
	/// Halts the three part animators without moving the animal.
	/// </summary>
	public virtual void gigger(){
	
		((animator)transform.FindChild("body").GetComponent("animator")).animate=false;
		((animator)transform.FindChild("tail").GetComponent("animator")).animate=false;
		((animator)transform.FindChild("head").GetComponent("animator")).animate=false;
	
	
	}

	public virtual void Update(){
		// Grow-in: x and y scale rise by 0.005 a frame until x reaches 0.8, so starting from 0.5
		// this takes 60 frames; the frame after that calls hellothere.
		if(more){
			if(transform.localScale.x < 0.8f){
			float tmp = transform.localScale.x+0.005f;
			Vector3 temp = transform.localScale;
			temp.x=tmp;
			transform.localScale=temp;
			tmp = transform.localScale.y+0.005f;
			temp = transform.localScale;
			temp.y=tmp;
			transform.localScale=temp;
			}else{
				hellothere();
			}
		}else if(transform.position.y==1400){
		// Reached only when y equals 1400 exactly, such as after a tween that ends there; getme is
		// raised and the scale drops by 0.01 a frame while x stays above 0.01.
		getme=true;
			if(transform.localScale.x>0.01f){
			float tmp = transform.localScale.x-0.01f;
			Vector3 temp = transform.localScale;
			temp.x=tmp;
			transform.localScale=temp;
			tmp = transform.localScale.y-0.01f;
			temp = transform.localScale;
			temp.y=tmp;
			transform.localScale=temp;
			}
		}
		else{
			// roundcounter starts at 0, so the first dance is picked on the first frame after the
			// grow-in, and later ones come 3000..6999 frames apart. Each part first gets
			// kickit(true) while it still holds its old code, which puts back the offset that
			// motion left. It then gets its new code and kickit(false), which sets the new
			// motion's step and direction.
			if(roundcounter==0){
				roundcounter = Random.Range(3000,7000);
				next = Random.Range(0 , 11);
				// Up to ten redraws from 0..10 to land on a column allowed for mytype.
				for (reroll = 0; reroll < 10; reroll++)
			  	{
					if(!allowed[mytype,next]){next = Random.Range(0 , 11);}
			  	}
				// After ten misses column 1 is used, the one dance allowed in every row; type 8
				// usually ends up here.
				if(!allowed[mytype,next]){next=1;}
				
				((animator)transform.FindChild("body").GetComponent("animator")).kickit(true);
				((animator)transform.FindChild("tail").GetComponent("animator")).kickit(true);
				((animator)transform.FindChild("head").GetComponent("animator")).kickit(true);
				((animator)transform.FindChild("body").GetComponent("animator")).what=dances[0,next];
				((animator)transform.FindChild("tail").GetComponent("animator")).what=dances[1,next];
				((animator)transform.FindChild("head").GetComponent("animator")).what=dances[2,next];
				((animator)transform.FindChild("body").GetComponent("animator")).kickit(false);
				((animator)transform.FindChild("tail").GetComponent("animator")).kickit(false);
				((animator)transform.FindChild("head").GetComponent("animator")).kickit(false);
			}else{
				// Counts down one per frame to the next pick.
				roundcounter--;
			}
			
		}
	}
	
	public virtual void Main(){}
}
