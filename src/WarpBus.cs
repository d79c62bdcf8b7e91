/*
 * Wraps the object horizontally, choosing a random BusInt animator value from 0 to 2 at start and
 * on each wrap; leaving on the right also loads another scene.
 */
using UnityEngine;

public class WarpBus : MonoBehaviour {


	protected Animator animator;
	int i;
	// Use this for initialization
	void Start () {
		animator	= GetComponent<Animator>();
		i=Random.Range(0,3);
		animator.SetInteger("BusInt",i);
	}


	void FixedUpdate(){
		Vector2 pos = transform.position;
		if(pos.x>324) {
			pos.x=-95;
			i=Random.Range(0,3);
			animator.SetInteger("BusInt",i);
			// These checks map the current scene to the next in the cycle s1, s2, s3, s4, back to
			// s1.
			if(Application.loadedLevelName =="s1"){
				Application.LoadLevel("s2");
				}
			if(Application.loadedLevelName =="s2"){
				Application.LoadLevel("s3");
				}
			if(Application.loadedLevelName =="s3"){
				Application.LoadLevel("s4");
				}
			if(Application.loadedLevelName =="s4"){
				Application.LoadLevel("s1");
				}


			}
		if(pos.x<-95) {
			pos.x=324;
			i=Random.Range(0,3);
			animator.SetInteger("BusInt",i);
			}




		transform.position=pos;
		}
}
