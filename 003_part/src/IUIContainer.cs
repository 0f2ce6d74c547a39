/// <summary>
/// A UI object that contains the same type of UI objects as
/// itself to make up the sum total of its functionality.
/// 
/// Implemented by EZDialog.
/// </summary>
public interface IUIContainer : IEZDragDrop, IUIObject
{
	/// <summary>
	/// Children and subjects are kept in separate add and remove pairs; remove from the same pair
	/// that was added to.
	/// </summary>
	void AddChild(UnityEngine.GameObject go);
	void RemoveChild(UnityEngine.GameObject go);
	
	void AddSubject(UnityEngine.GameObject go);
	void RemoveSubject(UnityEngine.GameObject go);
}
