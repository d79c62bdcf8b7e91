using UnityEngine;

public class JumpLauncher : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown(){

		audio.Play();

		float px = 100;
		int ix= 0;
		// This picks 0, 1 or 2 at random, so the jump goes straight up, to the right or to the
		// left.
		ix=Random.Range(0,3);
		if(ix==0) px=0;
		if(ix==1) px=150;
		if(ix==2) px=-150;

		rigidbody2D.AddForce(Vector2.right  *px) ;
		rigidbody2D.AddForce(Vector2.up  * 400) ;

		}
}
