/*
 * Wanders within a small box around its start point; a click plays a sound, then for 120 physics
 * steps spins it 3 degrees per step and pulses its scale in four waves.
 */
using UnityEngine;

public class PulsingSpinner : MonoBehaviour {

	int ActInt;
	bool ActFlg;
	float scale=2;
	float x=-1.5f;
	Vector2 s;
	Vector2 n;
	float maxH=4;
	float minH =-4;
	float xV=-1;
	float maxV = 1;
	float minV =-1;
	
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
		if(minH>w || w>maxH){
			x  *=-1.0f;
			}

		if(minV>h || h>maxV){
			xV  *=-1.0f;
			}

		// Translate moves in local space, so once the spin begins the drift direction turns with
		// the object.
		transform.Translate(x*Time.deltaTime,xV*Time.deltaTime, 0);
		
		
		if(ActFlg==true){
			ActInt++;
			// Steps 1 to 14 add 0.1 each, and each later 15-step band reverses, so scale swings
			// between about 1.9 and 3.4.
			if(ActInt <15 ) scale+=0.1f;
			else if(ActInt <30 ) scale-=0.1f;
			else if(ActInt <45 ) scale+=0.1f;
			else if(ActInt <60 ) scale-=0.1f;
			else if(ActInt <75 ) scale+=0.1f;
			else if(ActInt <90 ) scale-=0.1f;
			else if(ActInt <105 ) scale+=0.1f;
			else if(ActInt <120 ) scale-=0.1f;
			
			if(ActInt>=120){
				ActInt=0;
				scale=2.0f;
				ActFlg=false;
				}
			transform.Rotate(0,0,3);
			
			transform.localScale = new Vector3(scale,scale,1);
		
		}
	}
	

	
	
	void OnMouseDown()
	{
		audio.Play();
		ActFlg=true;
	}
}
