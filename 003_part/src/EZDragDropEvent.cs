/// <summary>
/// During the drag cycle, this is the order in which these methods are supposed to fire:
/// 
/// [SOURCE]		[TARGET]			[EVENT]
/// Start Drag		none				Begin
/// Mouse move		none				Update
/// Mouse move		Start collide		DragEnter
/// Mouse move		Collide		 		Update
/// Mouse move		Stop collide		DragExit
/// Mouse move		none				Update
/// End Drag		none			Cancelled
/// Done cancelling none			CancelDone
/// ---Reset drag state---
/// 
/// Or, if drop occurs while colliding with a valid target:
/// [SOURCE]		[TARGET]			[EVENT]
/// Start Drag		none				Begin
/// Mouse move		none				Update
/// Mouse move		Start collide		DragEnter
/// Mouse move		Collide		 		Update
/// End Drag		Collide			Dropped
/// ---Reset drag state---
/// </summary>
public enum EZDragDropEvent
{
	/// <summary>
	/// Values follow declaration order from zero; keep new events at the end so stored or compared
	/// values stay valid.
	/// </summary>
	Begin, Update, DragEnter, DragExit, Cancelled, CancelDone, Dropped
}
