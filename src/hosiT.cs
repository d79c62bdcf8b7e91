/*
 * When clicked, launches the five objects named hosi0 to hosi4 from this object's position with
 * random sideways and upward pushes.
 */
using UnityEngine;

public class hosiT : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		
		
		for(int i = 0;i<5;i++)
		{
			string name = "hosi"+ i.ToString();
			
			Vector2 pos = transform.position;
			GameObject.Find(name).transform.position = pos;
			
			GameObject.Find(name).rigidbody2D.isKinematic = true;
			GameObject.Find(name).rigidbody2D.isKinematic = false;
			
			
			
			int ix=0;
			int iy=0;
			
			// Integer Random.Range excludes its maximum, so ix lies in -150 to 149 and iy in 300
			// to 449.
			ix = Random.Range(-150,150);
			iy = Random.Range(300,450);
			
			
			GameObject.Find(name).rigidbody2D.AddForce(Vector2.right *ix);
			GameObject.Find(name).rigidbody2D.AddForce(Vector2.up *iy);
			
		}
		
		
	}
}
