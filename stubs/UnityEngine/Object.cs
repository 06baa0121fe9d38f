// Stand-in for the Unity engine: not Unity's code, only what this project's scripts, the example and the tests call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Base of everything the engine keeps: a name, and a flag that Destroy sets, after which the
	/// object converts to false as it does in Unity.
	/// </summary>
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		/// <summary>Removes the object after <paramref name="t"/> seconds, at the end of the frame that reaches that time.</summary>
		public static void Destroy(Object obj, float t)
		{
			Engine.Destroy(obj, t);
		}

		public static implicit operator bool(Object exists)
		{
			return !ReferenceEquals(exists, null) && !exists.destroyed;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		/// <summary>The Animation on the same object, or null.</summary>
		public Animation animation
		{
			get { return gameObject.GetComponent<Animation>(); }
		}

		/// <summary>The AudioSource on the same object, or null.</summary>
		public AudioSource audio
		{
			get { return gameObject.GetComponent<AudioSource>(); }
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			tag = "Untagged";
			transform = Attach(new Transform());
			Engine.objects.Add(this);
		}

		public string tag { get; set; }

		public Transform transform { get; private set; }

		/// <summary>An inactive object gets no calls and is not found.</summary>
		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Adds a component. A behaviour gets a new GUIStyle in each public GUIStyle field, as Unity's
		/// serializer gives it, and then its Awake.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = Attach(new T());
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
			{
				foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					if (field.FieldType == typeof(GUIStyle) && field.GetValue(behaviour) == null)
						field.SetValue(behaviour, new GUIStyle());
				}
				behaviour.Call("Awake");
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T && !component.destroyed)
					return (T)component;
			}
			return null;
		}

		/// <summary>Calls the named method, public or not, on every behaviour of this object.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null && !behaviour.destroyed)
					behaviour.Call(methodName, value);
			}
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject found in Engine.Active())
			{
				if (found.name == name)
					return found;
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject candidate in Engine.Active())
			{
				if (candidate.tag == tag)
					found.Add(candidate);
			}
			return found.ToArray();
		}

		T Attach<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }

		public Quaternion rotation { get; set; } = Quaternion.identity;

		public void LookAt(Transform target)
		{
			rotation = Quaternion.LookRotation(target.position - position, Vector3.up);
		}

		/// <summary>Moves by <paramref name="translation"/> given in the object's own axes.</summary>
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}
	}

	/// <summary>What the object that an OnCollisionEnter reports has hit.</summary>
	public class Collision
	{
		public Collision(GameObject other)
		{
			this.other = other;
		}

		public GameObject other { get; private set; }
	}
}
