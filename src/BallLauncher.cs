/*
 * Clicking this object plays its sound, moves one randomly chosen object named h1 to h13 onto it
 * and pushes it upward with a random sideways force.
 */
using UnityEngine;

public class BallLauncher : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){

		audio.Play();

		// Integer Range excludes its upper bound, so N runs from 1 to 13.
		int N=Random.Range(1,14);
		string s;

		s="h"+N.ToString();

		Vector2 target=gameObject.transform.position;
		GameObject.Find(s).transform.position=target;
		
		GameObject.Find(s).rigidbody2D.isKinematic=true;
		GameObject.Find(s).rigidbody2D.isKinematic=false;

	
		int sideForce;
		sideForce=Random.Range(-150,150);
		GameObject.Find(s).rigidbody2D.AddForce(Vector2.right * sideForce); // Right//向右飞 
		GameObject.Find(s).rigidbody2D.AddForce(Vector2.up * (400.0f)); // Up//向上飞
	
}
}
