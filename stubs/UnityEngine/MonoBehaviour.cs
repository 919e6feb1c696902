// Stand-in for Unity's UnityEngine (no Unity here): MonoBehaviour, coroutines and the engine's frame loop and lifecycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		// Runs the method by name (private or public, returning IEnumerator) up to its first yield, as Unity does.
		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo mi = Engine.FindMethod(GetType(), methodName, false);
			if (mi == null || !typeof(IEnumerator).IsAssignableFrom(mi.ReturnType))
			{
				Player.Log("Coroutine '" + methodName + "' couldn't be started on " + GetType().Name + "!");
				return null;
			}
			IEnumerator routine;
			try
			{
				routine = (IEnumerator)mi.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
			catch (Exception e)
			{
				Engine.LogException(e, GetType().Name + "." + methodName);
				return null;
			}
			return StartRoutine(routine, methodName);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return StartRoutine(routine, null);
		}

		Coroutine StartRoutine(IEnumerator routine, string methodName)
		{
			if (routine == null)
				return null;
			if (go == null || !go.activeInHierarchy)
			{
				Player.Log("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine();
			c.owner = this;
			c.methodName = methodName;
			c.routine = routine;
			Engine.coroutines.Add(c);
			Engine.AdvanceCoroutine(c);
			return c;
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in Engine.coroutines)
				if (c.owner == this && c.methodName == methodName)
					c.done = true;
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string methodName;
		internal IEnumerator routine;
		internal bool done;
		internal int resumeFrame;
		internal double resumeTime;
		internal Coroutine waitFor;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// The running world: root objects, lifecycle calls, the frame step, end-of-frame destroys and level loads.
	internal static class Engine
	{
		internal static List<GameObject> roots = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		static List<Object> pendingDestroy = new List<Object>();
		internal static string pendingLevel;
		static Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();

		internal static void Reset()
		{
			foreach (GameObject r in new List<GameObject>(roots))
				MarkDestroyed(r);
			roots.Clear();
			coroutines.Clear();
			pendingDestroy.Clear();
			pendingLevel = null;
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
			foreach (Transform t in go.transform.children)
				MarkDestroyed(t.gameObject);
		}

		internal static void AddRoot(GameObject go)
		{
			if (!roots.Contains(go))
				roots.Add(go);
			go.worldRoot = true;
		}

		internal static void RemoveRoot(GameObject go)
		{
			roots.Remove(go);
			go.worldRoot = false;
		}

		// ---- reflection ----

		// A method by name declared in the type or its bases, private or public; the most derived one wins.
		// withBool: also accept one bool parameter (OnApplicationPause, OnApplicationFocus).
		internal static MethodInfo FindMethod(Type type, string name, bool oneParam)
		{
			string key = type.FullName + "|" + name + "|" + oneParam;
			MethodInfo found;
			if (methodCache.TryGetValue(key, out found))
				return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
			{
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (mi.Name != name || mi.IsGenericMethodDefinition)
						continue;
					int n = mi.GetParameters().Length;
					if (n == 0 || (oneParam && n == 1))
					{
						found = mi;
						break;
					}
				}
				if (found != null)
					break;
			}
			methodCache[key] = found;
			return found;
		}

		internal static void Call(Component c, string method)
		{
			MethodInfo mi = FindMethod(c.GetType(), method, false);
			if (mi == null)
				return;
			try
			{
				// The return value is dropped, so a Start or other message written as an
				// IEnumerator iterator never runs its body here, whereas Unity runs such a Start
				// as a coroutine.
				mi.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
			catch (Exception e)
			{
				LogException(e, c.GetType().Name + "." + method + " on '" + c.name + "'");
			}
		}

		// Calls the method with the argument if it takes one parameter, else without (SendMessage style).
		internal static bool CallWithArg(Component c, string method, object arg)
		{
			MethodInfo mi = FindMethod(c.GetType(), method, true);
			if (mi == null)
				return false;
			object[] args = null;
			ParameterInfo[] ps = mi.GetParameters();
			if (ps.Length == 1)
			{
				Type pt = ps[0].ParameterType;
				if (arg != null && pt.IsInstanceOfType(arg))
					args = new object[] { arg };
				else
					args = new object[] { pt.IsValueType ? Activator.CreateInstance(pt) : null };
			}
			try
			{
				mi.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			catch (Exception e)
			{
				LogException(e, c.GetType().Name + "." + method + " on '" + c.name + "'");
			}
			return true;
		}

		internal static void LogException(Exception e, string where)
		{
			Player.Log("Exception in " + where + ": " + e.GetType().Name + ": " + e.Message);
			string trace = e.StackTrace;
			if (!string.IsNullOrEmpty(trace))
				Player.Log("  " + trace.Split('\n')[0].Trim());
		}

		// ---- activation ----

		internal static void ActivateComponent(Component c)
		{
			if (c.destroyed || !c.gameObject.activeInHierarchy)
				return;
			if (!c.awoken)
			{
				c.awoken = true;
				if (c is MonoBehaviour)
					Call(c, "Awake");
			}
			EnableComponent(c);
		}

		internal static void EnableComponent(Component c)
		{
			if (c.destroyed || c.enableCalled || !c.gameObject.activeInHierarchy)
				return;
			Behaviour b = c as Behaviour;
			if (b != null && !b.enabled)
				return;
			c.enableCalled = true;
			if (c is MonoBehaviour)
				Call(c, "OnEnable");
			c.OnEngineEnable();
		}

		internal static void DisableComponent(Component c)
		{
			if (!c.enableCalled)
				return;
			c.enableCalled = false;
			if (c is MonoBehaviour)
				Call(c, "OnDisable");
		}

		// Objects of the tree that are active in hierarchy, depth-first.
		internal static void CollectActive(GameObject go, List<GameObject> list)
		{
			if (go.destroyed || !go.activeSelfFlag)
				return;
			list.Add(go);
			foreach (Transform t in go.transform.children)
				CollectActive(t.gameObject, list);
		}

		internal static List<GameObject> ActiveObjects()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject r in roots.ToArray())
				if (r.worldRoot)
					CollectActive(r, list);
			return list;
		}

		static List<Component> ComponentsOf(List<GameObject> objects)
		{
			List<Component> comps = new List<Component>();
			foreach (GameObject g in objects)
				comps.AddRange(g.components);
			return comps;
		}

		// The tree became active in hierarchy: Awake (first time) then OnEnable, object by object.
		internal static void ActivateTree(GameObject go)
		{
			List<GameObject> objs = new List<GameObject>();
			CollectActive(go, objs);
			foreach (GameObject g in objs)
				foreach (Component c in g.components.ToArray())
					ActivateComponent(c);
		}

		// The tree stopped being active in hierarchy: OnDisable, and its coroutines stop (as in Unity).
		internal static void DeactivateTree(GameObject go)
		{
			List<GameObject> objs = new List<GameObject>();
			CollectActiveIgnoringParent(go, objs);
			foreach (GameObject g in objs)
				foreach (Component c in g.components.ToArray())
				{
					DisableComponent(c);
					if (c is MonoBehaviour)
						StopCoroutines((MonoBehaviour)c);
				}
		}

		static void CollectActiveIgnoringParent(GameObject go, List<GameObject> list)
		{
			list.Add(go);
			foreach (Transform t in go.transform.children)
				if (t.gameObject.activeSelfFlag)
					CollectActiveIgnoringParent(t.gameObject, list);
		}

		internal static void StopCoroutines(MonoBehaviour mb)
		{
			foreach (Coroutine c in coroutines)
				if (ReferenceEquals(c.owner, mb))
					c.done = true;
		}

		internal static GameObject FindActive(string name)
		{
			if (string.IsNullOrEmpty(name))
				return null;
			bool fromRoot = name.StartsWith("/");
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject g in ActiveObjects())
			{
				if (g.name != parts[0] || (fromRoot && g.transform.parentT != null))
					continue;
				Transform t = g.transform;
				for (int i = 1; i < parts.Length && t != null; i++)
				{
					Transform next = null;
					foreach (Transform c in t.children)
						if (c.name == parts[i] && c.gameObject.activeSelfFlag)
						{
							next = c;
							break;
						}
					t = next;
				}
				if (t != null)
					return t.gameObject;
			}
			return null;
		}

		// ---- Instantiate ----

		internal static GameObject CloneTree(GameObject original, Dictionary<Object, Object> map)
		{
			Vector3 worldPos = original.transform.position;
			GameObject copy = CloneObjects(original, map);
			foreach (KeyValuePair<Object, Object> pair in new List<KeyValuePair<Object, Object>>(map))
			{
				Component src = pair.Key as Component;
				if (src != null && !(src is Transform))
				{
					CopyFields(src, (Component)pair.Value, map);
					((Component)pair.Value).AfterCopy(src);
				}
			}
			copy.name = original.name + "(Clone)";
			copy.transform.localPosition = worldPos;
			AddRoot(copy);
			if (copy.activeInHierarchy)
				ActivateTree(copy);
			return copy;
		}

		static GameObject CloneObjects(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject dst = new GameObject(src.name, true);
			dst.activeSelfFlag = src.activeSelfFlag;
			map[src] = dst;
			map[src.transform] = dst.transform;
			dst.transform.localPosition = src.transform.localPosition;
			dst.transform.localScale = src.transform.localScale;
			dst.transform.localRotation = src.transform.localRotation;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed)
					continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.gameObject = dst;
				dst.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in src.transform.children)
			{
				if (child.gameObject.destroyed)
					continue;
				GameObject cc = CloneObjects(child.gameObject, map);
				cc.transform.AttachTo(dst.transform);
			}
			return dst;
		}

		// Instance fields (public and private, through the class hierarchy) are copied by value;
		// references into the copied tree point to the copy. Collections that Unity does not keep
		// (dictionaries, queues, ...) keep what the new component's constructor gave them.
		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			// Unity's Instantiate copies only serialized fields (public, or marked SerializeField)
			// and leaves other private fields at their initialisers; this copies every instance
			// field except delegates and non-List generic collections, so a private counter at 3
			// on the original is 3 on the clone here.
			for (Type t = src.GetType(); t != typeof(Component) && t != typeof(Object) && t != null; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(src);
					if (v != null && !IsCopied(v))
						continue;
					f.SetValue(dst, Remap(v, map));
				}
			}
		}

		static bool IsCopied(object v)
		{
			Type t = v.GetType();
			if (v is Delegate)
				return false;
			if (t.IsGenericType && typeof(IEnumerable).IsAssignableFrom(t) && t.GetGenericTypeDefinition() != typeof(List<>))
				return false;
			return true;
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			if (v == null)
				return null;
			Object o = v as Object;
			if (!ReferenceEquals(o, null))
			{
				Object m;
				return map.TryGetValue(o, out m) ? m : o;
			}
			Array arr = v as Array;
			if (arr != null)
			{
				if (arr.Rank != 1)
					return arr.Clone();
				Array n = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
				for (int i = 0; i < arr.Length; i++)
					n.SetValue(Remap(arr.GetValue(i), map), i);
				return n;
			}
			Type t = v.GetType();
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList n = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)v)
					n.Add(Remap(e, map));
				return n;
			}
			// Any other reference, such as an instance of a plain class, is shared with the
			// original here, whereas Unity's Instantiate gives a serializable class field a copy
			// of its own.
			return v;
		}

		// ---- destroy ----

		internal static void QueueDestroy(Object obj)
		{
			if (!pendingDestroy.Contains(obj))
				pendingDestroy.Add(obj);
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
				return;
			GameObject go = obj as GameObject;
			Component comp = obj as Component;
			if (go != null)
			{
				if (go.activeInHierarchy)
					DeactivateTree(go);
				List<Component> all = new List<Component>();
				CollectAllComponents(go, all);
				foreach (Component c in all)
					if (c.awoken && !c.destroyed && c is MonoBehaviour)
						Call(c, "OnDestroy");
				go.transform.Detach();
				MarkDestroyed(go);
				foreach (Component c in all)
					if (c is MonoBehaviour)
						StopCoroutines((MonoBehaviour)c);
			}
			else if (comp != null)
			{
				if (comp is Transform)
				{
					Player.Log("Destroying the Transform of '" + comp.name + "' is not allowed");
					return;
				}
				DisableComponent(comp);
				if (comp.awoken && comp is MonoBehaviour)
					Call(comp, "OnDestroy");
				comp.gameObject.components.Remove(comp);
				comp.destroyed = true;
				if (comp is MonoBehaviour)
					StopCoroutines((MonoBehaviour)comp);
			}
			else
				obj.destroyed = true;
		}

		static void CollectAllComponents(GameObject go, List<Component> list)
		{
			list.AddRange(go.components);
			foreach (Transform t in go.transform.children)
				CollectAllComponents(t.gameObject, list);
		}

		// ---- the frame ----

		static bool Runs(Component c)
		{
			if (c.destroyed || !(c is MonoBehaviour) || !((MonoBehaviour)c).enabled)
				return false;
			return c.gameObject.activeInHierarchy;
		}

		/// <summary>
		/// Step itself calls no FixedUpdate and no OnGUI, both of which Unity's frame includes.
		/// </summary>
		internal static void Step()
		{
			Time.BeginFrame();
			Input.BeginFrame();
			List<Component> comps = ComponentsOf(ActiveObjects());
			foreach (Component c in comps)
				if (!c.started && Runs(c))
				{
					c.started = true;
					Call(c, "Start");
				}
			foreach (Component c in comps)
				if (c.started && Runs(c))
					Call(c, "Update");
			StepCoroutines();
			foreach (GameObject g in ActiveObjects())
				foreach (Component c in g.components.ToArray())
				{
					Animation a = c as Animation;
					if (a != null && a.enabled && !a.destroyed && g.activeInHierarchy)
						a.Advance(Time.deltaTime);
				}
			foreach (Component c in comps)
				if (c.started && Runs(c))
					Call(c, "LateUpdate");
			EndOfFrame();
			Input.EndFrame();
		}

		static void StepCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done)
					continue;
				if (c.owner == null || !c.owner.gameObject.activeInHierarchy)
				{
					c.done = true;
					continue;
				}
				if (Time.frameCount < c.resumeFrame || Time.timeD < c.resumeTime - 1e-6)
					continue;
				if (c.waitFor != null && !c.waitFor.done)
					continue;
				AdvanceCoroutine(c);
			}
			coroutines.RemoveAll(x => x.done);
		}

		internal static void AdvanceCoroutine(Coroutine c)
		{
			bool more;
			try
			{
				more = c.routine.MoveNext();
			}
			catch (Exception e)
			{
				LogException(e, "coroutine " + c.owner.GetType().Name + "." + (c.methodName ?? "?"));
				c.done = true;
				return;
			}
			if (!more)
			{
				c.done = true;
				return;
			}
			object y = c.routine.Current;
			c.resumeFrame = Time.frameCount + 1;
			c.resumeTime = 0;
			c.waitFor = null;
			if (y is WaitForSeconds)
				c.resumeTime = Time.timeD + ((WaitForSeconds)y).seconds;
			else if (y is Coroutine)
				c.waitFor = (Coroutine)y;
		}

		internal static void EndOfFrame()
		{
			while (pendingDestroy.Count > 0)
			{
				Object[] list = pendingDestroy.ToArray();
				pendingDestroy.Clear();
				foreach (Object o in list)
					DestroyNow(o);
			}
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				LoadLevelNow(level);
			}
		}

		// Destroys the current scene's objects (except DontDestroyOnLoad ones) and builds the new one.
		internal static void LoadLevelNow(string name)
		{
			string file = System.IO.Path.Combine(Player.ScenesPath, name + ".layout");
			if (!System.IO.File.Exists(file))
			{
				Player.Log("LoadLevel: scene not found " + file);
				return;
			}
			foreach (GameObject r in roots.ToArray())
				if (!r.dontDestroyOnLoad)
					DestroyNow(r);
			Application.loadedLevelNameValue = name;
			List<GameObject> built = Layout.Build(file);
			foreach (GameObject r in built)
				AddRoot(r);
			// As Unity: each script gets Awake and at once OnEnable, object after object in file order
			// (so a script's OnEnable may run before a later object's Awake).
			foreach (GameObject r in built)
				if (r.activeInHierarchy)
					ActivateTree(r);
		}

		internal static void SendToAll(string method, bool value)
		{
			foreach (Component c in ComponentsOf(ActiveObjects()))
				if (Runs(c))
					CallWithArg(c, method, value);
		}
	}
}
