/*
 * Each click plays a sound, gives a small upward push and sets both wheel-joint motors to the next
 * speed in a cycle of 500, -200 and 200.
 */
using System;
using UnityEngine;

public class WheelMotorToggleLeft4 : MonoBehaviour {


	public Rigidbody2D rigidWheelF;
	public Rigidbody2D rigidWheelR;

	WheelJoint2D wjWheelF;
	WheelJoint2D wjWheelR;

	int Action;

	void Start(){


		wjWheelF = rigidWheelF.gameObject.GetComponent<WheelJoint2D>();
		wjWheelR = rigidWheelR.gameObject.GetComponent<WheelJoint2D>();



	}

	void Update () {
	
	}


	void OnMouseDown(){

		audio.Play();


		int pd=200;
		Action++;
		if(Action==3){
			Action=0;
			}

		if(Action==0){
			pd=200;
			}
		if(Action==1){
			pd=500;
			}
		if(Action==2){
			pd=-200;
			}


		rigidbody2D.AddForce(Vector2.up  * 40) ;

		// motor returns a struct copy, so the edited copy must be assigned back.
		var m =　wjWheelF.motor;
		m.motorSpeed = pd;
		wjWheelF.motor = m;

		m =　wjWheelR.motor;
		m.motorSpeed = pd;
		wjWheelR.motor = m;


		}
}
