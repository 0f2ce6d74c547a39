// Part of the plain stand-in for the Unity engine: auto-laid-out immediate-mode GUI; it draws nothing and no button is ever pressed.
namespace UnityEngine
{
	public static class GUILayout
	{
		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
		public static bool Button(string text, params GUILayoutOption[] options) { return false; }
		public static void Label(string text, params GUILayoutOption[] options) { }
		public static string TextField(string text, int maxLength, params GUILayoutOption[] options) { return text; }
	}
}
