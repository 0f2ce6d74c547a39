// Part of the plain stand-in for the Unity engine: a running coroutine; it resumes when what it yielded is done.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal string method;
		internal bool done;
		object waitOn;
		int yieldFrame;
		bool yielded;

		internal Coroutine(IEnumerator routine, string method)
		{
			stack.Push(routine);
			this.method = method;
		}

		bool Ready()
		{
			if (waitOn == null) return Time.frameCount > yieldFrame;
			if (waitOn is WWW) return ((WWW)waitOn).isDone;
			if (waitOn is Coroutine) return ((Coroutine)waitOn).done;
			if (waitOn is AsyncOperation) return ((AsyncOperation)waitOn).isDone;
			// Any other yielded value, such as a WaitForSeconds, resumes on the next frame here,
			// while Unity waits out its time.
			return Time.frameCount > yieldFrame;
		}

		internal void Advance()
		{
			if (yielded && !Ready()) return;
			while (!done)
			{
				IEnumerator top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (System.Exception e) { Debug.LogError(e); done = true; return; }
				if (!more)
				{
					stack.Pop();
					if (stack.Count == 0) done = true;
					continue;
				}
				object v = top.Current;
				if (v is IEnumerator) { stack.Push((IEnumerator)v); continue; }
				waitOn = v;
				yieldFrame = Time.frameCount;
				yielded = true;
				return;
			}
		}
	}
}
