// Stand-in for the Unity engine (a host program, not rebuilt): its objects, components and messages, as far as the scripts use them.
using System.Collections;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Copies only the object's own components, each shallowly, and none of its child objects,
		/// unlike Unity, which clones the whole hierarchy.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Transform parent = null)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = original.tag;
			copy.transform.position = original.transform.position;
			copy.transform.rotation = original.transform.rotation;
			copy.transform.parent = parent;
			foreach (Component component in original.components.Skip(1))
			{
				copy.Add(component.Copy());
			}
			Debug.Log(copy.name + " made" + (parent == null ? "" : " under " + parent.name));
			return copy;
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// Removes the object at once and leaves its children alive, unlike Unity, which destroys
		/// it and its children at the end of the frame.
		/// </summary>
		public static void Destroy(GameObject obj)
		{
			if (Engine.objects.Remove(obj))
			{
				obj.SetActive(false);
			}
		}

		/// <summary>
		/// Also returns components of inactive objects, unlike Unity, which skips them.
		/// </summary>
		public static T FindObjectOfType<T>()
		{
			return Engine.objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
		public new string name { get { return gameObject.name; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return gameObject.GetComponentsInChildren<T>();
		}

		internal Component Copy()
		{
			Component copy = (Component)MemberwiseClone();
			copy.started = false;
			return copy;
		}

		// Unity's messages reach a method of that name, private or not, with no argument or one.
		internal void Call(string message, object value)
		{
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;

		public bool IsChildOf(Transform ancestor)
		{
			for (Transform step = this; step != null; step = step.parent)
			{
				if (step == ancestor)
				{
					return true;
				}
			}
			return false;
		}
	}

	public class Collider : Behaviour
	{
	}

	public class BoxCollider : Collider
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play()
		{
			Debug.Log("Sound: " + clip.name);
		}
	}

	public class GameObject : Object
	{
		internal System.Collections.Generic.List<Component> components = new System.Collections.Generic.List<Component>();
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeSelf);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Add(new T());
		}

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (activeSelf)
			{
				component.Call("OnEnable", null);
			}
			return component;
		}

		public void SetActive(bool value)
		{
			if (value != activeSelf)
			{
				activeSelf = value;
				SendMessage(value ? "OnEnable" : "OnDisable");
			}
		}

		public void SendMessage(string message, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				component.Call(message, value);
			}
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T GetComponentInParent<T>()
		{
			T found = GetComponent<T>();
			return found != null || transform.parent == null ? found : transform.parent.gameObject.GetComponentInParent<T>();
		}

		/// <summary>
		/// Includes inactive children, unlike Unity's default.
		/// </summary>
		public T[] GetComponentsInChildren<T>()
		{
			return Engine.objects.Where(o => o.transform.IsChildOf(transform)).SelectMany(o => o.components).OfType<T>().ToArray();
		}
	}
}
