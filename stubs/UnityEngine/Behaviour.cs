// Part of the plain stand-in for the Unity engine: a component that can be enabled and disabled.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool enabledFlag = true;

		public bool enabled
		{
			get { return enabledFlag; }
			set { enabledFlag = value; if (gameObject != null) transform.Refresh(); }
		}

		internal void SetEnabledFlag(bool value) { enabledFlag = value; }
	}
}
