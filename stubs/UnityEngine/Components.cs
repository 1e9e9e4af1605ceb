// A stand-in for the Unity engine: the components the scripts use. Art and sound are blank.
using System.Linq;

namespace UnityEngine {

	// a box of the given size centred on its object 
	public class Collider : Component {
		public Vector3 size = Vector3.one;
	}

	public class Rigidbody : Component {
	}

	// orthographic, 10 units high, as wide as the screen makes it 
	public class Camera : Component {
		public static Camera main {
			get { return GameObject.scene.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		public Vector3 WorldToViewportPoint(Vector3 position) {
			float height = 10f, width = height * Screen.width / Screen.height;
			Vector3 p = position - transform.position;
			return new Vector3(p.x / width + 0.5f, p.y / height + 0.5f, p.z);
		}
	}

	public class GUIText : Component {
		public string text;
		public Vector2 pixelOffset;
	}

	public class GUITexture : Component {
		public Rect pixelInset;
	}

	public class AudioSource : Component {
		public AudioClip clip;

		public void Play() {
		}
	}

	public class Animation : Component {
		public WrapMode wrapMode;

		public void Stop() {
		}

		public void Blend(string animation) {
		}
	}

	public class GUISkin : Object {
	}

	public class AudioClip : Object {
	}

	public class TextAsset : Object {
		public string text;
	}
}
