// Stands in for the Unity engine: no rendering, no physics; only the members that the scripts of src/ use.
using System.Collections.Generic;
using System.Reflection;
using static System.MathF;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}
		public static Vector3 operator * (Vector3 v, float f) {
			return new Vector3(v.x * f, v.y * f, v.z * f);
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) {
			this.x = x; this.y = y;
		}
	}

	// Euler angles in degrees.
	public struct Quaternion {
		public Vector3 eulerAngles;
	}

	public enum Space { Self }

	public class Transform {
		public Vector3 localPosition;
		public Quaternion rotation;
		// (1, 0, 0) turned about Z, then X, then Y.
		public Vector3 right {
			get {
				Vector3 e = rotation.eulerAngles * (PI / 180);
				return new Vector3(Cos(e.z) * Cos(e.y) + Sin(e.z) * Sin(e.x) * Sin(e.y), Sin(e.z) * Cos(e.x), Sin(e.z) * Sin(e.x) * Cos(e.y) - Cos(e.z) * Sin(e.y));
			}
		}
		// Z turns first, so an own Z turn adds to z alone.
		public void Rotate (float x, float y, float z, Space relativeTo) {
			rotation.eulerAngles.x += x;
			rotation.eulerAngles.y += y;
			rotation.eulerAngles.z += z;
		}
	}

	public class Rigidbody {
		public Vector3 velocity;
	}

	public class Material {
		public Vector2 mainTextureOffset;
	}

	public class Renderer {
		public Material material = new();
	}

	public class Collider {}

	public class Collision {}

	public class GUIText {
		public string text;
	}

	public class MonoBehaviour {
		public Transform transform = new();
		public Rigidbody rigidbody = new();
		public Renderer renderer = new();

		public static void print (object message) {
			System.Console.WriteLine(message);
		}

		public void SendMessage (string methodName, object value) {
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// A missing method is silently skipped in this stub, whereas Unity by default logs an
			// error when nothing receives the message; only this component is searched, not every
			// component on its object.
			method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public static class Random {
		static System.Random random = new();
		public static float Range (float min, float max) {
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public static class Time {
		public static float time, deltaTime;
	}

	public enum TouchPhase { Began }

	public enum KeyCode { Space }

	public struct Touch {
		public TouchPhase phase;
	}

	// Set for each frame by whoever plays them.
	public static class Input {
		public static Touch[] touches = [];
		public static HashSet<KeyCode> keysDown = [];
		public static int touchCount {
			get { return touches.Length; }
		}
		public static Touch GetTouch (int index) {
			return touches[index];
		}
		public static bool GetKeyDown (KeyCode key) {
			return keysDown.Contains(key);
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory for the running process in this stub, unlike Unity, which
		/// keeps them between runs.
		/// </summary>
		static Dictionary<string, int> ints = [];
		public static int GetInt (string key) {
			return ints.GetValueOrDefault(key);
		}
		public static void SetInt (string key, int value) {
			ints[key] = value;
		}
	}

	public static class Application {
		// Loaded by whoever plays the frames when the frame ends.
		public static string levelToLoad;
		public static void LoadLevel (string name) {
			levelToLoad = name;
		}
	}
}
