// Part of the plain stand-in for the EZGUI UI library.
using UnityEngine;

public class SpriteRoot : MonoBehaviour
{
	public enum ANCHOR_METHOD
	{
		UPPER_LEFT, UPPER_CENTER, UPPER_RIGHT,
		MIDDLE_LEFT, MIDDLE_CENTER, MIDDLE_RIGHT,
		BOTTOM_LEFT, BOTTOM_CENTER, BOTTOM_RIGHT
	}

	public ANCHOR_METHOD anchor = ANCHOR_METHOD.MIDDLE_CENTER;
	public float width;
	public float height;
	public bool uvsInitialized;
	protected bool m_hidden;

	public Color Color { get; set; } = Color.white;

	// Corners and centre in local space, placed by the anchor.
	public Vector3 TopLeft
	{
		get
		{
			int a = (int)anchor;
			return new Vector3(-width * (a % 3) / 2f, height * (a / 3) / 2f, 0f);
		}
	}

	public Vector3 BottomRight
	{
		get { return TopLeft + new Vector3(width, -height, 0f); }
	}

	public Vector3 Center
	{
		get { return TopLeft + new Vector3(width / 2f, -height / 2f, 0f); }
	}

	public virtual void SetSize(float w, float h)
	{
		width = w;
		height = h;
	}

	public virtual void SetColor(Color c)
	{
		Color = c;
	}

	public virtual void Hide(bool isHide)
	{
		m_hidden = isHide;
	}

	// Nothing is drawn, so only that the UVs were set is kept.
	public void SetUVs(Rect uv)
	{
		uvsInitialized = true;
	}

	public void SetUVsFromPixelCoords(Rect pxCoords)
	{
		uvsInitialized = true;
	}

	public bool IsHidden()
	{
		return m_hidden;
	}

	public virtual void Copy(SpriteRoot s)
	{
		anchor = s.anchor;
		SetSize(s.width, s.height);
		SetColor(s.Color);
	}
}
