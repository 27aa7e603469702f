// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): only what the game's scripts call, run by Player.cs.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		int id = ++lastId;
		string objectName;
		internal bool gone;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public int GetInstanceID() { return id; }

		// As in Unity, a destroyed object compares equal to null and is false as a bool.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.gone, bNull = (object)b == null || b.gone;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return o != null; }

		public override bool Equals(object o) { return o is Object other ? this == other : o == null && this == null; }

		public override int GetHashCode() { return id; }

		/// <summary>Clones the object with its components and children, named "name(Clone)"; given
		/// a component, returns the clone's matching component.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = source.Clone();
			clone.name = source.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return original is Component c ? clone.components[source.components.IndexOf(c)] : clone;
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj) Player.destroyed.Add(obj);
		}

		public static Object[] FindObjectsOfType(System.Type type)
		{
			return Player.objects.Where(go => go.active).SelectMany(go => new Object[] { go }.Concat(go.components))
				.Where(type.IsInstanceOfType).ToArray();
		}

		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}

		internal Object Copy()
		{
			Object copy = (Object)MemberwiseClone();
			copy.id = ++lastId;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public bool active = true;
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			Add(new Transform());
			Player.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		/// <summary>Finds a live, active object by name or by a "Parent/Child" path.</summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			return Player.objects.FirstOrDefault(go => go.active && Matches(go.transform, path, path.Length - 1));
		}

		static bool Matches(Transform t, string[] path, int i)
		{
			return t.name == path[i] && (i == 0 || t.parent != null && Matches(t.parent, path, i - 1));
		}

		public Component GetComponent(System.Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component AddComponent(string className)
		{
			System.Type type = System.AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null);
			return Add((Component)System.Activator.CreateInstance(type));
		}

		public T AddComponent<T>() where T : Component, new() { return (T)Add(new T()); }

		public void SendMessage(string methodName)
		{
			// Methods with parameters are never found, and a message that no script answers is
			// skipped silently, unlike Unity, whose SendMessage logs an error by default when
			// nothing receives it.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray()) b.Call(methodName);
		}

		Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b)
			{
				b.started = false;
				Player.behaviours.Add(b);
			}
			return c;
		}

		internal GameObject Clone()
		{
			GameObject clone = new GameObject(name) { active = active, layer = layer };
			Transform t = clone.transform;
			t.localPosition = transform.localPosition;
			t.localRotation = transform.localRotation;
			t.localScale = transform.localScale;
			// Each component is a shallow copy, so its fields still point at the source's objects;
			// Unity instead points references within the cloned hierarchy at the clone's own
			// parts.
			foreach (Component c in components.Skip(1)) clone.Add((Component)c.Copy());
			foreach (Transform child in transform.children) child.gameObject.Clone().transform.Attach(t);
			return clone;
		}

		internal void Remove()
		{
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Remove();
			transform.Attach(null);
			foreach (Component c in components) c.gone = true;
			gone = true;
			Player.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public Component GetComponent(System.Type type) { return gameObject.GetComponent(type); }

		public Component GetComponent(string type) { return gameObject.GetComponent(type); }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) { System.Console.WriteLine(message); }

		/// <summary>Runs the script's message (Awake, Start, Update, OnMouseDown...) if it has one.</summary>
		internal void Call(string message)
		{
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null)
				?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			// Parents' localScale is ignored here, unlike Unity, where a parent's scale also
			// scales its children's positions.
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		/// <summary>Setting the parent keeps the world position and rotation, as in Unity.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				Attach(value);
				position = p;
				rotation = r;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation) { position += rotation * translation; }

		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

		internal void Attach(Transform newParent)
		{
			parentTransform?.children.Remove(this);
			parentTransform = newParent;
			newParent?.children.Add(this);
		}
	}
}
