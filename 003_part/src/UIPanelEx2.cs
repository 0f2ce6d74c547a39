using UnityEngine;
/// <summary>
/// 当使用 ResetOffsetZ 接口时不具有需要显示位置的介面需要使用本 UIPanel
/// </summary>
public class UIPanelEx2 : UIPanel
{
	private bool	shown	=	false;
	private	float	offsetZ	=	0.0f;
	
	public bool	IsShown	{
		get {
			return	shown;
		}
	}
	
	public float OffsetZ {
		get {
			return	offsetZ;
		}
	}
	
	/// <summary>
	/// A second Show while already shown is ignored, including its offset, so offsetZ always holds
	/// the offset last applied to the children.
	/// </summary>
	public void Show(float pOffZ) {
		if (IsShown){
			return;
		}
		
		shown	=	true;
		StartTransition (UIPanelManager.SHOW_MODE.BringInForward);
		// Only the difference from the shift already on the children (kept while hidden) is
		// applied, and the offset is stored even when zero, so ResetOffsetZ can undo exactly what
		// was applied.
		if(Mathf.Abs(pOffZ - offsetZ) > 0.0f) {
			SetOffsetZInternal(pOffZ - offsetZ);
		}
		offsetZ	=	pOffZ;
	}
	
	public void Hide() 
	{
		if(!IsShown) {
			return;
		}
		
		StartTransition(UIPanelManager.SHOW_MODE.DismissForward);
		shown	=	false;
	}
	
	private void SetOffsetZInternal(float offset)
	{
		Component[] childList	=	(Component[])gameObject.GetComponentsInChildren(typeof(Transform), true);
		
		if(childList == null){
			return;
		}
		foreach(Transform ct in childList) {
			// Only direct children are shifted, because grandchildren already move with their
			// parents.
			if(ct == gameObject.transform || ct.parent != gameObject.transform) {
				continue;
			}
			Vector3 offPos	=	ct.localPosition;
			offPos.z		+=	offset;
			ct.localPosition	=	offPos;
		}
	}
	
	public GameObject FindCtrlObj(string name)
	{
		return ObjectUtility.FindChildObject(gameObject, name);
	}

	public T FindCtrl<T>(string name) where T : MonoBehaviour
	{
		GameObject obj	=	FindCtrlObj(name);
		if(obj == null){
			return	(T)null;
		}
		return (T)obj.GetComponent(typeof(T));
	}
	
	public void ResetOffsetZ(float offset)
	{
		if(Mathf.Abs(offsetZ - offset) < 0.001){
			return;
		}

		// Undo the old shift, then apply the new one. For example, going from 2 to 5 shifts by -2
		// and then +5, a net +3.
		SetOffsetZInternal(-offsetZ);

		offsetZ	 = offset;

		SetOffsetZInternal(offsetZ);
	}
}
