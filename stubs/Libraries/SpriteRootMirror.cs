// Part of the plain stand-in for the EZGUI UI library.
using UnityEngine;

// Remembers a sprite's settings so a later change can be seen.
public class SpriteRootMirror
{
	public SpriteRoot.ANCHOR_METHOD anchor;
	public float width;
	public float height;
	public Color color;

	public virtual void Mirror(SpriteRoot s)
	{
		anchor = s.anchor;
		width = s.width;
		height = s.height;
		color = s.Color;
	}

	public virtual bool DidChange(SpriteRoot s)
	{
		return s.anchor != anchor || s.width != width || s.height != height || s.Color != color;
	}
}
