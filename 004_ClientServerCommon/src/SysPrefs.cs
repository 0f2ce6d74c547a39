using UnityEngine;

/// <summary>
/// The player's settings, kept in PlayerPrefs under the GameDefines keys. Each value is written
/// when it is set; Save flushes them to storage.
/// </summary>
public class SysPrefs : SysModule
{
    public delegate void VolumeCb(float vlm);

    private VolumeCb sndVlmCb;
    private VolumeCb mscVlmCb;

    public override bool Initialize()
    {
        return true;
    }

    public override void Dispose()
    {
        Save();
    }

    public override void Run(object userData)
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnGUIUpdate()
    {
    }

    public void Save()
    {
        PlayerPrefs.Save();
    }

    public string Account
    {
        get { return PlayerPrefs.GetString(GameDefines.gdAcc, string.Empty); }
        set { PlayerPrefs.SetString(GameDefines.gdAcc, value); }
    }

    /// <summary>
    /// The MD5 hex of what the player typed, replayed for the automatic login.
    /// </summary>
    public string Password
    {
        get { return PlayerPrefs.GetString(GameDefines.gdPwd, string.Empty); }
        set { PlayerPrefs.SetString(GameDefines.gdPwd, value); }
    }

    public int LoginType
    {
        get { return PlayerPrefs.GetInt(GameDefines.gdLoginType, 0); }
        set { PlayerPrefs.SetInt(GameDefines.gdLoginType, value); }
    }

    /// <summary>
    /// Version of the game config bundle saved on disk; 0 when none is.
    /// </summary>
    public int GameConfigVersion
    {
        get { return PlayerPrefs.GetInt(GameDefines.gdGameConfigVersion, 0); }
        set { PlayerPrefs.SetInt(GameDefines.gdGameConfigVersion, value); }
    }

    public bool DownloadIconViaCarrierDataNetwork
    {
        get { return PlayerPrefs.GetInt(GameDefines.gdRemoteIcon, 1) != 0; }
        set { PlayerPrefs.SetInt(GameDefines.gdRemoteIcon, value ? 1 : 0); }
    }

    public bool SoundOn
    {
        get { return PlayerPrefs.GetInt(GameDefines.gdSndSwt, 1) != 0; }
        set { PlayerPrefs.SetInt(GameDefines.gdSndSwt, value ? 1 : 0); CallVolumeCb(sndVlmCb, value, SoundVolume); }
    }

    public float SoundVolume
    {
        get { return PlayerPrefs.GetFloat(GameDefines.gdSndVlm, 1f); }
        set { PlayerPrefs.SetFloat(GameDefines.gdSndVlm, value); CallVolumeCb(sndVlmCb, SoundOn, value); }
    }

    public bool MusicOn
    {
        get { return PlayerPrefs.GetInt(GameDefines.gdMscSwt, 1) != 0; }
        set { PlayerPrefs.SetInt(GameDefines.gdMscSwt, value ? 1 : 0); CallVolumeCb(mscVlmCb, value, MusicVolume); }
    }

    public float MusicVolume
    {
        get { return PlayerPrefs.GetFloat(GameDefines.gdMscVlm, 1f); }
        set { PlayerPrefs.SetFloat(GameDefines.gdMscVlm, value); CallVolumeCb(mscVlmCb, MusicOn, value); }
    }

    /// <summary>
    /// The callback gets the volume that now applies: 0 while switched off.
    /// </summary>
    public void SetSndVlmCb(VolumeCb cb)
    {
        sndVlmCb = cb;
    }

    public void SetMscVlmCb(VolumeCb cb)
    {
        mscVlmCb = cb;
    }

    private static void CallVolumeCb(VolumeCb cb, bool on, float vlm)
    {
        if (cb != null)
        {
            cb(on ? vlm : 0);
        }
    }
}
