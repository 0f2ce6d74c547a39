// Part of the plain stand-in for the Unity engine: an editor context-menu command (ignored).
using System;

namespace UnityEngine
{
	public sealed class ContextMenu : Attribute
	{
		public ContextMenu(string name) { }
	}
}
