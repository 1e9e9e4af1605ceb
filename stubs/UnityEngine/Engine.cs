// A stand-in for the Unity engine: the frame that drives the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	internal static class Engine {
		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double until;
		}

		internal static double clock;
		internal static Dictionary<GameObject, double> dying = new Dictionary<GameObject, double>();
		static int frame;
		static List<Routine> routines = new List<Routine>();
		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		// calls the named method where the component has it 
		internal static void Call(Component c, string name, params object[] args) {
			if (!methods.TryGetValue((c.GetType(), name), out MethodInfo m))
				methods[(c.GetType(), name)] = m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
		}

		internal static void Run(MonoBehaviour owner, IEnumerator body) {
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r) {
			if (!r.body.MoveNext()) {
				routines.Remove(r);
				return;
			}
			r.frame = frame;
			r.until = r.body.Current is WaitForSeconds w ? clock + w.seconds : 0;
		}

		static MonoBehaviour[] Behaviours() {
			return GameObject.scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
		}

		// Start, Update, coroutines, triggers, OnGUI, destroys, level load 
		internal static void Frame() {
			frame++;
			// deltaTime is fixed at timeScale / 60 per frame, unlike Unity, where it is the
			// measured length of the last frame. A timeScale of 0 therefore stops the clock
			// entirely.
			Time.deltaTime = Time.timeScale / 60f;
			clock += Time.deltaTime;
			Time.time = (float)clock;
			Time.timeSinceLevelLoad += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started)) {
				b.started = true;
				Call(b, "Start");
			}
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started)) Call(b, "Update");
			foreach (Routine r in routines.ToArray())
				if (r.frame < frame && clock >= r.until - 1e-6 && !r.owner.gameObject.destroyed) Step(r);
			Triggers();
			GUI.labels.Clear();
			foreach (MonoBehaviour b in Behaviours()) Call(b, "OnGUI");
			foreach (KeyValuePair<GameObject, double> due in dying.ToArray())
				if (due.Value <= clock) Remove(due.Key);
			if (Application.pending != null) Load();
			Input.EndFrame();
		}

		// OnTriggerEnter on both sides when two boxes begin to overlap 
		static void Triggers() {
			Collider[] boxes = GameObject.scene.Select(g => g.GetComponent<Collider>()).Where(c => c != null).ToArray();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<(Collider, Collider)> enter = new List<(Collider, Collider)>();
			for (int i = 0; i < boxes.Length; i++)
				for (int j = i + 1; j < boxes.Length; j++) {
					Vector3 d = boxes[i].transform.position - boxes[j].transform.position, s = (boxes[i].size + boxes[j].size) / 2;
					// Any two overlapping boxes raise OnTriggerEnter, with no Rigidbody or trigger
					// flag needed, unlike Unity, which needs a Rigidbody on one side.
					if (Math.Abs(d.x) >= s.x || Math.Abs(d.y) >= s.y || Math.Abs(d.z) >= s.z) continue;
					now.Add((boxes[i], boxes[j]));
					if (!contacts.Contains((boxes[i], boxes[j]))) enter.Add((boxes[i], boxes[j]));
				}
			contacts = now;
			foreach ((Collider a, Collider b) in enter) {
				a.gameObject.SendMessageUpwards("OnTriggerEnter", b, SendMessageOptions.DontRequireReceiver);
				b.gameObject.SendMessageUpwards("OnTriggerEnter", a, SendMessageOptions.DontRequireReceiver);
			}
		}

		static void Remove(GameObject g) {
			g.destroyed = true;
			GameObject.scene.Remove(g);
			dying.Remove(g);
			routines.RemoveAll(r => r.owner.gameObject == g);
		}

		// every scene object goes, the new scene is built, then woken 
		static void Load() {
			string name = Application.pending;
			Application.pending = null;
			foreach (GameObject g in GameObject.scene.ToArray()) Remove(g);
			contacts.Clear();
			Application.levels[name]();
			Application.loadedLevelName = name;
			Time.timeSinceLevelLoad = 0;
			foreach (MonoBehaviour b in Behaviours()) Call(b, "Awake");
		}
	}
}
