// Stand-in for the Unity engine (UnityEngine): objects, components and the transform hierarchy.
// Instantiate clones a prefab with its children and components; Destroy takes effect at the end of
// the frame, after which the object compares equal to null. Written from the game's call sites.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Models Unity's object graph: each GameObject owns a component list and a Transform, and
	/// transforms form a parent-child tree that composes position, rotation and scale. Every object
	/// registers with Host so the frame loop can find it. Destroy only queues an object for Host to
	/// mark at the end of the frame, after which the overloaded equality makes it compare equal to
	/// null. Instantiate clones a whole tree, points references inside the prefab at the copies,
	/// registers the clones and sends Awake.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		private string objectName = "";

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		internal virtual bool IsDestroyed
		{
			get { return destroyed; }
		}

		private static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.IsDestroyed;
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = IsNull(x), yNull = IsNull(y);
			return xNull || yNull ? xNull && yNull : ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public static implicit operator bool(Object exists)
		{
			return !IsNull(exists);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && IsDestroyed;
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		public static void Destroy(Object obj)
		{
			if (obj)
			{
				Host.destroyQueue.Add(obj);
			}
		}

		public static void DestroyObject(Object obj)
		{
			Destroy(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null)
			{
				go.transform.Root().gameObject.keepOnLoad = true;
			}
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject clone = CloneTree(source, null, map);
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Value is Component component && !(component is Transform))
				{
					RemapFields(component, map);
				}
			}
			clone.transform.localPosition = position;
			clone.transform.localRotation = rotation;
			foreach (GameObject go in clone.transform.Tree())
			{
				Host.Register(go);
			}
			foreach (GameObject go in clone.transform.Tree())
			{
				foreach (Component component in go.components.ToArray())
				{
					Host.Awake(component);
				}
			}
			return original is GameObject ? clone : clone.GetComponent(original.GetType());
		}

		private static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			// Every object in the cloned tree gets the (Clone) suffix here, unlike Unity, which
			// adds it only to the root.
			var go = new GameObject(source.name + "(Clone)", false);
			go.tag = source.tag;
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			go.transform.parent = parent;
			foreach (Component component in source.components)
			{
				// MemberwiseClone copies every field, private or not, unlike Unity, whose
				// Instantiate copies only serialized fields.
				var copy = (Component)component.MemberwiseCloneForEngine();
				copy.ResetForClone(go);
				go.components.Add(copy);
				map[component] = copy;
			}
			foreach (Transform child in source.transform.children.ToArray())
			{
				CloneTree(child.gameObject, go.transform, map);
			}
			return go;
		}

		// References that point inside the prefab are pointed at the clone's own parts; arrays of
		// values are copied so that clones don't share them.
		private static void RemapFields(Component component, Dictionary<Object, Object> map)
		{
			for (Type type = component.GetType(); type != null && type != typeof(Object); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = field.GetValue(component);
					if (value is Object o && map.TryGetValue(o, out Object mapped))
					{
						field.SetValue(component, mapped);
					}
					else if (value is System.Array array && !(value is Object[]))
					{
						field.SetValue(component, array.Clone());
					}
				}
			}
		}

		internal object MemberwiseCloneForEngine()
		{
			return MemberwiseClone();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		internal bool isAsset;
		private readonly Transform ownTransform;
		private string ownTag = "Untagged";

		/// <summary>Host call: a new object in the current scene (or, while a prefab is built, in the prefab).</summary>
		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool register)
		{
			this.name = name;
			ownTransform = new Transform();
			ownTransform.Attach(this);
			if (register)
			{
				Host.Register(this);
			}
		}

		public Transform transform
		{
			get { return ownTransform; }
		}

		public string tag
		{
			get { return ownTag; }
			set { ownTag = value; }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public Component AddComponent(Type componentType)
		{
			var component = (Component)Activator.CreateInstance(componentType);
			component.Attach(this);
			components.Add(component);
			if (!isAsset && !Host.building)
			{
				Host.Awake(component);
			}
			return component;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// An undefined tag gives an empty array here, unlike Unity, which throws for a tag not
			// defined in the project.
			return Host.objects.FindAll(go => go.tag == tag && !go.IsDestroyed).ToArray();
		}

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c) && !c.destroyed);
		}

		public Component GetComponent(string type)
		{
			return components.Find(c => c.GetType().Name == type && !c.destroyed);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}
	}

	public class Component : Object
	{
		private GameObject owner;

		internal void Attach(GameObject go)
		{
			owner = go;
		}

		internal virtual void ResetForClone(GameObject go)
		{
			owner = go;
		}

		public override string name
		{
			get { return owner.name; }
			set { owner.name = value; }
		}

		internal override bool IsDestroyed
		{
			get { return destroyed || owner == null || owner.destroyed; }
		}

		public GameObject gameObject
		{
			get { return owner; }
		}

		public Transform transform
		{
			get { return owner.transform; }
		}

		public AudioSource audio
		{
			get { return owner.GetComponent<AudioSource>(); }
		}

		public Camera camera
		{
			get { return owner.GetComponent<Camera>(); }
		}

		public Renderer renderer
		{
			get { return owner.GetComponent<Renderer>(); }
		}

		public Rigidbody rigidbody
		{
			get { return owner.GetComponent<Rigidbody>(); }
		}

		public Component GetComponent(Type type)
		{
			return owner.GetComponent(type);
		}

		public Component GetComponent(string type)
		{
			return owner.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component
		{
			return owner.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			var found = new List<T>();
			foreach (GameObject go in transform.Tree())
			{
				foreach (Component c in go.components)
				{
					if (c is T t && !c.destroyed)
					{
						found.Add(t);
					}
				}
			}
			return found.ToArray();
		}
	}

	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		internal Vector3 localScaleValue = new Vector3(1, 1, 1);
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 localScale
		{
			get { return localScaleValue; }
			set { localScaleValue = value; }
		}

		internal Vector3 lossyScale
		{
			get { return parentTransform == null ? localScaleValue : Vector3.Scale(parentTransform.lossyScale, localScaleValue); }
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPosition); }
			set
			{
				if (parentTransform == null)
				{
					localPosition = value;
					return;
				}
				Vector3 local = parentTransform.rotation.Inverse() * (value - parentTransform.position);
				Vector3 scale = parentTransform.lossyScale;
				localPosition = new Vector3(local.x / NonZero(scale.x), local.y / NonZero(scale.y), local.z / NonZero(scale.z));
			}
		}

		private static float NonZero(float f)
		{
			return f == 0 ? 1e-6f : f;
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : parentTransform.rotation.Inverse() * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
		}

		public Vector3 forward
		{
			get { return rotation * new Vector3(0, 0, 1); }
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt(Transform target)
		{
			if (target)
			{
				rotation = Quaternion.LookRotation(target.position - position);
			}
		}

		public void DetachChildren()
		{
			foreach (Transform child in children.ToArray())
			{
				Vector3 p = child.position;
				Quaternion r = child.rotation;
				child.parent = null;
				child.localPosition = p;
				child.localRotation = r;
			}
		}

		internal Transform Root()
		{
			return parentTransform == null ? this : parentTransform.Root();
		}

		// This object and every descendant, parents first.
		internal IEnumerable<GameObject> Tree()
		{
			yield return gameObject;
			foreach (Transform child in children.ToArray())
			{
				foreach (GameObject go in child.Tree())
				{
					yield return go;
				}
			}
		}
	}

	public class Behaviour : Component
	{
		private bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			// Only the flag changes here; Unity also sends OnEnable or OnDisable when it flips.
			set { isEnabled = value; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool mainDone;
		internal bool started;

		public MonoBehaviour()
		{
		}

		internal override void ResetForClone(GameObject go)
		{
			base.ResetForClone(go);
			awoken = mainDone = started = false;
		}

		public void Invoke(string methodName, float time)
		{
			Host.invokes.Add(new Host.PendingInvoke { target = this, method = methodName, at = Time.time + time });
		}

		public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
		{
			var coroutine = new Coroutine(this, routine);
			coroutine.Step();
			if (!coroutine.done)
			{
				Host.coroutines.Add(coroutine);
			}
			return coroutine;
		}

		public Coroutine StartCoroutine_Auto(System.Collections.IEnumerator routine)
		{
			return StartCoroutine(routine);
		}
	}

	/// <summary>A running coroutine: it belongs to the component that started it and stops with it.</summary>
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		private readonly System.Collections.IEnumerator routine;
		internal bool done;
		private float wakeAt;

		internal Coroutine(MonoBehaviour owner, System.Collections.IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal bool Ready()
		{
			object current = routine.Current;
			if (current is Coroutine inner)
			{
				return inner.done;
			}
			return Time.time >= wakeAt;
		}

		internal void Step()
		{
			try
			{
				done = !routine.MoveNext();
			}
			catch (Exception e)
			{
				done = true;
				Host.Report(e);
			}
			if (!done && routine.Current is WaitForSeconds wait)
			{
				wakeAt = Time.time + wait.seconds;
			}
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
