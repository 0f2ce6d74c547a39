// Part of the plain stand-in for the Unity engine: an animation player; it keeps its clips and plays nothing (never isPlaying).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> states = new List<AnimationState>();

		// A state for any name asked for, so blank objects answer like animated ones.
		public AnimationState this[string name]
		{
			get
			{
				AnimationState s = states.Find(x => x.name == name);
				if (s == null) states.Add(s = new AnimationState(new AnimationClip { name = name }, name));
				return s;
			}
		}

		public bool isPlaying { get { return false; } }
		public bool Play() { return true; }
		public bool Play(string animation) { return true; }
		public void CrossFade(string animation, float fadeLength) { }
		public void Stop() { }
		public void Stop(string name) { }
		public AnimationClip GetClip(string name) { AnimationState s = states.Find(x => x.name == name); return s == null ? null : s.clip; }
		public void AddClip(AnimationClip clip, string newName) { states.RemoveAll(x => x.name == newName); states.Add(new AnimationState(clip, newName)); }
		public IEnumerator GetEnumerator() { return states.ToArray().GetEnumerator(); }
	}
}
