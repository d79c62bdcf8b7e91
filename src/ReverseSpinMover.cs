/*
 * Drifts around its start point; a click plays a sound and turns it clockwise 3 degrees per
 * physics step for 120 steps, 360 degrees in all.
 */
using UnityEngine;

public class ReverseSpinMover : MonoBehaviour {

	int ActInt;
	bool ActFlg;
	float x=-3;
	Vector2 s;
	Vector2 n;
	float maxH=10;
	float minH =-8;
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

		// Translate works in local space, so the drift direction rotates along with the spin.
		transform.Translate(x*Time.deltaTime,xV*Time.deltaTime, 0);
		
		
		if(ActFlg==true){
			ActInt++;
			if(ActInt>=120){
				ActInt=0;
				ActFlg=false;
				}
			transform.Rotate(0,0,-3);
		
		
		}
	}
	

	
	
	void OnMouseDown()
	{
		audio.Play();
		ActFlg=true;
	}
}
