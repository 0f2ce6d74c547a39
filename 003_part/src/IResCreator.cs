/// <summary>
/// Interface for loading assets from resource packages.
/// </summary>
public interface IResCreator
{
    /// <summary>
    /// Returns the named resource's content as a string rather than as an asset object.
    /// </summary>
    string LoadTextAsset(string resfile);
    /// <summary>
    /// Returns the named resource's content as raw bytes, for data that is not text.
    /// </summary>
    byte[] LoadBinaryAsset(string resfile);
	
	UnityEngine.Texture		NewTexture(string resfile);
	UnityEngine.Texture		LoadTexture(string resfile);
	UnityEngine.Material	NewMaterial(string resfile);
	UnityEngine.GameObject	NewGameObject(string resfile);
	/// <summary>
	/// The only member that takes two arguments: a UI pack path plus the resource name inside it.
	/// </summary>
	UnityEngine.GameObject	NewUIObject(string uiPackPath, string resfile);
	UnityEngine.AudioClip	LoadAudioClip(string resfile);
	UnityEngine.AnimationClip NewAnimClip(string resfile);

    /// <summary>
    /// Returns a string rather than a loaded object, unlike the other Load members.
    /// </summary>
    string LoadLevel(string resfile);

    // preloading using ResPrlTask sub-class
    ResPrlTask PreloadTextAsset(string resfile);
    /// <summary>
    /// Each Preload member returns a ResPrlTask for one resource kind, matching the immediate
    /// loaders above, so callers can track the load instead of blocking on it.
    /// </summary>
    ResPrlTask PreloadBinaryAsset(string resfile);
    ResPrlTask PreloadTexture(string resfile);
    ResPrlTask PreloadMaterial(string resfile);
    ResPrlTask PreloadGameObject(string resfile);
    ResPrlTask PreloadUIPack(string resfile);
    ResPrlTask PreloadAudioClip(string resfile);
    ResPrlTask PreloadAnimClip(string resfile);
    ResPrlTask PreloadLevel(string resfile);
}
