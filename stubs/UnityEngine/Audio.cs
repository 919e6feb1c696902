// Stand-in for Unity's UnityEngine (no Unity here): AudioClip and AudioSource (no sound: only the timing).
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		float _length;

		internal AudioClip(string name, float length)
		{
			this.name = name;
			_length = length;
		}

		public float length { get { return _length; } }
	}

	// isPlaying lasts the clip's length (unscaled time, from Play plus its delay); a looping source plays until Stop.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;
		public bool loop;
		bool playing;
		double startTime;
		float offset;          // time set while stopped: the next Play starts there

		double Now { get { return Time.realD; } }

		public void Play()
		{
			Play(0);
		}

		// delay in samples at 44.1 kHz, as Unity's Play(ulong).
		public void Play(ulong delay)
		{
			playing = true;
			startTime = Now + delay / 44100.0 - offset / (pitch > 0 ? pitch : 1);
			offset = 0;
		}

		public void Stop()
		{
			playing = false;
		}

		public bool isPlaying
		{
			get
			{
				if (!playing || clip == null)
					return false;
				if (loop)
					return true;
				float p = pitch > 0 ? pitch : 1;
				return Now < startTime + clip.length / p;
			}
		}

		public float time
		{
			get
			{
				if (!isPlaying)
					return 0;
				double t = Math.Max(0, Now - startTime) * (pitch > 0 ? pitch : 1);
				return clip.length > 0 ? (float)(t % clip.length) : 0;
			}
			set
			{
				if (isPlaying)
					startTime = Now - value / (pitch > 0 ? pitch : 1);
				else
					offset = value;
			}
		}

		internal override void AfterCopy(Component original)
		{
			playing = false;
		}
	}
}
