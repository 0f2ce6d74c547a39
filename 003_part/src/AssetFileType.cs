/// <summary>
/// Enumerates eight asset kinds, from GameObject and GUI through ScriptableObject.
/// </summary>
public enum AssetFileType
{
	GameObject,
	GUI,
	AnimationClip,
	AudioClip,
	Material,
	Texture,
	TextAsset,
	ScriptableObject,
}
