// Stand-in for the Unity engine: objects, transforms and scripts, with the messages Unity sends them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Keeps objects as GameObject trees in Engine's list, sending Awake once and OnEnable through
	/// Engine when a tree becomes active; Instantiate copies a tree with shallow clones of its
	/// components.
	/// </summary>
	public class Object
	{
		public string name;

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// The rotation is ignored and only a GameObject can be copied, since a component
			// passed here throws, unlike Unity, which applies the rotation and clones a
			// component's object.
			var copy = (original as GameObject).Copy(null);
			copy.transform.position = position;
			Engine.Activate(copy);
			return copy as T;
		}

		public static void Destroy(Object obj)
		{
			Engine.destroyed.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			Engine.kept.Add((GameObject)target);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name, GameObject parent = null)
		{
			this.name = name;
			transform = new Transform { gameObject = this, parent = parent?.transform };
			parent?.transform.children.Add(transform);
			Engine.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public void SetActive(bool value)
		{
			if (value == activeSelf)
				return;
			activeSelf = value;
			if (value)
				Engine.Activate(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public void SendMessage(string methodName)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToList())
				Engine.Send(b, methodName);
		}

		internal IEnumerable<GameObject> Tree()
		{
			return transform.children.SelectMany(t => t.gameObject.Tree()).Prepend(this);
		}

		internal GameObject Copy(GameObject parent)
		{
			var copy = new GameObject(parent == null ? name + "(Clone)" : name, parent) { tag = tag, activeSelf = activeSelf };
			copy.transform.localPosition = transform.localPosition;
			foreach (var c in components)
				copy.components.Add(c.CopyTo(copy));
			foreach (var t in transform.children)
				t.gameObject.Copy(copy);
			return copy;
		}
	}

	public class Transform
	{
		public GameObject gameObject;
		public Transform parent;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		internal virtual void OnActivate()
		{
		}

		internal Component CopyTo(GameObject owner)
		{
			var c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		public bool enabled = true;
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(this, routine);
		}

		internal override void OnActivate()
		{
			if (!awoken)
			{
				awoken = true;
				Engine.Send(this, "Awake");
			}
			Engine.Send(this, "OnEnable");
		}
	}
}
