// Part of the plain stand-in for the EZGUI UI library.
using UnityEngine;

// A text label; its size is measured in fixed-size characters.
public class SpriteText : MonoBehaviour
{
	const float CharWidth = 10f, LineHeight = 20f;

	public string text = "";
	public string localizingKey = "";
	public bool parseColorTags;
	public float maxWidth;
	bool m_hidden;

	public Color Color { get; set; } = Color.white;

	public string Text
	{
		get { return text; }
		set { text = value ?? ""; }
	}

	/// <summary>
	/// Measured with fixed character sizes, unlike EZGUI, which takes each character's width from
	/// the text's font.
	/// </summary>
	public Vector2 PixelSize
	{
		get
		{
			string[] lines = text.Split('\n');
			int longest = 0;
			foreach (string line in lines)
				longest = Mathf.Max(longest, line.Length);
			float w = longest * CharWidth;
			if (maxWidth > 0f && w > maxWidth)
				return new Vector2(maxWidth, (float)System.Math.Ceiling(w / maxWidth) * lines.Length * LineHeight);
			return new Vector2(w, lines.Length * LineHeight);
		}
	}

	public Vector3 TopLeft
	{
		get { return Vector3.zero; }
	}

	public Vector3 BottomRight
	{
		get { return new Vector3(PixelSize.x, -PixelSize.y, 0f); }
	}

	public void Hide(bool tf)
	{
		m_hidden = tf;
	}

	public bool IsHidden()
	{
		return m_hidden;
	}
}
