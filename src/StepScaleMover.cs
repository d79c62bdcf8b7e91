/*
 * Drifts around its start point; a click plays a sound and, for 120 physics steps, mirrors the
 * sprite back and forth by switching its x scale between 2 and -2.
 */
using UnityEngine;

public class StepScaleMover : MonoBehaviour {

	int ActInt;
	bool ActFlg;
	int scale=2;
	float x=-1;
	Vector2 s;
	Vector2 n;
	float maxH=10;
	float minH =-8;
	float xV=-2;
	float maxV = 0.3f;
	float minV =-0.3f;
	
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
			// Later thresholds override earlier ones, so the last one passed wins: at step 30 only
			// 12 and 24 apply, giving 2.
			if(ActInt>=12) scale=-2;
			if(ActInt>=24) scale=2;
			if(ActInt>=38) scale=-2;
			if(ActInt>=48) scale=2;
			if(ActInt>=60) scale=-2;
			if(ActInt>=72) scale=2;
			if(ActInt>=84) scale=-2;
			if(ActInt>=96) scale=2;
			if(ActInt>=108) scale=-2;
			
			if(ActInt>=120){
				ActInt=0;
				scale=2;
				ActFlg=false;
				}
			transform.localScale = new Vector3(scale,2,1);
			
		
		}
	}
	

	
	
	void OnMouseDown()
	{
		audio.Play();
		ActFlg=true;
	}
}
