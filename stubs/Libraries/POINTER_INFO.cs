// Part of the plain stand-in for the EZGUI UI library.
using UnityEngine;

public struct POINTER_INFO
{
	public enum POINTER_TYPE { MOUSE, TOUCHPAD, RAY }

	public enum INPUT_EVENT { NO_CHANGE, PRESS, RELEASE, TAP, MOVE, MOVE_OFF, RELEASE_OFF, DRAG }

	public POINTER_TYPE type;
	public INPUT_EVENT evt;
	public int id;
	public Vector3 devicePos;
	public Vector3 inputDelta;
	public float rayDepth;
}
