/*
 * Wraps the object horizontally: past x 324 it reappears at -95, and below -95 at 324.
 */
using UnityEngine;

public class Warp : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
	}

	void FixedUpdate(){
		Vector2 pos = transform.position;
		if(pos.x>324) {
			pos.x=-95;
			}
		if(pos.x<-95) {
			pos.x=324;
			}

		transform.position=pos;
		}
	
}
