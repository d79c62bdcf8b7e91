// The engine's part: builds the one scene, runs the physics steps and delivers taps and collisions.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Scene {

	/// <summary>
	/// Starts from an empty scene, so the tests can rebuild it for each screen size; Awake reaches
	/// every object before any Start.
	/// </summary>
	public static void Build(int width, int height){
		GameObject.all.Clear();
		Screen.width = width;
		Screen.height = height;
		Application.loadedLevelName = "s1";

		foreach(Type t in typeof(WarpBus).Assembly.GetTypes()){
			// WarpBus and hHit are skipped because they are placed by hand below, on the Bus and
			// on h1 to h13.
			if(!t.IsSubclassOf(typeof(MonoBehaviour)) || t == typeof(WarpBus) || t == typeof(hHit)) continue;
			GameObject g = Add(t.Name);
			Component m = g.AddComponent(t);
			if(t == typeof(camera)) g.AddComponent<Camera>();
			// The wheels, set as the inspector would.
			if(t.GetField("rigidWheelF") != null){
				// The wheel objects take the script's name plus F or R, which is how the tests
				// find them.
				t.GetField("rigidWheelF").SetValue(m, Wheel(t.Name + "F"));
				t.GetField("rigidWheelR").SetValue(m, Wheel(t.Name + "R"));
			}
		}
		GameObject bus = Add("Bus");
		bus.AddComponent<Animator>();
		bus.AddComponent<WarpBus>();
		for(int i = 1; i <= 13; i++) Add("h" + i).AddComponent<hHit>();
		for(int i = 0; i < 7; i++) Add("tr" + i);
		for(int i = 0; i < 5; i++){
			Add("ame" + i);
			Add("hosi" + i);
			Add("kami" + i);
		}
		GameObject f1 = Add("f1");
		f1.renderer.enabled = false;
		f1.collider2D.enabled = false;

		Send("Awake");
		Send("Start");
	}

	static GameObject Add(string name){
		// An object starts at (i, i), with i its index in the scene list at that moment, so no two
		// objects share a start; the fourth one created sits at (3, 3).
		int i = GameObject.all.Count;
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(i, i, 0);
		g.AddComponent<Rigidbody2D>();
		g.AddComponent<Renderer>();
		g.AddComponent<Collider2D>();
		g.AddComponent<AudioSource>();
		return g;
	}

	static Rigidbody2D Wheel(string name){
		GameObject g = Add(name);
		g.AddComponent<WheelJoint2D>();
		return g.rigidbody2D;
	}

	static void Send(string m){
		// Loops over a copy, because a handler that creates an object adds it to the list, and
		// changing a List during foreach throws.
		foreach(GameObject g in GameObject.all.ToArray()) g.SendMessage(m);
	}

	public const string Usage = "commands: tap NAME, step N, hit NAME OTHER, move NAME X Y, show NAME";

	// Runs one command and gives what it prints, or nothing.
	public static string Run(string line){
		// An empty line leaves c empty with too few words, so it gets the usage text.
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		string c = w.Length > 0 ? w[0] : "";
		int n = c == "hit" ? 3 : c == "move" ? 4 : 2;
		if(w.Length != n || !"tap step hit move show".Split(' ').Contains(c))
			return Usage;

		if(c == "step"){
			// N is parsed on every pass, and zero or a negative N runs no frame. Level loads made
			// during a frame take effect only at EndFrame.
			for(int i = 0; i < int.Parse(w[1]); i++){
				Send("FixedUpdate");
				Send("Update");
				Application.EndFrame();
			}
			return "";
		}
		GameObject g = GameObject.Find(w[1]);
		if(g == null) return "no object " + w[1];
		if(c == "tap" && g.collider2D.enabled) g.SendMessage("OnMouseDown");
		if(c == "hit"){
			GameObject o = GameObject.Find(w[2]);
			if(o == null) return "no object " + w[2];
			g.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = o });
		}
		if(c == "move") g.transform.position = new Vector3(P(w[2]), P(w[3]), g.transform.position.z);
		return c == "show" ? Show(g) : "";
	}

	static string Show(GameObject g){
		Transform t = g.transform;
		Rigidbody2D r = g.rigidbody2D;
		// Each value is one word with no spaces, so the line splits cleanly into key=value words.
		string s = g.name + " pos=" + F(t.position.x) + "," + F(t.position.y)
			+ " scale=" + F(t.localScale.x) + "," + F(t.localScale.y) + " rot=" + F(t.eulerAngles.z)
			+ " vel=" + F(r.velocity.x) + "," + F(r.velocity.y) + " kinematic=" + r.isKinematic
			+ " shown=" + g.renderer.enabled + " clickable=" + g.collider2D.enabled + " playing=" + g.audio.isPlaying;
		WheelJoint2D j = g.GetComponent<WheelJoint2D>();
		if(j != null) s += " motor=" + F(j.motor.motorSpeed);
		Animator a = g.GetComponent<Animator>();
		if(a != null) s += " BusInt=" + a.GetInteger("BusInt");
		Camera cam = g.GetComponent<Camera>();
		if(cam != null) s += " rect=" + F(cam.rect.x) + "," + F(cam.rect.y) + "," + F(cam.rect.width) + "," + F(cam.rect.height);
		s += " scripts=" + string.Join(",", g.GetComponents<MonoBehaviour>().Select(m => m.GetType().Name));
		return s + " level=" + Application.loadedLevelName;
	}

	static string F(float v){
		// Rounds to two places and adds 0 so that a negative zero prints as 0. For example, 2.2f,
		// about 2.2000000477 as a double, prints as 2.2.
		return (Math.Round(v, 2) + 0).ToString(CultureInfo.InvariantCulture);
	}

	static float P(string s){
		return float.Parse(s, CultureInfo.InvariantCulture);
	}
}

class Program {
	static void Main(string[] args){
		Scene.Build(args.Length == 2 ? int.Parse(args[0]) : 640, args.Length == 2 ? int.Parse(args[1]) : 1120);
		string line;
		while((line = Console.ReadLine()) != null){
			string s;
			// A non-numeric N, X or Y makes the parse throw FormatException, and the usage line is
			// printed instead.
			try { s = Scene.Run(line); } catch(FormatException) { s = Scene.Usage; }
			if(s != "") Console.WriteLine(s);
		}
	}
}
