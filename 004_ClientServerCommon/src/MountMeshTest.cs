/*
 * Debug component that sets Time.timeScale at start, then lets the user type a bone name (up to 50
 * characters) and press Put to attach part under that skeleton bone with its local position and
 * rotation reset.
 */
using UnityEngine;

public class MountMeshTest : MonoBehaviour 
{
	public GameObject skeleton;	
	public GameObject part;
	public float timeScale = 0.5f;

	string destBone = string.Empty;
	
	void Start () 
	{
		Time.timeScale = timeScale;
	}
	
	void OnGUI()
	{
		destBone = GUILayout.TextField(destBone, 50);
		if (GUILayout.Button("Put"))
		{
			PutToBone(destBone);
		}
	}	
		
	void PutToBone(string boneName)
	{
		GameObject bone = ObjectUtility.FindChildObject(skeleton, boneName);
		if (bone == null)
		{
			Debug.Log("Not found the bone: " + boneName);
			return;
		}
		
		ObjectUtility.AttachToParentAndResetLocalPosAndRotation(bone, part);
	}
}
