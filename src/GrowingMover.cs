/*
 * Wanders within a box around its start point; a click plays a sound and grows the sprite for 120
 * physics steps, then snaps it back to scale 2.
 */
using UnityEngine;

public class GrowingMover : MonoBehaviour {

	int ActInt;
	bool ActFlg;
	float scale=2;
	float x=-1.5f;
	Vector2 s;
	Vector2 n;
	float maxH=5;
	float minH =-5;
	float xV=-1;
	float maxV = 2;
	float minV =-2;
	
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

		transform.Translate(x*Time.deltaTime,xV*Time.deltaTime, 0);
		
		
		if(ActFlg==true){
			ActInt++;
			// Growth runs from step 12 through 119, so 108 steps of 0.2 take scale from 2 to about
			// 23.6 before the reset.
			if(ActInt>=12) scale+=0.2f;
			if(ActInt>=120){
				ActInt=0;
				scale=2.0f;
				ActFlg=false;
				}
			
			transform.localScale = new Vector3(scale,scale,1);
		
		}
	}
	

	
	
	void OnMouseDown()
	{
		audio.Play();
		ActFlg=true;
	}
}
