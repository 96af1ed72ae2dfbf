// Stand-in for Unity's legacy Animation component. Nothing moves: a playing clip only advances
// its time and, as it passes each of its events, sends the event's function to its object.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum WrapMode
	{
		Default = 0,
		Once = 1,
		Loop = 2,
		PingPong = 4,
		ClampForever = 8,
	}

	[Serializable]
	public class AnimationEvent
	{
		public float time;
		public string functionName = "";
		public string stringParameter = "";
		public float floatParameter;
		public int intParameter;
	}

	public class AnimationClip : Object
	{
		public float length = 1f;
		public WrapMode wrapMode = WrapMode.Once;
		public AnimationEvent[] events = new AnimationEvent[0];
	}

	public class AnimationState
	{
		internal AnimationClip clip;
		internal bool playing;
		internal float prevTime;
		public float speed = 1f;
		public float time;

		public string name { get { return clip.name; } }
		public float length { get { return clip.length; } }
		public bool enabled { get { return playing; } set { playing = value; } }
		public WrapMode wrapMode { get { return clip.wrapMode; } set { clip.wrapMode = value; } }
	}

	public class Animation : Behaviour
	{
		[SerializeField]
		private AnimationClip[] clips = new AnimationClip[0];
		/// <summary>Name of the default clip; the first clip when empty.</summary>
		[SerializeField]
		private string defaultClip = "";
		public bool playAutomatically = true;

		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationClip clip
		{
			get { return clips.FirstOrDefault(c => c.name == defaultClip) ?? clips.FirstOrDefault(); }
			set { defaultClip = value == null ? "" : value.name; }
		}

		public AnimationState this[string name] { get { return State(name); } }

		private AnimationState State(string name)
		{
			if (!states.TryGetValue(name, out AnimationState s))
			{
				AnimationClip c = clips.FirstOrDefault(x => x.name == name);
				if (c == null)
				{
					return null;
				}
				s = new AnimationState { clip = c };
				states[name] = s;
			}
			return s;
		}

		public bool isPlaying { get { return states.Values.Any(s => s.playing); } }

		public bool Play() { return clip != null && Play(clip.name); }

		/// <summary>Plays the clip alone; one that is already playing keeps its time.</summary>
		public bool Play(string name)
		{
			AnimationState s = State(name);
			if (s == null)
			{
				Debug.LogError("The animation state " + name + " could not be played because it couldn't be found!");
				return false;
			}
			foreach (AnimationState other in states.Values)
			{
				if (other != s)
				{
					other.playing = false;
				}
			}
			if (!s.playing)
			{
				s.playing = true;
				s.time = s.speed < 0 ? s.length : 0f;
				s.prevTime = s.speed < 0 ? s.length + 1e-4f : -1e-4f;
			}
			return true;
		}

		public void Stop()
		{
			foreach (AnimationState s in states.Values)
			{
				s.playing = false;
				s.time = 0f;
			}
		}

		public void Stop(string name)
		{
			AnimationState s = State(name);
			if (s != null)
			{
				s.playing = false;
				s.time = 0f;
			}
		}

		internal override void EngineEnable()
		{
			if (playAutomatically && clip != null)
			{
				Play(clip.name);
			}
		}

		internal override void EngineDisable()
		{
			foreach (AnimationState s in states.Values)
			{
				s.playing = false;
			}
		}

		internal override void EngineUpdate()
		{
			AnimationState s = states.Values.FirstOrDefault(x => x.playing);
			if (s == null)
			{
				return;
			}
			float from = s.prevTime;
			s.time += Time.deltaTime * s.speed;
			float to = s.time;
			s.prevTime = s.time;
			foreach (AnimationEvent e in s.clip.events.OrderBy(x => s.speed < 0 ? -x.time : x.time).ToArray())
			{
				bool passed = from < to ? from < e.time && e.time <= to : to <= e.time && e.time < from;
				if (passed && s.playing && !destroyed)
				{
					// Unity passes the parameter that the receiving function's type asks for, or
					// the whole AnimationEvent; this stub picks by which field is set, string
					// first, then a nonzero int, then a nonzero float, so zero values arrive as no
					// argument.
					object value = e.stringParameter != "" ? e.stringParameter : e.intParameter != 0 ? e.intParameter : e.floatParameter != 0 ? (object)e.floatParameter : null;
					gameObject.SendMessage(e.functionName, value, SendMessageOptions.RequireReceiver);
				}
			}
			if (!s.playing || destroyed)
			{
				return;
			}
			bool ended = s.speed >= 0 ? s.time >= s.length : s.time <= 0;
			if (ended)
			{
				if (s.clip.wrapMode == WrapMode.Loop)
				{
					s.time = s.speed >= 0 ? 0f : s.length;
					s.prevTime = s.speed >= 0 ? -1e-4f : s.length + 1e-4f;
				}
				else if (s.clip.wrapMode != WrapMode.ClampForever)
				{
					s.playing = false;
				}
			}
		}
	}
}
