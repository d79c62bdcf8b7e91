/*
 * Drifts the object back and forth around its start point and mirrors it on each horizontal turn.
 * A click hides it, then moves the object f1 leftward from beside Bus for 200 physics steps before
 * showing this object again.
 */
using UnityEngine;

public class BusLaunchMover : MonoBehaviour {

	int ActInt;
	bool ActFlg;
	Vector2 va;
	float scale=2;
	float x=0.5f;
	Vector2 s;
	Vector2 n;
	float maxH=8;
	float minH =-8;
	float xV=0.3f;
	float maxV = 1;
	float minV =-1;
	float v=2;
	
	// Use this for initialization
	void Start () {
		s = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void FixedUpdate(){
		n = transform.position;
		float w = s.x-n.x;
		float h = s.y-n.y;
		// w is start minus current x, so moving right makes it negative; leaving the range -8 to 8
		// reverses both the speed and the facing sign v.
		if(minH>w || w>maxH){
			x  *=-1.0f;
			v  *=-1.0f;
			transform.localScale = new Vector3(v,scale,1);
			}

		if(minV>h || h>maxV){
			xV  *=-1.0f;
			}

		transform.Translate(x*Time.deltaTime,xV*Time.deltaTime, 0);
		
		
		if(ActFlg==true){
			renderer.enabled =false;
			collider2D.enabled = false;
			
			ActInt++;
			// f1 is placed 25 right and 5 above Bus only on the first active step; every later
			// step keeps shifting the stored va.
			if(ActInt==1){
				va =  GameObject.Find("Bus").transform.position;
				va.x+=25;
				va.y+=5;
				GameObject.Find("f1").transform.position=va;
				GameObject.Find("f1").renderer.enabled =true;
				GameObject.Find("f1").collider2D.enabled = true;
				}



			va.x-=20*Time.deltaTime;
			GameObject.Find("f1").transform.position=va;
			
			if(ActInt>=200){
				ActInt=0;
				ActFlg=false;
				
				renderer.enabled =true;
				collider2D.enabled = true;
				
				GameObject.Find("f1").renderer.enabled =false;
				GameObject.Find("f1").collider2D.enabled = false;
				
				}
		
		}
	}
	

	
	
	void OnMouseDown()
	{
		audio.Play();
		ActFlg=true;
	}
}
