// Stand-in for Unity's UnityEngine (no Unity here): Object, GameObject, Component, Behaviour, Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string _name = "";
		internal bool destroyed;

		public virtual string name
		{
			get { return _name; }
			set { _name = value; }
		}

		// Unity's "fake null": a destroyed object compares equal to null and converts to false.
		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object o)
		{
			if (ReferenceEquals(o, null))
				return destroyed;
			return ReferenceEquals(this, o);
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		public override string ToString()
		{
			// Unity prints the type with its namespace, as "Cube (UnityEngine.GameObject)", while
			// this gives "Cube (GameObject)".
			return name + " (" + GetType().Name + ")";
		}

		// Destroyed at the end of the frame (OnDisable, OnDestroy), as in Unity.
		public static void Destroy(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed)
				return;
			Engine.QueueDestroy(obj);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null && obj is Component)
				go = ((Component)obj).gameObject;
			if (go != null)
				go.transform.root.gameObject.dontDestroyOnLoad = true;
		}

		public static Object Instantiate(Object original)
		{
			if (ReferenceEquals(original, null))
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject go = original as GameObject;
			Component comp = original as Component;
			if (comp != null)
				go = comp.gameObject;
			if (go != null)
			{
				Dictionary<Object, Object> map = new Dictionary<Object, Object>();
				GameObject copy = Engine.CloneTree(go, map);
				return comp != null ? map[comp] : copy;
			}
			Object clone = (Object)original.MemberwiseClone();
			clone.destroyed = false;
			clone.name = original.name + "(Clone)";
			return clone;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true;
		internal bool worldRoot;         // a root object of the running world (not a prefab template)
		internal bool dontDestroyOnLoad;
		Transform _transform;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			MakeTransform();
			Engine.AddRoot(this);
		}

		// An object outside the world (layout reader, Instantiate): no lifecycle until it is put in.
		internal GameObject(string name, bool detached)
		{
			this.name = name;
			MakeTransform();
		}

		void MakeTransform()
		{
			_transform = new Transform();
			_transform.gameObject = this;
			components.Add(_transform);
		}

		public Transform transform { get { return _transform; } }
		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return activeSelfFlag; } }

		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || !activeSelfFlag)
					return false;
				Transform p = _transform.parentT;
				return p == null ? worldRoot : p.gameObject.activeInHierarchy;
			}
		}

		// Unity 4's obsolete form: reads the object's own flag, sets like SetActive.
		public bool active
		{
			get { return activeSelfFlag; }
			set { SetActive(value); }
		}

		public void SetActive(bool value)
		{
			if (activeSelfFlag == value)
				return;
			bool was = activeInHierarchy;
			activeSelfFlag = value;
			bool now = activeInHierarchy;
			if (!was && now)
				Engine.ActivateTree(this);
			else if (was && !now)
				Engine.DeactivateTree(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.FindActive(name);
		}

		public Component GetComponent(Type type)
		{
			for (int i = 0; i < components.Count; i++)
				if (type.IsInstanceOfType(components[i]))
					return components[i];
			return null;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			for (int i = 0; i < components.Count; i++)
				if (components[i] is T)
					list.Add((T)(object)components[i]);
			return list.ToArray();
		}

		// Searches this object and its children depth-first, skipping inactive ones (Unity 4).
		public Component GetComponentInChildren(Type type)
		{
			if (!activeSelfFlag)
				return null;
			Component c = GetComponent(type);
			if (c != null)
				return c;
			foreach (Transform child in _transform.children)
			{
				c = child.gameObject.GetComponentInChildren(type);
				if (c != null)
					return c;
			}
			return null;
		}

		public T GetComponentInChildren<T>()
		{
			return (T)(object)GetComponentInChildren(typeof(T));
		}

		public T[] GetComponentsInChildren<T>()
		{
			List<T> list = new List<T>();
			CollectInChildren(list);
			return list.ToArray();
		}

		void CollectInChildren<T>(List<T> list)
		{
			if (!activeSelfFlag)
				return;
			list.AddRange(GetComponents<T>());
			foreach (Transform child in _transform.children)
				child.gameObject.CollectInChildren(list);
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy)
				Engine.ActivateComponent(c);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken;
		internal bool started;
		internal bool enableCalled;

		public GameObject gameObject
		{
			get { return go; }
			internal set { go = value; }
		}

		public Transform transform { get { return go.transform; } }

		public override string name
		{
			get { return go != null ? go.name : base.name; }
			set { if (go != null) go.name = value; else base.name = value; }
		}

		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }
		public Component GetComponentInChildren(Type type) { return go.GetComponentInChildren(type); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }

		public Renderer renderer { get { return go.renderer; } }
		public Animation animation { get { return go.animation; } }
		public GUITexture guiTexture { get { return go.guiTexture; } }
		public AudioSource audio { get { return go.audio; } }
		public Collider collider { get { return go.collider; } }

		// Called once the component is active and enabled (after OnEnable); the stand-in's own types use it.
		internal virtual void OnEngineEnable()
		{
		}

		// Instantiate copies the fields; a type with inner state of its own fixes up its copy here.
		internal virtual void AfterCopy(Component original)
		{
		}
	}

	public class Behaviour : Component
	{
		bool _enabled = true;

		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value)
					return;
				_enabled = value;
				if (go != null && awoken && go.activeInHierarchy)
				{
					if (value)
						Engine.EnableComponent(this);
					else
						Engine.DisableComponent(this);
				}
			}
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform parentT;
		internal List<Transform> children = new List<Transform>();
		Vector3 _localPosition = Vector3.zero;
		Vector3 _localScale = Vector3.one;
		Quaternion _localRotation = Quaternion.identity;

		public Vector3 localPosition
		{
			get { return _localPosition; }
			set { _localPosition = value; }
		}

		public Vector3 localScale
		{
			get { return _localScale; }
			set { _localScale = value; }
		}

		public Quaternion localRotation
		{
			get { return _localRotation; }
			set { _localRotation = value; }
		}

		// No rotation math: world position = parent's position + localPosition scaled by the parent's scale.
		public Vector3 position
		{
			get
			{
				if (parentT == null)
					return _localPosition;
				return parentT.position + Vector3.Scale(_localPosition, parentT.lossyScale);
			}
			set
			{
				if (parentT == null)
					_localPosition = value;
				else
					_localPosition = Divide(value - parentT.position, parentT.lossyScale);
			}
		}

		public Vector3 lossyScale
		{
			get
			{
				if (parentT == null)
					return _localScale;
				return Vector3.Scale(_localScale, parentT.lossyScale);
			}
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.parentT != null)
					t = t.parentT;
				return t;
			}
		}

		// Setting the parent keeps the world position and scale, as Unity does.
		public Transform parent
		{
			get { return parentT; }
			set
			{
				if (value == parentT)
					return;
				for (Transform t = value; t != null; t = t.parentT)
					if (t == this)
					{
						Player.Log("Transform.parent: cannot parent '" + name + "' under itself");
						return;
					}
				Vector3 worldPos = position;
				Vector3 worldScale = lossyScale;
				bool was = go.activeInHierarchy;
				Detach();
				if (value == null)
					Engine.AddRoot(go);
				else
				{
					parentT = value;
					value.children.Add(this);
				}
				position = worldPos;
				_localScale = parentT == null ? worldScale : Divide(worldScale, parentT.lossyScale);
				bool now = go.activeInHierarchy;
				if (!was && now)
					Engine.ActivateTree(go);
				else if (was && !now)
					Engine.DeactivateTree(go);
			}
		}

		internal void Detach()
		{
			if (parentT != null)
			{
				parentT.children.Remove(this);
				parentT = null;
			}
			else
				Engine.RemoveRoot(go);
		}

		// Layout reader and Instantiate: plain attach, no position keeping, no lifecycle.
		internal void AttachTo(Transform p)
		{
			parentT = p;
			p.children.Add(this);
		}

		// A direct child by name, or a path of names "a/b/c".
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform found = null;
				foreach (Transform c in t.children)
					if (c.name == part)
					{
						found = c;
						break;
					}
				if (found == null)
					return null;
				t = found;
			}
			return t;
		}

		// Enumerates a snapshot of the children, so scripts may reparent or destroy while iterating.
		public IEnumerator GetEnumerator()
		{
			// Unity's own enumerator reads the live child list by index, so reparenting inside a
			// loop can skip children there; this copy visits each child present when the loop
			// began.
			return new List<Transform>(children).GetEnumerator();
		}

		static Vector3 Divide(Vector3 a, Vector3 b)
		{
			return new Vector3(b.x != 0 ? a.x / b.x : 0, b.y != 0 ? a.y / b.y : 0, b.z != 0 ? a.z / b.z : 0);
		}
	}
}
