using UnityEngine;

/// <summary>
/// This class is an example of how to cache changes you make to a SpriteRoot
/// so that you can later check if it has been modified.
/// </summary>

public class SimpleSpriteMirror : SpriteRootMirror
{
	public Vector2 lowerLeftPixel;
	public Vector2 pixelDimensions;

	public override void Mirror(SpriteRoot s)
	{
		base.Mirror(s);
		// The sprite must be a SimpleSprite; any other type makes the cast null and throws.
		lowerLeftPixel = (s as SimpleSprite).lowerLeftPixel;
		pixelDimensions = (s as SimpleSprite).pixelDimensions;
	}

	public override bool DidChange(SpriteRoot s)
	{
		// Base changes return before the pixel rect is compared. Only a moved or resized rect
		// clears uvsInitialized.
		if (base.DidChange(s)) return true;
		if ((s as SimpleSprite).lowerLeftPixel != lowerLeftPixel)
		{
			s.uvsInitialized = false;
			return true;
		}
		if ((s as SimpleSprite).pixelDimensions != pixelDimensions)
		{
			s.uvsInitialized = false;
			return true;
		}
		return false;
	}
}
