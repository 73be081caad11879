// Stand-in for the Unity engine, which can't be had here: only the members that the scripts
// in src/ call, and a plain frame step in place of the engine's loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public static void Destroy(Object o){
			GameObject.scene.Remove(o as GameObject);
		}
		public static void DontDestroyOnLoad(Object o){
			((GameObject)o).kept = true;
		}
	}

	public class GameObject : Object {
		// Every object in the scene, in the order it was made.
		public static List<GameObject> scene = new List<GameObject>();
		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public bool kept;
		public Transform transform;
		List<Component> components = new List<Component>();

		public GameObject(string name){
			this.name = name;
			scene.Add(this);
			transform = AddComponent<Transform>();
		}
		public void SetActive(bool on){
			activeSelf = on;
		}
		public T GetComponent<T>(){
			return components.OfType<T>().FirstOrDefault();
		}
		public T AddComponent<T>() where T : Component, new(){
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			Call(c, "Awake", null);
			return c;
		}
		public static GameObject Find(string name){
			return scene.FirstOrDefault(g => g.activeSelf && g.name == name);
		}
		// Calls the method by name on each component that has it, private ones too.
		public void SendMessage(string method, object value = null){
			foreach(Component c in components.ToList()){
				Call(c, method, value);
			}
		}
		void Call(Component c, string method, object value){
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// Inactive or removed objects get no messages; Start runs once.
			if(m == null || !activeSelf || !scene.Contains(this) || method == "Start" && c.started){
				return;
			}
			c.started |= method == "Start";
			m.Invoke(c, m.GetParameters().Length == 0 ? null : new[]{value});
		}

		// One frame: Start, Update, FixedUpdate and physics over a fixed 0.02 s, LateUpdate; then the input goes.
		public static void Step(){
			Each("Start");
			Each("Update");
			Each("FixedUpdate");
			foreach(GameObject g in scene.Where(g => g.activeSelf)){
				Rigidbody rb = g.GetComponent<Rigidbody>();
				if(rb != null){
					g.transform.position = g.transform.position + rb.velocity * 0.02f;
				}
			}
			Each("LateUpdate");
			Input.keys.Clear();
			Input.axes.Clear();
		}
		static void Each(string method){
			foreach(GameObject g in scene.ToList()){
				g.SendMessage(method);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool started;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>(){
			return gameObject.GetComponent<T>();
		}
	}
	public class MonoBehaviour : Component {}
	public class Collider : Component {}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;
		public void Rotate(float x, float y, float z){
			eulerAngles = eulerAngles + new Vector3(x, y, z);
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		// Unit mass, over the fixed step.
		public void AddForce(Vector3 force){
			velocity = velocity + force * 0.02f;
		}
	}

	public class AudioSource : Component {
		public float volume = 1f;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 operator +(Vector3 a, Vector3 b){
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
		public static Vector3 operator -(Vector3 a, Vector3 b){
			return a + b * -1f;
		}
		public static Vector3 operator *(Vector3 a, float d){
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
		public override string ToString(){
			return $"({x:0.##}, {y:0.##}, {z:0.##})";
		}
	}

	public static class Mathf {
		public static float Sin(float f){
			return (float)Math.Sin(f);
		}
	}

	// The start sets this frame's keys and axes; the frame step clears them.
	public static class Input {
		public static HashSet<string> keys = new HashSet<string>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool GetKeyDown(string key){
			return keys.Contains(key);
		}
		public static float GetAxis(string axis){
			return axes.TryGetValue(axis, out float v) ? v : 0f;
		}
	}

	public static class Application {
		public static bool quitting;
		public static void Quit(){
			quitting = true;
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
	}
	public class Slider : Component {
		public float value;
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		// The scenes in build order; the start fills it.
		public static List<Action> scenes = new List<Action>();
		public static void LoadScene(int index){
			GameObject.scene.RemoveAll(g => !g.kept);
			scenes[index]();
		}
	}
}
