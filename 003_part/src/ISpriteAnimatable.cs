/// <summary>
/// Any Sprite controlled my the AnimationManager will implement this interface.
/// </summary>
public interface ISpriteAnimatable
{
	/// <summary>
	/// Advance the sprite by the given amount of time.  
	/// 
	/// If an event frame or the last frame in an animation is reached,
	/// return true.  Otherwise, false.
	/// </summary>
	/// <param name="time">float - time quantum in seconds</param>
	bool StepAnim(float time);
	
	/// <summary>
	/// Any interface object is expected to implement a manually-linked list.  
	/// </summary>
	ISpriteAnimatable prev{ get; set; }
	/// <summary>
	/// The animation manager links sprites through these two fields instead of holding them in a
	/// separate collection.
	/// </summary>
	ISpriteAnimatable next{ get; set; }
}
