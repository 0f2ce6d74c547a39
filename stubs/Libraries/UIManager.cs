// Part of the plain stand-in for the EZGUI UI library.
using System.Collections.Generic;
using UnityEngine;

// Holds the UI cameras with the layers their rays hit, and how the ray repeats input.
public class UIManager : MonoBehaviour
{
	public enum RAY_ACTIVE_STATE { Inactive, Normal, Momentary, Repeat, Constant }

	public class CameraSettings
	{
		public Camera camera;
		public int mask;
		public float rayDepth;
	}

	static UIManager s_Instance;

	public delegate void NonUIHitDelegate(POINTER_INFO ptr);

	public Camera rayCamera;
	public int rayMask = -1;
	public List<CameraSettings> uiCameras = new List<CameraSettings>();

	public RAY_ACTIVE_STATE RayActive { get; set; }

	public static UIManager instance
	{
		get
		{
			if (s_Instance == null)
				s_Instance = new GameObject("UIManager").AddComponent<UIManager>();
			return s_Instance;
		}
	}

	void Awake()
	{
		s_Instance = this;
	}

	public void AddCamera(Camera cam, int mask, float depth, int index)
	{
		CameraSettings s = new CameraSettings();
		s.camera = cam;
		s.mask = mask;
		s.rayDepth = depth;
		uiCameras.Insert(Mathf.Clamp(index, 0, uiCameras.Count), s);
	}

	public void RemoveCamera(int index)
	{
		if (index >= 0 && index < uiCameras.Count)
			uiCameras.RemoveAt(index);
	}

	// Pointer input here never misses every control, so nothing is told of non-UI hits.
	public void AddNonUIHitDelegate(NonUIHitDelegate del)
	{
	}

	public void SetCameraLayerMask(int index, int mask, float depth)
	{
		if (index < 0 || index >= uiCameras.Count)
			return;
		uiCameras[index].mask = mask;
		uiCameras[index].rayDepth = depth;
	}
}
