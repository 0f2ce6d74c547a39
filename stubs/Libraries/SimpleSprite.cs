// Part of the plain stand-in for the EZGUI UI library.
using UnityEngine;

public class SimpleSprite : SpriteRoot
{
	public Vector2 lowerLeftPixel;
	public Vector2 pixelDimensions;
}
