// A stand-in for the Unity engine, with only what the scripts and the example call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new (0f, 0f);
		public static Vector2 one => new (1f, 1f);
		public static Vector2 operator + (Vector2 a, Vector2 b) => new (a.x + b.x, a.y + b.y);
		public static Vector2 operator * (Vector2 a, float d) => new (a.x * d, a.y * d);
	}

	public class AddComponentMenu : System.Attribute { public AddComponentMenu (string menuName) { } }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	/// <summary>
	/// Plain fields that change only by assignment, whereas Unity advances both every frame.
	/// </summary>
	public static class Time { public static float realtimeSinceStartup, deltaTime; }

	public class GameObject
	{
		public Transform transform;
		internal List<Component> components = new ();

		public GameObject () { transform = AddComponent<Transform> (); }

		public T AddComponent<T> () where T : Component, new ()
		{
			T comp = new T { gameObject = this };
			components.Add (comp);
			return comp;
		}

		public T GetComponent<T> () where T : Component => (T)components.Find (c => c is T);

		// Calls methodName, of any access, on each component.
		public void SendMessage (string methodName, object value, SendMessageOptions options)
		{
			// Options are ignored, so a missing receiver passes silently even with
			// RequireReceiver, where Unity reports an error.
			foreach (Component comp in components.ToArray ()) {
				MethodInfo method = comp.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke (comp, method.GetParameters ().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Component GetComponent (string type) => gameObject.components.Find (c => c.GetType ().Name == type);
	}

	public class Transform : Component { public Transform parent; }

	public class MonoBehaviour : Component { public bool enabled = true; }

	public class Animation : Component { }
}
