// A stand-in for the Unity engine: objects, components and behaviours.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// exists and not destroyed 
		public static implicit operator bool(Object o) {
			return o != null && !(o is Component c ? c.gameObject.destroyed : o.destroyed);
		}

		// copies a GameObject, or the GameObject of a component, with every component's field values 
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
			foreach (Component c in source.components) {
				if (c is Transform) continue;
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour b) b.started = false;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in copy.components) Engine.Call(c, "Awake");
			return original is GameObject ? copy : copy.components.Find(c => c.GetType() == original.GetType());
		}

		public static void Destroy(Object obj) {
			Destroy(obj, 0f);
		}

		// removed once t seconds have passed, at the end of that frame; the earliest time stands 
		public static void Destroy(Object obj, float t) {
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			double due = Engine.clock + t;
			if (!Engine.dying.TryGetValue(go, out double old) || due < old) Engine.dying[go] = due;
		}
	}

	public class GameObject : Object {
		// the objects of the loaded scene; prefabs are kept outside it 
		public static List<GameObject> scene = new List<GameObject>();
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name, bool prefab = false) {
			this.name = name;
			transform = AddComponent<Transform>();
			if (!prefab) scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			return (T)components.Find(c => c is T);
		}

		public Component GetComponent(string type) {
			return components.Find(c => c.GetType().Name == type);
		}

		// no parent objects here: the named method is called on this object's behaviours 
		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) {
			foreach (Component c in components.ToArray()) Engine.Call(c, methodName, value);
		}

		public static GameObject Find(string name) {
			return scene.Find(g => g.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return scene.FindAll(g => g.tag == tag).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }

		public Component GetComponent(string type) {
			return gameObject.GetComponent(type);
		}

		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) {
			gameObject.SendMessageUpwards(methodName, value, options);
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		// runs the routine up to its first yield at once 
		public void StartCoroutine(IEnumerator routine) {
			Engine.Run(this, routine);
		}

		public void StartCoroutine_Auto(IEnumerator routine) {
			Engine.Run(this, routine);
		}

		public static void print(object message) {
			System.Console.WriteLine(message);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		// along its own axes 
		public void Translate(Vector3 translation) {
			position += rotation * translation;
		}

		public void Translate(float x, float y, float z, Space relativeTo) {
			Vector3 move = new Vector3(x, y, z);
			position += relativeTo == Space.World ? move : rotation * move;
		}

		public void LookAt(Transform target) {
			rotation = Quaternion.LookRotation(target.position - position);
		}

		// degrees about its own axes 
		public void Rotate(float x, float y, float z) {
			rotation = rotation * Quaternion.AngleAxis(y, Vector3.up) * Quaternion.AngleAxis(x, Vector3.right) * Quaternion.AngleAxis(z, Vector3.forward);
		}
	}
}
