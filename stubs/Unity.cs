// Stand-in for the Unity engine: only what the scripts call; it prints what a screen would show.
using System.Reflection;
namespace UnityEngine {
	public class Object {
		public string name;
		/// <summary>
		/// Searches every object in the scene list, including hidden ones, since SetActive here
		/// changes nothing; Unity skips inactive objects.
		/// </summary>
		public static T FindObjectOfType<T>() => GameObject.scene.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
	}
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}
	/// <summary>
	/// Setting enabled only prints the name with on or off and keeps no state, whereas in Unity the
	/// value is stored and can be read back.
	/// </summary>
	public class Behaviour : Component { public bool enabled { set => Debug.Log(name + (value ? " on" : " off")); } }
	public class MonoBehaviour : Behaviour { }
	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class Transform : Component {
		public Transform parent;
		public Vector3 localEulerAngles { set => Debug.Log(name + " turned to " + value); }
		/// <summary>
		/// Matches only an object whose parent was set to this transform, and throws when none
		/// matches, unlike Unity, which returns null.
		/// </summary>
		public Transform FindChild(string n) => GameObject.scene.Find(o => o.name == n && o.transform.parent == this).transform;
		/// <summary>
		/// Looks only at this object, not at its children as Unity does.
		/// </summary>
		public T GetComponentInChildren<T>() => GetComponent<T>();
	}
	public class GameObject : Object {
		public static List<GameObject> scene = new();
		public string tag;
		public Transform transform;
		List<Component> components = new();
		public GameObject(string n) { name = n; scene.Add(this); transform = AddComponent<Transform>(); }
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { name = name, gameObject = this };
			components.Add(c); return c;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		/// <summary>
		/// Only prints, and the object stays active, unlike Unity, where deactivating an object
		/// stops its scripts.
		/// </summary>
		public void SetActive(bool value) => Debug.Log(name + (value ? " shown" : " hidden"));
		/// <summary>
		/// Calls the named method on every component that declares it, passing value only when the
		/// method takes a parameter; with no receiver nothing happens, where Unity by default logs
		/// an error.
		/// </summary>
		public void SendMessage(string method, object value = null) {
			foreach (var c in components) {
				var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				m?.Invoke(c, m.GetParameters().Length > 0 ? new[] { value } : null);
			}
		}
		public static GameObject Find(string n) => scene.Find(o => o.name == n);
		/// <summary>
		/// An undefined tag gives null here, where Unity throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string t) => scene.Find(o => o.tag == t);
	}
	public record struct Vector3(float x, float y, float z) {
		public static Vector3 up => new(0, 1, 0);
		public static Vector3 operator *(Vector3 v, float d) => new(v.x * d, v.y * d, v.z * d);
		public override string ToString() => $"({x}, {y}, {z})";
	}
	public struct Quaternion { public static Quaternion identity; }
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
}
namespace UnityEngine.Events {
	public delegate void UnityAction();
	public class UnityEvent {
		UnityAction calls;
		public void AddListener(UnityAction call) => calls += call;
		public void Invoke() => calls?.Invoke();
	}
}
namespace UnityEngine.UI {
	public class Button : MonoBehaviour { public Events.UnityEvent onClick = new(); }
	public class Text : MonoBehaviour { public string text { set => Debug.Log(name + ": " + value); } }
}
namespace UnityEngine.SceneManagement {
	/// <summary>
	/// Only prints the scene name; no scene is loaded and the scene list is kept.
	/// </summary>
	public static class SceneManager { public static void LoadScene(string sceneName) => Debug.Log("LoadScene " + sceneName); }
}
namespace Vuforia {
	public class VuforiaBehaviour : UnityEngine.Behaviour {
		public static VuforiaBehaviour Instance => FindObjectOfType<VuforiaBehaviour>();
	}
}
