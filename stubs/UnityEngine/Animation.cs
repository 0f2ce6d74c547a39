// Part of the plain stand-in for the Unity engine: an animation player; it keeps its clips, and a clip played by name ends
// after its length (over Engine.Step frames) and then raises its events, each a message to the object's scripts.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour, IEnumerable
	{
		// Set by the host: the events a blank clip of that name holds, as the prefab's clip would.
		public static readonly Dictionary<string, AnimationEvent[]> BlankClipEvents = new Dictionary<string, AnimationEvent[]>();
		internal static readonly List<Animation> playing = new List<Animation>();
		readonly List<AnimationState> states = new List<AnimationState>();
		AnimationState current;
		float endTime;

		// A state for any name asked for, so blank objects answer like animated ones.
		public AnimationState this[string name]
		{
			get
			{
				AnimationState s = states.Find(x => x.name == name);
				AnimationEvent[] events;
				if (s == null) states.Add(s = new AnimationState(new AnimationClip { name = name, events = BlankClipEvents.TryGetValue(name, out events) ? events : new AnimationEvent[0] }, name));
				return s;
			}
		}

		public bool isPlaying { get { return current != null; } }
		public bool Play() { return true; }
		public bool Play(string animation) { current = this[animation]; endTime = Time.time + current.length; if (!playing.Contains(this)) playing.Add(this); return true; }
		public void CrossFade(string animation, float fadeLength) { }
		public void Stop() { current = null; }
		public void Stop(string name) { if (current != null && current.name == name) current = null; }
		public AnimationClip GetClip(string name) { AnimationState s = states.Find(x => x.name == name); return s == null ? null : s.clip; }
		public void AddClip(AnimationClip clip, string newName) { states.RemoveAll(x => x.name == newName); states.Add(new AnimationState(clip, newName)); }
		public IEnumerator GetEnumerator() { return states.ToArray().GetEnumerator(); }

		// Run each frame by Engine.Step: the playing clip past its length ends and raises its events.
		internal void Advance()
		{
			if (destroyed || current == null) { playing.Remove(this); return; }
			if (Time.time < endTime) return;
			AnimationClip clip = current.clip;
			current = null;
			foreach (AnimationEvent e in clip.events)
				foreach (MonoBehaviour b in GetComponents<MonoBehaviour>()) Engine.Call(b, e.functionName, e.stringParameter);
		}
	}
}
