// A stand-in for the Unity engine: the value types.
using System;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		/// <summary>
		/// These are internal here, while Unity's Vector3 makes Cross and Dot public.
		/// </summary>
		internal static Vector3 Cross(Vector3 a, Vector3 b) {
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		internal static float Dot(Vector3 a, Vector3 b) {
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x; this.y = y;
		}

		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	// a rotation, kept as the three axes it turns right, up and forward into 
	public struct Quaternion {
		/// <summary>
		/// Unity's Quaternion exposes x, y, z and w. This one has only three private axes, so
		/// scripts cannot read or build it from components.
		/// </summary>
		Vector3 right, up, forward;

		public static Quaternion identity { get { return new Quaternion { right = Vector3.right, up = Vector3.up, forward = Vector3.forward }; } }

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			return q.right * v.x + q.up * v.y + q.forward * v.z;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion { right = a * b.right, up = a * b.up, forward = a * b.forward };
		}

		// forward along the direction, up as near the world's up as it can be 
		public static Quaternion LookRotation(Vector3 forward) {
			Vector3 z = forward.normalized;
			if (z.magnitude == 0) return identity;
			Vector3 x = Vector3.Cross(Vector3.up, z);
			x = x.magnitude > 1e-5f ? x.normalized : Vector3.right;
			return new Quaternion { right = x, up = Vector3.Cross(z, x), forward = z };
		}

		public static Quaternion AngleAxis(float angle, Vector3 axis) {
			return new Quaternion { right = Turn(Vector3.right, axis, angle), up = Turn(Vector3.up, axis, angle), forward = Turn(Vector3.forward, axis, angle) };
		}

		static Vector3 Turn(Vector3 v, Vector3 k, float angle) {
			float a = angle * (float)Math.PI / 180, cos = (float)Math.Cos(a);
			return v * cos + Vector3.Cross(k, v) * (float)Math.Sin(a) + k * (Vector3.Dot(k, v) * (1 - cos));
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}

	public enum Space { World, Self }

	public enum WrapMode { Default, Loop }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public struct RaycastHit {
		public float distance;
		public Collider collider;
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}
