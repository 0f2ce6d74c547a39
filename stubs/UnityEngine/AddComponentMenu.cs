// Part of the plain stand-in for the Unity engine: the editor menu entry of a script (ignored).
using System;

namespace UnityEngine
{
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
