// Part of the plain stand-in for the Unity engine: a script component, driven by name (Awake, OnEnable, Start, Update, ...) from Engine.Step.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, wasLive, started;
		readonly List<Coroutine> coroutines = new List<Coroutine>();
		readonly List<InvokeEntry> invokes = new List<InvokeEntry>();

		class InvokeEntry { public string method; public float due; }

		internal bool IsLive { get { return !destroyed && enabled && gameObject.activeInHierarchy; } }

		internal void Sync()
		{
			if (destroyed || !gameObject.activeInHierarchy)
			{
				if (wasLive) { wasLive = false; Engine.Call(this, "OnDisable"); }
				StopAllCoroutines();
				return;
			}
			if (!awoken) { awoken = true; Engine.Call(this, "Awake"); }
			if (IsLive != wasLive)
			{
				wasLive = !wasLive;
				Engine.Call(this, wasLive ? "OnEnable" : "OnDisable");
			}
		}

		internal void RunStart()
		{
			if (started) return;
			started = true;
			Engine.Call(this, "Start");
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(routine, null);
			coroutines.Add(c);
			c.Advance();
			if (c.done) coroutines.Remove(c);
			return c;
		}

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

		public Coroutine StartCoroutine(string methodName, object value)
		{
			System.Reflection.MethodInfo m = Engine.FindMethod(GetType(), methodName);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			object[] args = m.GetParameters().Length == 1 ? new[] { value } : new object[0];
			Coroutine c = StartCoroutine((IEnumerator)m.Invoke(this, args));
			if (c != null) c.method = methodName;
			return c;
		}

		public void StopCoroutine(string methodName) { coroutines.RemoveAll(c => c.method == methodName && (c.done = true)); }
		public void StopAllCoroutines() { coroutines.RemoveAll(c => c.done = true); }

		internal void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (!c.done) c.Advance();
				if (c.done) coroutines.Remove(c);
			}
		}

		public void Invoke(string methodName, float time) { invokes.Add(new InvokeEntry { method = methodName, due = Time.time + time }); }

		internal void RunInvokes()
		{
			foreach (InvokeEntry i in invokes.ToArray())
			{
				if (i.due > Time.time || !invokes.Contains(i)) continue;
				invokes.Remove(i);
				Engine.Call(this, i.method);
			}
		}
	}
}
