// Stand-in for Unity's UnityEngine (no Unity here): legacy Animation, AnimationState, AnimationClip, AnimationCurve.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode
	{
		Default = 0,
		Once = 1,
		Clamp = 1,
		Loop = 2,
		PingPong = 4,
		ClampForever = 8,
	}

	public enum AnimationPlayMode
	{
		Stop = 0,
		Queue = 1,
		Mix = 2,
	}

	public enum QueueMode
	{
		CompleteOthers = 0,
		PlayNow = 2,
	}

	/// <summary>
	/// Holds only time and value; Unity's Keyframe also carries in and out tangents.
	/// </summary>
	public struct Keyframe
	{
		public float time;
		public float value;

		public Keyframe(float time, float value)
		{
			this.time = time;
			this.value = value;
		}
	}

	// Piecewise linear between keys (enough for AnimationCurve.Linear).
	public class AnimationCurve
	{
		public Keyframe[] keys;

		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys ?? new Keyframe[0];
		}

		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			return new AnimationCurve(new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd));
		}

		/// <summary>
		/// Interpolates in straight lines between neighbouring keys. Unity shapes each segment by
		/// the keys' tangents, so only curves made with Linear give the same values.
		/// </summary>
		public float Evaluate(float time)
		{
			if (keys.Length == 0)
				return 0;
			if (time <= keys[0].time)
				return keys[0].value;
			for (int i = 1; i < keys.Length; i++)
				if (time <= keys[i].time)
				{
					Keyframe a = keys[i - 1];
					Keyframe b = keys[i];
					float span = b.time - a.time;
					return span <= 0 ? b.value : a.value + (b.value - a.value) * (time - a.time) / span;
				}
			return keys[keys.Length - 1].value;
		}

		internal float endTime { get { return keys.Length == 0 ? 0 : keys[keys.Length - 1].time; } }
	}

	public class AnimationClip : Object
	{
		internal float explicitLength;
		internal List<KeyValuePair<float, string>> events = new List<KeyValuePair<float, string>>();
		internal List<ClipCurve> curves = new List<ClipCurve>();
		public WrapMode wrapMode = WrapMode.Default;

		internal class ClipCurve
		{
			internal string path;
			internal Type type;
			internal string property;
			internal AnimationCurve curve;
		}

		public AnimationClip()
		{
		}

		// The longest of the given length and the curves' end times.
		public float length
		{
			get
			{
				float l = explicitLength;
				foreach (ClipCurve c in curves)
					l = Math.Max(l, c.curve.endTime);
				return l;
			}
		}

		public void ClearCurves()
		{
			curves.Clear();
		}

		public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
		{
			curves.RemoveAll(c => c.path == relativePath && c.type == type && c.property == propertyName);
			if (curve == null)
				return;
			ClipCurve cc = new ClipCurve();
			cc.path = relativePath ?? "";
			cc.type = type;
			cc.property = propertyName;
			cc.curve = curve;
			curves.Add(cc);
		}

		internal void AddEvent(string function, float time)
		{
			events.Add(new KeyValuePair<float, string>(time, function));
			events.Sort((a, b) => a.Key.CompareTo(b.Key));
		}

		// Applies Transform localPosition/localScale curves to the object (or its child at the relative path).
		internal void Sample(GameObject go, float time)
		{
			foreach (ClipCurve c in curves)
			{
				// Only Transform localPosition and localScale curves are applied. Curves on other
				// types, and Transform properties such as rotation, stay in the clip but are
				// ignored, while Unity samples every bound property.
				if (c.type != typeof(Transform))
					continue;
				Transform t = string.IsNullOrEmpty(c.path) ? go.transform : go.transform.Find(c.path);
				if (t == null)
					continue;
				float v = c.curve.Evaluate(time);
				string p = c.property.Replace("m_LocalPosition", "localPosition").Replace("m_LocalScale", "localScale");
				if (p.StartsWith("localPosition."))
					t.localPosition = SetAxis(t.localPosition, p[p.Length - 1], v);
				else if (p.StartsWith("localScale."))
					t.localScale = SetAxis(t.localScale, p[p.Length - 1], v);
			}
		}

		static Vector3 SetAxis(Vector3 v, char axis, float value)
		{
			if (axis == 'x') v.x = value;
			else if (axis == 'y') v.y = value;
			else if (axis == 'z') v.z = value;
			return v;
		}
	}

	public class AnimationState
	{
		public string name;
		public float time;
		public float speed = 1;
		public WrapMode wrapMode;
		public bool enabled;
		internal AnimationClip clipRef;
		internal bool playing;
		internal bool fresh;

		public AnimationClip clip { get { return clipRef; } }
		public float length { get { return clipRef != null ? clipRef.length : 0; } }
	}

	// Clips by state name, each with a length and events (function@time). Time advances by deltaTime*speed
	// while the object is active; an event calls that method on the object's MonoBehaviours (SendMessage).
	public class Animation : Behaviour, IEnumerable
	{
		/// <summary>
		/// This starts false here, but Unity's Animation defaults to true, so there the default
		/// clip plays when enabled without any Play call.
		/// </summary>
		public bool playAutomatically = false;
		WrapMode _wrapMode = WrapMode.Default;
		AnimationClip _clip;
		internal List<AnimationState> states = new List<AnimationState>();
		List<string> queue = new List<string>();
		bool autoPlayed;

		public WrapMode wrapMode
		{
			get { return _wrapMode; }
			set
			{
				_wrapMode = value;
				foreach (AnimationState s in states)
					s.wrapMode = value;
			}
		}

		// The default clip; without one, the first clip added.
		public AnimationClip clip
		{
			get { return _clip != null ? _clip : (states.Count > 0 ? states[0].clipRef : null); }
			set { _clip = value; }
		}

		public AnimationState this[string name]
		{
			get { return FindState(name); }
		}

		AnimationState FindState(string name)
		{
			foreach (AnimationState s in states)
				if (s.name == name)
					return s;
			return null;
		}

		public IEnumerator GetEnumerator()
		{
			return new List<AnimationState>(states).GetEnumerator();
		}

		// Adding a clip under a name already there replaces that state.
		public void AddClip(AnimationClip clip, string newName)
		{
			AnimationState old = FindState(newName);
			if (old != null)
			{
				states.Remove(old);
				queue.RemoveAll(n => n == newName);
			}
			AnimationState s = new AnimationState();
			s.name = newName;
			s.clipRef = clip;
			s.wrapMode = clip.wrapMode != WrapMode.Default ? clip.wrapMode : _wrapMode;
			states.Add(s);
		}

		public bool isPlaying
		{
			get
			{
				foreach (AnimationState s in states)
					if (s.playing)
						return true;
				return false;
			}
		}

		public bool IsPlaying(string name)
		{
			AnimationState s = FindState(name);
			return s != null && s.playing;
		}

		public bool Play()
		{
			AnimationClip c = clip;
			if (c == null)
				return false;
			foreach (AnimationState s in states)
				if (s.clipRef == c)
					return Play(s.name);
			return false;
		}

		// Stops the others; a state already playing goes on without rewinding (as in Unity).
		public bool Play(string name)
		{
			AnimationState s = FindState(name);
			if (s == null)
			{
				Player.Log("Animation: the clip '" + name + "' could not be played on '" + this.name + "': not found");
				return false;
			}
			queue.Clear();
			foreach (AnimationState o in states)
				if (o != s && o.playing)
				{
					o.playing = false;
					o.time = 0;
				}
			Start(s);
			return true;
		}

		public bool Play(string name, AnimationPlayMode mode)
		{
			if (mode == AnimationPlayMode.Queue)
				return PlayQueued(name, QueueMode.CompleteOthers) != null;
			return Play(name);
		}

		public AnimationState PlayQueued(string name)
		{
			return PlayQueued(name, QueueMode.CompleteOthers);
		}

		// CompleteOthers: starts after the playing ones finish (at once when none plays).
		public AnimationState PlayQueued(string name, QueueMode mode)
		{
			AnimationState s = FindState(name);
			if (s == null)
			{
				Player.Log("Animation: the clip '" + name + "' could not be queued on '" + this.name + "': not found");
				return null;
			}
			if (mode == QueueMode.PlayNow || !isPlaying)
				Start(s);
			else
				queue.Add(name);
			// Returns the named state itself and queues only its name. Unity returns a new copy of
			// the state made for the queued play, so setting speed or time on the result here
			// changes the original state.
			return s;
		}

		void Start(AnimationState s)
		{
			if (s.playing)
				return;
			s.playing = true;
			s.enabled = true;
			s.fresh = true;
		}

		public void Stop()
		{
			queue.Clear();
			foreach (AnimationState s in states)
			{
				s.playing = false;
				s.enabled = false;
				s.time = 0;
			}
		}

		public void Rewind(string name)
		{
			AnimationState s = FindState(name);
			if (s != null)
			{
				s.time = 0;
				s.fresh = true;
			}
		}

		public void Rewind()
		{
			foreach (AnimationState s in states)
			{
				s.time = 0;
				s.fresh = true;
			}
		}

		internal override void OnEngineEnable()
		{
			if (autoPlayed)
				return;
			autoPlayed = true;
			if (playAutomatically)
				Play();
		}

		internal override void AfterCopy(Component original)
		{
			Animation src = (Animation)original;
			states = new List<AnimationState>();
			queue = new List<string>();
			autoPlayed = false;
			foreach (AnimationState s in src.states)
			{
				AnimationState n = new AnimationState();
				n.name = s.name;
				n.clipRef = s.clipRef;
				n.wrapMode = s.wrapMode;
				n.speed = s.speed;
				states.Add(n);
			}
		}

		// One frame of the animation step: advances the playing states, fires their events, starts queued ones.
		internal void Advance(float dt)
		{
			List<string> fire = new List<string>();
			bool ended = false;
			foreach (AnimationState s in states.ToArray())
			{
				if (!s.playing)
					continue;
				AnimationClip c = s.clipRef;
				float len = s.length;
				float prev = s.time;
				float next = prev + dt * s.speed;
				bool inclusive = s.fresh;
				s.fresh = false;
				WrapMode mode = s.wrapMode != WrapMode.Default ? s.wrapMode : (_wrapMode != WrapMode.Default ? _wrapMode : WrapMode.Once);
				if (next < 0)
					next = 0;
				// PingPong wraps forward like Loop here and restarts at 0 each cycle, while Unity
				// plays every other cycle backwards.
				if ((mode == WrapMode.Loop || mode == WrapMode.PingPong) && len > 0)
				{
					int guard = 0;
					while (next >= len && guard++ < 1000)
					{
						Collect(c, prev, len, inclusive, fire);
						next -= len;
						prev = 0;
						inclusive = true;
					}
					Collect(c, prev, next, inclusive, fire);
					s.time = next;
					if (c != null)
						c.Sample(gameObject, s.time);
				}
				else if (mode == WrapMode.ClampForever)
				{
					if (next > len)
						next = len;
					if (next > prev || inclusive)
						Collect(c, prev, next, inclusive, fire);
					s.time = next;
					if (c != null)
						c.Sample(gameObject, s.time);
				}
				else if (next >= len)
				{
					Collect(c, prev, len, inclusive, fire);
					if (c != null)
						c.Sample(gameObject, len);
					s.playing = false;
					s.enabled = false;
					s.time = 0;
					ended = true;
				}
				else
				{
					Collect(c, prev, next, inclusive, fire);
					s.time = next;
					if (c != null)
						c.Sample(gameObject, s.time);
				}
			}
			if (ended && !isPlaying)
				while (queue.Count > 0)
				{
					string n = queue[0];
					queue.RemoveAt(0);
					AnimationState q = FindState(n);
					if (q != null)
					{
						Start(q);
						break;
					}
				}
			foreach (string f in fire)
				foreach (Component comp in gameObject.components.ToArray())
					if (comp is MonoBehaviour && !comp.destroyed)
						Engine.CallWithArg(comp, f, null);
		}

		static void Collect(AnimationClip c, float from, float to, bool inclusive, List<string> fire)
		{
			if (c == null)
				return;
			foreach (KeyValuePair<float, string> e in c.events)
				if ((inclusive ? e.Key >= from : e.Key > from) && e.Key <= to)
					fire.Add(e.Value);
		}
	}
}
