using UnityEngine;

public class camera : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// This letterboxes the view to the 640 by 1120 design ratio. It runs once, then the component
	/// removes itself.
	/// </summary>
	void Awake() {
		Camera camera = gameObject.GetComponent<Camera>();
		
		//↓のwは640、hは1120
		float defaultAspect = 1120f/640f;
		//現在のスクリーン縦横比を算出
		float currentAspect= (float)Screen.height/Screen.width;
		
		//始めの比率とスクリーンの比率を比較
		if(defaultAspect>currentAspect)
		{
			// For example, on a wider screen the viewport keeps full height, its width is shrunk
			// to _w, and it is centred.
			float _w = currentAspect/defaultAspect;
			
			camera.rect = new Rect((1-_w)*0.5f, 0, _w, 1);
		}
		else
		{
			float _h = defaultAspect/currentAspect;
			camera.rect = new Rect(0, (1-_h)*0.5f, 1, _h);
		}
		
		Destroy(this);
	}
}
