using UnityEngine;

/// <summary>
/// Holds only empty Start and Update, so attaching it changes no behaviour.
/// </summary>
public class NewBehaviourScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
