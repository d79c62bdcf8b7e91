// A stand-in for the Unity engine, not the engine: only the members that the scripts in src/ call
// and that the example needs to drive them. No rendering, physics solver or sound.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public class Object {
	public string name;

	/// <summary>
	/// Removes a component at once and ignores anything else; Unity delays destruction to the end
	/// of the frame and also destroys GameObjects.
	/// </summary>
	public static void Destroy(Object o){
		Component c = o as Component;
		if(c != null) c.gameObject.parts.Remove(c);
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform { get { return gameObject.transform; } }
	public AudioSource audio { get { return gameObject.audio; } }
	public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
	public Renderer renderer { get { return gameObject.renderer; } }
	public Collider2D collider2D { get { return gameObject.collider2D; } }
	public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
}

public class Behaviour : Component {}

public class MonoBehaviour : Behaviour {}

public class GameObject : Object {
	// The live objects of the scene.
	public static List<GameObject> all = new List<GameObject>();
	internal List<Component> parts = new List<Component>();

	public GameObject(string name){
		this.name = name;
		all.Add(this);
		AddComponent<Transform>();
	}

	public static GameObject Find(string name){
		return all.Find(g => g.name == name);
	}

	public Transform transform { get { return GetComponent<Transform>(); } }
	public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
	public Renderer renderer { get { return GetComponent<Renderer>(); } }
	public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

	public T GetComponent<T>() where T : Component { return (T)parts.Find(c => c is T); }
	public T[] GetComponents<T>() where T : Component { return parts.OfType<T>().ToArray(); }

	public Component AddComponent(Type t){
		Component c = (Component)Activator.CreateInstance(t);
		c.gameObject = this;
		parts.Add(c);
		return c;
	}

	public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

	// Calls the method, private ones too, on each script of the object.
	public void SendMessage(string methodName, object value = null){
		foreach(Component c in parts.ToArray()){
			MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value });
		}
	}
}

public class Transform : Component {
	public Vector3 position;
	public Vector3 localScale = new Vector3(1, 1, 1);
	public Vector3 eulerAngles;

	public void Translate(float x, float y, float z){
		position = new Vector3(position.x + x, position.y + y, position.z + z);
	}

	/// <summary>
	/// Only z is used, kept in 0 to 360; Unity's Rotate also turns about x and y.
	/// </summary>
	public void Rotate(float x, float y, float z){
		eulerAngles.z = ((eulerAngles.z + z) % 360 + 360) % 360;
	}
}

public struct Vector2 {
	public float x, y;
	public Vector2(float x, float y){ this.x = x; this.y = y; }
	public static Vector2 right { get { return new Vector2(1, 0); } }
	public static Vector2 up { get { return new Vector2(0, 1); } }
	public static Vector2 operator *(Vector2 a, float d){ return new Vector2(a.x * d, a.y * d); }
	public static implicit operator Vector3(Vector2 v){ return new Vector3(v.x, v.y, 0); }
	public static implicit operator Vector2(Vector3 v){ return new Vector2(v.x, v.y); }
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
}

public struct Rect {
	public float x, y, width, height;
	public Rect(float x, float y, float width, float height){ this.x = x; this.y = y; this.width = width; this.height = height; }
}

public class Rigidbody2D : Component {
	public Vector2 velocity;
	bool kinematic;

	// A body made kinematic stops.
	public bool isKinematic {
		get { return kinematic; }
		set { kinematic = value; if(value) velocity = new Vector2(0, 0); }
	}

	// Mass 1, applied over one physics step.
	public void AddForce(Vector2 force){
		if(!kinematic) velocity = new Vector2(velocity.x + force.x * Time.deltaTime, velocity.y + force.y * Time.deltaTime);
	}
}

public class AudioSource : Behaviour {
	public bool isPlaying;
	/// <summary>
	/// isPlaying stays true here; in Unity it turns false when the clip ends.
	/// </summary>
	public void Play(){ isPlaying = true; }
}

public class Renderer : Component {
	public bool enabled = true;
}

public class Collider2D : Behaviour {
	public bool enabled = true;
}

public class Collision2D {
	public GameObject gameObject;
}

public class Camera : Behaviour {
	public Rect rect = new Rect(0, 0, 1, 1);
}

public class Animator : Behaviour {
	Dictionary<string, int> ints = new Dictionary<string, int>();
	public void SetInteger(string name, int value){ ints[name] = value; }
	public int GetInteger(string name){ int v; ints.TryGetValue(name, out v); return v; }
}

public struct JointMotor2D {
	public float motorSpeed;
}

public class WheelJoint2D : Behaviour {
	public JointMotor2D motor;
}

public static class Random {
	static System.Random r = new System.Random();
	// The upper bound is left out.
	public static int Range(int min, int max){ return r.Next(min, max); }
}

public static class Time {
	/// <summary>
	/// Fixed in every call here; in Unity, Update sees the last frame's real duration.
	/// </summary>
	public static float deltaTime = 0.02f;
}

public static class Screen {
	public static int width, height;
}

public static class Application {
	public static string loadedLevelName;
	static string next;

	// As in the engine, the load takes effect when the frame ends.
	public static void LoadLevel(string name){ next = name; }

	// The host calls this at the end of each frame.
	public static void EndFrame(){
		// Only the name changes; Unity also destroys the scene's objects on a load.
		if(next != null) loadedLevelName = next;
		next = null;
	}
}

}
