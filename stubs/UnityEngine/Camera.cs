// Part of the plain stand-in for the Unity engine: a camera; it renders nothing, and screen space equals world space.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.camera != null && go.camera.enabled) return go.camera;
				return null;
			}
		}

		public static Camera mainCamera { get { return main; } }

		public int cullingMask { get; set; } = -1;
		public float orthographicSize { get; set; } = 5f;
		public float pixelWidth { get { return Screen.width; } }
		public Rect pixelRect { get { return new Rect(0f, 0f, Screen.width, Screen.height); } }

		public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
		public Vector3 WorldToViewportPoint(Vector3 position) { return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z); }
		public Vector3 ViewportToWorldPoint(Vector3 position) { return new Vector3(position.x * Screen.width, position.y * Screen.height, position.z); }
		/// <summary>
		/// The ray starts at the screen point itself and points along world forward whatever the
		/// camera's pose; Unity casts it from the camera.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(position, Vector3.forward); }
	}
}
