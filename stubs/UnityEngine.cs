// Stand-in for the Unity engine, which is not rebuilt here: only the members that the game scripts
// call, and the player loop that a host drives (PlayerLoop.Frame). Nothing is rendered.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal static List<Object> destroyed = new List<Object>();

		//takes effect at the end of the frame
		public static void Destroy(Object obj){ destroyed.Add(obj); }

		//copies the object with its children and components; references inside the copy point at the copy
		public static T Instantiate<T>(T original) where T : Object {
			Component c = original as Component;
			GameObject g = c != null ? c.gameObject : original as GameObject;
			Dictionary<Object,Object> map = new Dictionary<Object,Object>();
			GameObject copy = Copy(g, null, map);
			foreach(Object o in map.Values)
				foreach(FieldInfo f in o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if(f.GetValue(o) is Object v && map.ContainsKey(v)) f.SetValue(o, map[v]);
			copy.SetActive(g.activeSelf);
			return (T)map[original];
		}

		static GameObject Copy(GameObject g, Transform parent, Dictionary<Object,Object> map){
			GameObject n = (GameObject)g.MemberwiseClone();
			map[g] = n;
			n.active = false;
			n.components = new List<Component>();
			foreach(Component c in g.components){
				Component k = (Component)c.MemberwiseClone();
				MonoBehaviour b = k as MonoBehaviour;
				if(b != null) b.awoken = b.started = false;
				map[c] = k;
				n.components.Add(k);
			}
			n.transform.children = new List<Transform>();
			n.transform.p = null;
			n.transform.parent = parent;
			GameObject.all.Add(n);
			foreach(Transform t in g.transform.children)
				Copy(t.gameObject, n.transform, map).active = t.gameObject.active;
			return n;
		}

		public static T[] FindObjectsOfType<T>() where T : Component {
			return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		internal static void EndOfFrame(){
			foreach(Object o in destroyed){
				if(o is GameObject g){
					g.transform.parent = null;
					Remove(g);
				}else if(o is Component c)
					c.gameObject.components.Remove(c);
			}
			destroyed.Clear();
		}

		static void Remove(GameObject g){
			GameObject.all.Remove(g);
			foreach(Transform t in g.transform.children) Remove(t.gameObject);
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool active = true;

		public GameObject(string name){
			this.name = name;
			all.Add(this);
			AddComponent<Transform>();
		}

		public Transform transform{ get{ return (Transform)components[0]; } }
		public bool activeSelf{ get{ return active; } }
		public bool activeInHierarchy{ get{ return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		//Awake (once) and OnEnable for what this activates
		public void SetActive(bool value){
			bool was = activeInHierarchy;
			// Deactivating calls no OnDisable in this stub, unlike Unity, which calls OnDisable on
			// the behaviours it disables.
			active = value;
			if(!was && activeInHierarchy) Wake();
		}

		void Wake(){
			foreach(MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray()) b.Wake();
			foreach(Transform t in transform.children.ToArray())
				if(t.gameObject.active) t.gameObject.Wake();
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			MonoBehaviour b = c as MonoBehaviour;
			if(b != null && activeInHierarchy) b.Wake();
			return c;
		}

		public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }

		//reaches every behaviour, private methods too, of an active object
		public void SendMessage(string methodName, object value = null){
			// A method that no behaviour has is skipped silently in this stub, while Unity by
			// default logs an error for a message with no receiver.
			if(activeInHierarchy)
				foreach(MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray()) b.Call(methodName, value);
		}

		/// <summary>
		/// Only an exact name matches in this stub, while Unity's GameObject.Find also takes a path
		/// with '/'.
		/// </summary>
		public static GameObject Find(string name){ return all.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform{ get{ return gameObject.transform; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component, IEnumerable {
		internal List<Transform> children = new List<Transform>();
		internal Transform p;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent{
			get{ return p; }
			set{
				// Reparenting keeps localPosition in this stub, so the world position moves,
				// whereas Unity's parent setter keeps the world position.
				if(p != null) p.children.Remove(this);
				p = value;
				if(p != null) p.children.Add(this);
			}
		}

		public Vector3 position{
			// The world position only adds local offsets in this stub, while Unity also applies
			// each parent's rotation and scale.
			get{ return p == null ? localPosition : p.position + localPosition; }
			set{ localPosition = p == null ? value : value - p.position; }
		}

		public IEnumerator GetEnumerator(){ return children.ToArray().GetEnumerator(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void Invoke(string methodName, float time){
			PlayerLoop.invokes.Add((this, methodName, Time.time + time));
		}

		internal void Wake(){
			if(!awoken){
				awoken = true;
				Call("Awake");
			}
			if(enabled) Call("OnEnable");
		}

		//an exception is logged and the loop goes on, as in Unity
		internal void Call(string method, object value = null){
			MethodInfo m = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(i => i.Name == method && i.GetParameters().Length == (value == null ? 0 : 1));
			try{
				if(m != null) m.Invoke(this, value == null ? null : new[]{ value });
			}catch(TargetInvocationException e){
				Debug.LogError(e.InnerException);
			}
		}
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class AudioClip : Object {}

	public class TextAsset : Object {
		public string text;
	}

	//the host's side: one frame of the player loop
	public static class PlayerLoop {
		internal static List<(MonoBehaviour b, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();

		public static void Reset(){
			GameObject.all.Clear();
			Object.destroyed.Clear();
			invokes.Clear();
			Time.time = 0;
		}

		public static void Frame(float deltaTime){
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach(MonoBehaviour b in Live()){
				if(!b.started){
					b.started = true;
					b.Call("Start");
				}
				b.Call("Update");
			}
			foreach(var i in invokes.Where(i => i.time <= Time.time).ToArray()){
				invokes.Remove(i);
				i.b.Call(i.method);
			}
			foreach(MonoBehaviour b in Live()) b.Call("LateUpdate");
			Object.EndOfFrame();
		}

		static MonoBehaviour[] Live(){
			return Object.FindObjectsOfType<MonoBehaviour>().Where(b => b.enabled).ToArray();
		}
	}
}
