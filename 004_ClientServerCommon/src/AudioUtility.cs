using UnityEngine;

/// <summary>
/// Sounds are child objects of a sound root, each named after its clip file and carrying one
/// AudioSource.
/// </summary>
public static class AudioUtility
{
    /// <summary>
    /// Makes a child of parent holding the clip at path, ready to play. Returns null when the clip
    /// cannot be loaded. With attachToParent false the object stays at the scene root.
    /// </summary>
    public static GameObject CreateSound(GameObject parent, string path, float volume, bool loop, bool attachToParent)
    {
        AudioClip clip = ResWrapper.LoadAudioClip(path);
        if (clip == null)
        {
            return null;
        }

        GameObject sndObj = new GameObject(System.IO.Path.GetFileName(path));
        if (attachToParent)
        {
            ObjectUtility.AttachToParentAndResetLocalTrans(parent, sndObj);
        }

        AudioSource src = sndObj.AddComponent<AudioSource>();
        src.clip = clip;
        src.volume = volume;
        src.loop = loop;
        return sndObj;
    }

    /// <summary>
    /// Creates the sound and plays it; a sound that does not loop removes itself when the clip
    /// ends.
    /// </summary>
    public static GameObject PlaySound(GameObject parent, string path, float volume, bool loop, bool attachToParent)
    {
        GameObject sndObj = CreateSound(parent, path, volume, loop, attachToParent);
        if (sndObj == null)
        {
            return null;
        }

        AudioSource src = sndObj.audio;
        src.Play();
        if (!loop)
        {
            Object.Destroy(sndObj, src.clip.length);
        }
        return sndObj;
    }
}
