// A plain stand-in of the Unity engine (not the engine): objects, components, scripts and the
// transform hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Scene objects, components and coroutines kept in Engine's object, destroy and coroutine
	/// lists, with cloning by reflection and a transform tree linked through parents.
	/// </summary>
	public class Object
	{
		public string name { get; set; }

		/// <summary>
		/// Unity overloads == so that a destroyed object equals null; this stub keeps reference
		/// equality, so only this flag marks the object as destroyed.
		/// </summary>
		[NonSerialized] internal bool destroyed;

		/// <summary>
		/// An active clone named "Name(Clone)" of a GameObject, or of a component's GameObject,
		/// returning the clone's matching component. References inside the copied tree point at the copies.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var copies = new Dictionary<Object, Object>();
			GameObject clone = CloneTree(source, copies);
			foreach (var pair in copies)
			{
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, copies);
			}
			clone.name = source.name + "(Clone)";
			// The clone is always active, unlike in Unity, where it keeps the original's active
			// state.
			clone.SetActive(true);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return copies[original];
		}

		static GameObject CloneTree(GameObject source, Dictionary<Object, Object> copies)
		{
			var clone = new GameObject(source.name) { tag = source.tag };
			clone.SetActive(source.activeSelf);
			copies[source] = clone;
			copies[source.transform] = clone.transform;
			clone.transform.localPosition = source.transform.localPosition;
			clone.transform.localRotation = source.transform.localRotation;
			clone.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				copies[c] = clone.Attach((Component)Activator.CreateInstance(c.GetType()));
			}
			foreach (Transform child in source.transform.children)
			{
				CloneTree(child.gameObject, copies).transform.parent = clone.transform;
			}
			return clone;
		}

		static void CopyFields(Object from, Object to, Dictionary<Object, Object> copies)
		{
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// This copies every field not marked NonSerialized, private ones too, and
					// shares lists by reference, where Unity copies only serialized fields and
					// gives the clone its own lists.
					if (f.IsDefined(typeof(NonSerializedAttribute))) continue;
					object value = f.GetValue(from);
					if (value is Object o && copies.ContainsKey(o)) value = copies[o];
					else if (value is Array a) value = a.Clone();
					f.SetValue(to, value);
				}
			}
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }

		/// <summary>Deferred to the end of the frame, or to the frame that reaches the given time.</summary>
		public static void Destroy(Object obj, float t)
		{
			if (obj != null) Engine.destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		internal virtual void DestroyNow() { destroyed = true; }

		public override string ToString() { return name; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool activeSelfField = true;

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }

		/// <summary>Joins the loaded scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfField; } }
		public bool activeInHierarchy { get { return activeSelfField && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		[Obsolete("use SetActive and activeSelf")]
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value) { activeSelfField = value; }

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>Fills the script's null public lists, arrays and strings with empty ones, as the engine's serializer does.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			// Unlike Unity, no Awake or OnEnable is sent here.
			T c = new T();
			foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.GetValue(c) != null) continue;
				if (f.FieldType == typeof(string)) f.SetValue(c, "");
				else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
			}
			return (T)Attach(c);
		}

		public T GetComponent<T>() where T : class
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>The first active object of the loaded scene with that tag.</summary>
		public static GameObject FindWithTag(string tag)
		{
			// A tag that is not defined gives null here, unlike Unity, which throws.
			return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}

		internal override void DestroyNow()
		{
			if (destroyed) return;
			destroyed = true;
			foreach (Transform child in transform.children.ToList()) child.gameObject.DestroyNow();
			foreach (Component c in components.ToList()) c.DestroyNow();
			transform.parent = null;
			Engine.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

		internal override void DestroyNow()
		{
			if (destroyed) return;
			destroyed = true;
			gameObject.components.Remove(this);
			Engine.Send(this, "OnDestroy", null);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int frame;
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool started;

		/// <summary>Runs to the first yield now; a "yield return null" resumes in the next frame.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this, routine = routine, frame = Engine.frameCount };
			if (routine.MoveNext()) Engine.coroutines.Add(c);
			return c;
		}
	}

	public class Transform : Component
	{
		Transform parentField;
		internal readonly List<Transform> children = new List<Transform>();
		Quaternion localRotationField = Quaternion.identity;
		Vector3? localEulerField;

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentField; }
			// This keeps localPosition, so the world position moves, while Unity's parent setter
			// keeps the world position.
			set
			{
				if (parentField != null) parentField.children.Remove(this);
				parentField = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Quaternion localRotation
		{
			get { return localRotationField; }
			set { localRotationField = value; localEulerField = null; }
		}

		public Vector3 localEulerAngles
		{
			get { return localEulerField ?? localRotationField.eulerAngles; }
			set { localRotationField = Quaternion.Euler(value); localEulerField = value; }
		}

		public Vector3 position
		{
			// This ignores the parents' localScale, which Unity applies when placing a child.
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		/// <summary>Moves along the axes of relativeTo, or of the world when it is null.</summary>
		public void Translate(float x, float y, float z, Transform relativeTo)
		{
			Vector3 move = new Vector3(x, y, z);
			position += relativeTo == null ? move : relativeTo.rotation * move;
		}
	}
}
