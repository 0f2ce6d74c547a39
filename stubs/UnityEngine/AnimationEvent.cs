// Part of the plain stand-in for the Unity engine: an event of a clip, the message it sends and its string argument.
namespace UnityEngine
{
	public class AnimationEvent
	{
		public string functionName { get; set; }
		public string stringParameter { get; set; }
	}
}
