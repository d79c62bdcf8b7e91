/*
 * On touching the object named Bus, moves up 10 units, turns kinematic and plays its sound.
 */
using UnityEngine;

public class hHit : MonoBehaviour {

	void OnCollisionEnter2D(Collision2D c){
		if(c.gameObject.name == "Bus") {
			Vector2 pos = transform.position;
			pos.y+=10;
			transform.position=pos;
			
			rigidbody2D.isKinematic=true;
			
			audio.Play();
			
			}
		
		}
}
