/*
 * Clicking this object plays its sound, then moves objects tr0 to tr6 onto it and launches each
 * with its own random sideways and upward force.
 */
using UnityEngine;

public class GroupBallLauncher : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){

		audio.Play();
		string s;
		
		for(int i=0;i<7;i++)
		{
		s="tr"+i.ToString();
		
		Vector2 target=gameObject.transform.position;
		GameObject.Find(s).transform.position=target;
		
		GameObject.Find(s).rigidbody2D.isKinematic=true;
		GameObject.Find(s).rigidbody2D.isKinematic=false;
		
		int sideForce=0;
		int upForce=0;
		sideForce=Random.Range(-150,150);
		// Exclusive upper bounds give a side force from -150 to 149 and an up force from 300 to
		// 449.
		upForce=Random.Range(300,450);
		GameObject.Find(s).rigidbody2D.AddForce(Vector2.right * sideForce); // Right//向右飞 
		GameObject.Find(s).rigidbody2D.AddForce(Vector2.up * upForce); // Up//向上飞
	}
	}
}
