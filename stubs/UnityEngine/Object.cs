// Stand-in for the Unity engine, not the engine: objects, the scene's hierarchy and components, as src/ calls them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b)
		{
			bool aGone = a is null || a.destroyed, bGone = b is null || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied in this stub, because of the cast; Unity also
			// accepts a component and copies its whole object.
			GameObject copy = ((GameObject)original).Clone();
			copy.name = original.name + "(Clone)";
			copy.transform.rotation = rotation;
			copy.transform.position = position;
			Host.roots.Add(copy);
			return copy;
		}

		public static void Destroy(Object obj) => Destroy(obj, 0);

		public static void Destroy(Object obj, float t)
		{
			if (obj != null)
				Host.destroys.Add((obj, Host.time + t));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component>();
		public Transform transform { get; private set; }
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.roots.Add(this);
		}

		GameObject() { }

		public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Only sets the flag in this stub, whereas Unity also sends OnEnable or OnDisable to the
		/// object's scripts.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			// No Awake or OnEnable is sent in this stub, whereas Unity sends them as the component
			// is added.
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component[] GetComponentsInChildren(Type type)
		{
			var tree = new List<GameObject>();
			if (activeInHierarchy)
				transform.Tree(tree);
			return tree.SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
		}

		public static GameObject Find(string name) => Host.Scene().Find(g => g.name == name);
		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Host.Scene().Find(g => g.tag == tag);

		// Copies the object with its children and their components; fields are copied as they are.
		internal GameObject Clone()
		{
			var copy = new GameObject { name = name, tag = tag, activeSelf = activeSelf };
			foreach (Component c in components)
				copy.components.Add(c.CloneFor(copy));
			copy.transform = copy.GetComponent<Transform>();
			foreach (Transform child in transform.children)
			{
				Transform t = child.gameObject.Clone().transform;
				t.parentField = copy.transform;
				copy.transform.children.Add(t);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public Light light => GetComponent<Light>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Animation animation => GetComponent<Animation>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal virtual Component CloneFor(GameObject owner)
		{
			var c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time) => Host.pending.Add(new Host.Pending(this, methodName, null, Host.time + time));
		public void CancelInvoke(string methodName) => Host.pending.RemoveAll(p => p.owner == (object)this && p.method == methodName);
		/// <summary>
		/// Returns nothing in this stub, whereas Unity's StartCoroutine returns a Coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) => Host.Step(new Host.Pending(this, null, routine, 0));
		public static void print(object message) => Debug.Log(message);

		internal override Component CloneFor(GameObject owner)
		{
			var c = (MonoBehaviour)base.CloneFor(owner);
			c.started = false;
			return c;
		}
	}

	// A child keeps its offset from its parent's position; rotations are held in world space.
	public class Transform : Component
	{
		Vector3 local;
		internal Transform parentField;
		internal List<Transform> children = new List<Transform>();
		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 position
		{
			get => parentField is null ? local : parentField.position + local;
			set => local = parentField is null ? value : value - parentField.position;
		}

		public Transform parent
		{
			get => parentField;
			set
			{
				Vector3 world = position;
				Detach();
				parentField = value;
				if (value is null)
					Host.roots.Add(gameObject);
				else
					value.children.Add(this);
				position = world;
			}
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
		public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }
		public Vector3 TransformDirection(float x, float y, float z) => rotation * new Vector3(x, y, z);

		internal void Detach()
		{
			if (parentField is null)
				Host.roots.Remove(gameObject);
			else
				parentField.children.Remove(this);
		}

		// Adds this object and its descendants: those that are active in their own right, or all.
		internal void Tree(List<GameObject> into, bool all = false)
		{
			into.Add(gameObject);
			foreach (Transform child in children.ToArray())
				if (all || child.gameObject.activeSelf)
					child.Tree(into, all);
		}

		internal override Component CloneFor(GameObject owner)
		{
			var t = (Transform)base.CloneFor(owner);
			t.parentField = null;
			t.children = new List<Transform>();
			return t;
		}
	}
}
