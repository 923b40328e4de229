// Stand-in for the Unity engine (UnityEngine): Object, GameObject, Component, MonoBehaviour and
// Transform, with only the members that the game's scripts and the host call. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// Unity's rule: a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && this == null; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			return Instantiate(original, source.transform.position, source.transform.rotation);
		}

		/// <summary>Clones the object with its components and children; Awake runs at once, Start before
		/// its first Update. References inside the clone to parts of the original point at the clone.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<object, object>();
			GameObject clone = ((GameObject)original).CloneInto(null, map);
			clone.name = original.name + "(Clone)";
			foreach (Component c in map.Values.OfType<Component>())
				c.Remap(map);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			if (clone.activeInHierarchy)
				Engine.AwakeAll(clone);
			return clone;
		}

		/// <summary>Removes an object or a component at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null)
				Engine.pendingDestroy.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.Root().gameObject.keepOnLoad = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad, isPrefab;
		bool active = true;

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			active = value;
			if (value && activeInHierarchy && !isPrefab && !Engine.building)
				Engine.AwakeAll(this);
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name)
		{
			return Engine.ActiveObjects().FirstOrDefault(o => o.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Engine.ActiveObjects().FirstOrDefault(o => o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.ActiveObjects().Where(o => o.tag == tag).ToArray();
		}

		internal GameObject CloneInto(Transform parent, Dictionary<object, object> map)
		{
			var clone = new GameObject(name) { tag = tag, active = active };
			map[this] = clone;
			map[transform] = clone.transform;
			clone.transform.parent = parent;
			clone.transform.localPosition = transform.localPosition;
			clone.transform.rotation = transform.rotation;
			foreach (Component c in components.Skip(1))
			{
				Component copy = c.Copy();
				copy.gameObject = clone;
				clone.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in transform.children.ToList())
				child.gameObject.CloneInto(clone.transform, map);
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		internal virtual Component Copy() { return (Component)MemberwiseClone(); }

		// Points the copied fields that name parts of the original at the same parts of the clone.
		internal void Remap(Dictionary<object, object> map)
		{
			for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(this);
					if (value != null && !(value is string) && map.TryGetValue(value, out object replacement))
						f.SetValue(this, replacement);
				}
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override Component Copy()
		{
			var copy = (MonoBehaviour)base.Copy();
			copy.awoken = copy.started = false;
			return copy;
		}

		/// <summary>Runs the routine at once up to its first yield, then resumes it as Unity does.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine { owner = this, routine = routine };
			Engine.Advance(co);
			return co;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object waitFor;
		internal float resumeAt;
		internal int yieldedFrame;
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		Vector3 local;
		Vector3 euler;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public Vector3 localPosition { get { return local; } set { local = value; } }

		public Vector3 position
		{
			get { return parentTransform is null ? local : parentTransform.position + local; }
			set { local = parentTransform is null ? value : value - parentTransform.position; }
		}

		public Quaternion rotation { get; set; } = Quaternion.identity;

		public void Rotate(Vector3 eulerAngles) { euler = euler + eulerAngles; }

		internal Transform Root() { return parentTransform is null ? this : parentTransform.Root(); }
	}
}
