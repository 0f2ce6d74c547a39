/*
 * Finds text by localizing key, returning the first matching SpriteText's text or an empty string.
 */
using UnityEngine;

[System.Serializable]
public class UIElemTextTemplate
{
    public SpriteText[] texts;

    public string GetString(string key)
    {
        foreach (SpriteText text in texts)
        {
            if (text.localizingKey == key)
            {
                return text.Text;
            }
        }

        return string.Empty;
    }
}
