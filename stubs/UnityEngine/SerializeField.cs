// Part of the plain stand-in for the Unity engine: marks a non-public field as serialized.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
}
