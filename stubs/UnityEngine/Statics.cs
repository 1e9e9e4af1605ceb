// A stand-in for the Unity engine: the static services the scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class Time {
		public static float deltaTime, time, timeSinceLevelLoad;
		public static float timeScale = 1f;
	}

	public static class Input {
		static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();

		// host: the keys held from the next frame on, each of them pressed anew 
		public static void Hold(params string[] keys) {
			held = new HashSet<string>(keys);
			before = new HashSet<string>();
		}

		internal static void EndFrame() {
			before = new HashSet<string>(held);
		}

		public static bool GetKeyDown(string name) {
			return held.Contains(name) && !before.Contains(name);
		}

		public static bool anyKeyDown { get { return held.Any(k => !before.Contains(k)); } }

		public static float GetAxis(string axisName) {
			return axisName == "Horizontal" ? Key("right") - Key("left") : Key("up") - Key("down");
		}

		static float Key(string name) {
			return held.Contains(name) ? 1f : 0f;
		}
	}

	public static class Application {
		// host: the scenes, built by name 
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static string loadedLevelName;
		internal static string pending;

		// at the end of the frame 
		public static void LoadLevel(string name) {
			pending = name;
		}

		// host: one frame of 1/60 s 
		public static void Frame() {
			Engine.Frame();
		}
	}

	// kept in a plain text file under the user's home directory, a key and its value a line 
	public static class PlayerPrefs {
		public static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".playerprefs");

		static Dictionary<string, string> Load() {
			Dictionary<string, string> prefs = new Dictionary<string, string>();
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path)) {
					string[] pair = line.Split('\t');
					if (pair.Length == 2) prefs[pair[0]] = pair[1];
				}
			return prefs;
		}

		static void Set(string key, string value) {
			Dictionary<string, string> prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(p => p.Key + "\t" + p.Value));
		}

		public static bool HasKey(string key) {
			return Load().ContainsKey(key);
		}

		public static int GetInt(string key) {
			return int.TryParse(GetString(key), out int value) ? value : 0;
		}

		public static string GetString(string key) {
			return Load().TryGetValue(key, out string value) ? value : string.Empty;
		}

		public static void SetInt(string key, int value) {
			Set(key, value.ToString());
		}

		public static void SetString(string key, string value) {
			Set(key, value);
		}
	}

	public static class GUI {
		public static GUISkin skin;
		// host: the labels drawn in the last frame 
		public static List<string> labels = new List<string>();

		public static void Label(Rect position, string text) {
			labels.Add(text);
		}
	}

	public static class Screen {
		public static int width = 1024, height = 768;
	}

	public static class AudioListener {
		public static bool pause;
	}

	public static class Mathf {
		public static float PingPong(float t, float length) {
			float r = t % (2 * length);
			if (r < 0) r += 2 * length;
			return length - Math.Abs(r - length);
		}
	}

	public static class Physics {
		// the nearest box on the mask's layers along the ray; a box holding the origin is not hit 
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) {
			hitInfo = default(RaycastHit);
			Vector3 n = direction.normalized;
			float[] o = { origin.x, origin.y, origin.z }, d = { n.x, n.y, n.z };
			foreach (GameObject g in GameObject.scene) {
				Collider box = g.GetComponent<Collider>();
				if (box == null || (layerMask & 1 << g.layer) == 0) continue;
				Vector3 lo = g.transform.position - box.size / 2, hi = g.transform.position + box.size / 2;
				float[] min = { lo.x, lo.y, lo.z }, max = { hi.x, hi.y, hi.z };
				float near = 0, far = maxDistance;
				bool inside = true;
				for (int i = 0; i < 3 && near <= far; i++) {
					inside &= min[i] <= o[i] && o[i] <= max[i];
					if (Math.Abs(d[i]) < 1e-6f) {
						if (o[i] < min[i] || o[i] > max[i]) near = far + 1;
						continue;
					}
					float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (inside || near > far || (hitInfo.collider != null && near >= hitInfo.distance)) continue;
				hitInfo.distance = near;
				hitInfo.collider = box;
			}
			return hitInfo.collider != null;
		}
	}

	public static class Gizmos {
		// editor drawing: draws nothing 
		public static void DrawIcon(Vector3 center, string name) {
		}
	}
}
