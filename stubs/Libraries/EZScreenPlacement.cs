// Part of the plain stand-in for the EZGUI UI library.
using UnityEngine;

// Places an object relative to the screen; with no screen drawn here there is nothing to move.
public class EZScreenPlacement : MonoBehaviour
{
	public void UpdateCamera()
	{
	}
}
