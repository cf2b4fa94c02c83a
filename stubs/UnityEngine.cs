// A plain stand-in for the parts of the Unity engine that the scripts call; it is not Unity.
using System;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {
	public class Object {
		public string name;
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Behaviour : Component {}
	public class MonoBehaviour : Behaviour {}
	public class GUITexture : Behaviour {}
	public class Collider : Component {}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler (0, 0, 0);
	}

	public class Renderer : Component {
		public Material material;
	}

	public class Material : Object {}

	public class AudioSource : Component {
		public bool isPlaying;
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class GameObject : Object {
		/// <summary>Every object made, in the order made: the scene.</summary>
		public static List<GameObject> scene = new List<GameObject> ();
		private List<Component> components = new List<Component> ();
		public Transform transform;

		public GameObject () {
			scene.Add (this);
			transform = AddComponent<Transform> ();
		}

		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components)
				if (c is T t)
					return t;
			return null;
		}

		/// <summary>Calls the named method, private or public, on each script of this object that has it.</summary>
		public void SendMessage (string methodName) {
			foreach (Component c in components.ToArray ()) {
				MethodInfo m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
				if (c is MonoBehaviour && m != null)
					m.Invoke (c, null);
			}
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }
	}

	public struct Quaternion {
		private N.Quaternion q;
		private Quaternion (N.Quaternion q) { this.q = q; }

		/// <summary>Turns z degrees about z, then x about x, then y about y.</summary>
		public static Quaternion Euler (float x, float y, float z) {
			float r = MathF.PI / 180f;
			return new Quaternion (N.Quaternion.CreateFromYawPitchRoll (y * r, x * r, z * r));
		}

		public static Quaternion Lerp (Quaternion a, Quaternion b, float t) {
			return new Quaternion (N.Quaternion.Lerp (a.q, b.q, Math.Clamp (t, 0f, 1f)));
		}

		/// <summary>The angles that Euler takes to give this rotation, each from 0 to 360.</summary>
		public Vector3 eulerAngles {
			get {
				float x = MathF.Asin (Math.Clamp (2 * (q.W * q.X - q.Y * q.Z), -1f, 1f));
				float y = MathF.Atan2 (2 * (q.W * q.Y + q.X * q.Z), 1 - 2 * (q.X * q.X + q.Y * q.Y));
				float z = MathF.Atan2 (2 * (q.W * q.Z + q.X * q.Y), 1 - 2 * (q.X * q.X + q.Z * q.Z));
				return new Vector3 (Degrees (x), Degrees (y), Degrees (z));
			}
		}

		private static float Degrees (float radians) {
			float d = radians * 180f / MathF.PI % 360f;
			return d < 0 ? d + 360f : d;
		}
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit {
		public Collider collider;
	}

	/// <summary>A plain orthographic camera: a screen point is the world point in front of the camera.</summary>
	public class Camera : Behaviour {
		public static Camera main;

		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray (new Vector3 (position.x, position.y, transform.position.z), new Vector3 (0, 0, 1));
		}
	}

	public static class Physics {
		/// <summary>Finds the nearest collider, a unit box around its object's position, that the ray meets within maxDistance.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance) {
			hit = new RaycastHit ();
			float best = maxDistance;
			foreach (GameObject o in GameObject.scene) {
				if (o.collider == null)
					continue;
				float near = 0, far = best;
				for (int i = 0; i < 3; i++) {
					float lo = o.transform.position[i] - 0.5f - ray.origin[i], hi = lo + 1f, d = ray.direction[i];
					if (d == 0) {
						if (lo > 0 || hi < 0)
							far = -1;
						continue;
					}
					near = Math.Max (near, Math.Min (lo / d, hi / d));
					far = Math.Min (far, Math.Max (lo / d, hi / d));
				}
				if (near <= far) {
					best = near;
					hit.collider = o.collider;
				}
			}
			return hit.collider != null;
		}
	}

	public static class Time {
		public static float deltaTime = 0.02f;
	}

	public enum KeyCode { None, Escape }

	/// <summary>Holds the mouse and key state that the host sets for a frame.</summary>
	public static class Input {
		public static Vector3 mousePosition;
		public static int buttonDown = -1;
		public static KeyCode keyHeld;

		public static bool GetMouseButtonDown (int button) { return button == buttonDown; }
		public static bool GetKey (KeyCode key) { return key == keyHeld; }
	}

	public enum ScreenOrientation { Unknown, LandscapeLeft }

	public static class Screen {
		public static ScreenOrientation orientation;
	}

	/// <summary>Records the level asked for, by name or by index, and whether Quit was called.</summary>
	public static class Application {
		public static object level;
		public static bool quitCalled;

		public static void LoadLevel (string name) { level = name; }
		public static void LoadLevel (int index) { level = index; }
		public static void Quit () { quitCalled = true; }
	}
}
