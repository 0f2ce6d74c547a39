/*
 * Shows an avatar portrait built from a border sprite (avatarIcon) and an inner picture
 * (childAvatarIcon), plus an optional prison marker. The picture comes either from item config by
 * icon ID or from a URL. URLs are loaded by the LoadRemoteIcon coroutine, which stores the texture
 * in the icon manager under a name made from the account number. taskParamList holds the pending
 * load's parameters; it is cleared when a new SetData starts and when a load finishes. OnEnable
 * restarts a pending load because Unity stops coroutines when the object is deactivated.
 */
using System.Collections;
using System.Collections.Generic;
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;
using UnityEngine;

[AddComponentMenu("Game/UI Element/Avatar Icon")]
public class UIElemAvatarIcon : MonoBehaviour
{
    public AutoSpriteControlBase avatarIcon;
    public AutoSpriteControlBase childAvatarIcon;
    public AutoSpriteControlBase prisonIcon;
    /// <summary>
    /// Start only sets this flag; public entry points call Start themselves if Unity has not yet
    /// done so.
    /// </summary>
    bool started = false;
    SysIconManger sysIconManager;
    UIElemAvatarIconBorderTemplate iconBorderTemplate;
    /// <summary>
    /// Holds [uin, url, avatarIconID] in that order while a remote load is pending, and is null
    /// otherwise.
    /// </summary>
    ArrayList taskParamList;

    void Start()
    {
        started = true;
    }

    void OnEnable()
    {
        if (taskParamList != null)
        {
            this.StopCoroutine("LoadRemoteIcon");
            this.StartCoroutine("LoadRemoteIcon");
        }
    }

    void OnDestroy()
    {
        // Looks the module up directly instead of through the cached property, and releases the
        // inner icon's material.
        SysIconManger sysIconManager = GameMain.Inst.GetSysModule<SysIconManger>();
        if (sysIconManager != null)
            sysIconManager.ReleaseIcon(childAvatarIcon.renderer.sharedMaterial);
    }

    /// <summary>
    /// Cancels any pending load and forgets its parameters before hiding, so a late result cannot
    /// show an icon again.
    /// </summary>
    public void ClearData()
    {
        this.StopCoroutine("LoadRemoteIcon");
        taskParamList = null;
        SetData(0);
    }

    public void SetData(int avatarIconID)
    {
        if (!started)
            Start();

        // ID 0 or an ID with no item entry hides both sprites.
        if (avatarIconID == 0)
        {
            Hide(true);
            return;
        }

        ItemDescConfig.Item item = ConfigDatabase.itemDescConfig.GetItemByID(avatarIconID);
        if(item == null)
        {
            Hide(true);
            return;
        }

        Rect rect = item.IconPos;
        switch (IDSeg.ToAssetType(avatarIconID))
        {
            case 14:
                FacadeConfig.Facade facade = ConfigDatabase.facadeConfig.GetFacadeByID(avatarIconID);
                if (facade == null)
                    break;
                
                // Facade pictures are inset by 8 on each side: a 64x64 rect at (0,0) becomes 48x48
                // at (8,8). If the facade lookup fails, the break skips both this inset and the
                // border copy.
                rect.x += 8;
                rect.y += 8;
                rect.width -= 16;
                rect.height -= 16;

                switch (facade.AvatarResType)
                {
                    case 1:
                        UIUtility.CopyIcon(avatarIcon, IconBorderTemplate.MaleBorder);
                        break;
                    case 2:
                        UIUtility.CopyIcon(avatarIcon, IconBorderTemplate.FemaleBorder);
                        break;
                    default:
                        UIUtility.CopyIcon(avatarIcon, IconBorderTemplate.DefaultBorder);
                        break;
                }
                break;
            case 2:
                UIUtility.CopyIcon(avatarIcon, IconBorderTemplate.DefaultBorder);
                break;
            default:
                UIUtility.CopyIcon(avatarIcon, IconBorderTemplate.DefaultBorder);
                break;
        }

        SysIconManager.SetupControlIcon(childAvatarIcon, item.IconTexture, rect);
    }

    /// <summary>
    /// Uses a texture already registered in the icon manager under this name, with the default
    /// border.
    /// </summary>
    private void SetData(string iconName)
    {
        SysIconManager.SetupControlIcon(childAvatarIcon, iconName);
        UIUtility.CopyIcon(avatarIcon, IconBorderTemplate.DefaultBorder);
    }

    public void SetData(SocialUnit socialUnit)
    {
        SetData(socialUnit, false);
    }

    public void SetData(MiniSocialUnit socialUnit)
    {
        SetData(socialUnit, false);
    }

    public void SetData(MiniSocialUnit socialUnit, bool inPrison)
    {
        SetData(
            socialUnit.RalrelinIconID,
            socialUnit.ThirdPartyIcon,
            (int)socialUnit.ThirdPartyAccount);
    }

    public void SetData(SocialUnit socialUnit, bool inPrison)
    {
        // Avatar type 4 passes an empty URL, so it never loads remotely and always falls back to
        // the icon ID.
        if (socialUnit.AvatarType != 4)
        {
            SetData(
                socialUnit.RalrelinIconID,
                socialUnit.ThirdPartyIcon,
                (int)socialUnit.ThirdPartyAccount);
        }
        else
        {
            SetData(
                socialUnit.RalrelinIconID,
                string.Empty,
                (int)socialUnit.ThirdPartyAccount);
        }

        if (prisonIcon != null)
            prisonIcon.Hide(!inPrison);
    }

    
    private void SetData(int avatarIconID, string url, int uin)
    {
        // Cancels a load started for an earlier unit, so its result cannot overwrite this one.
        this.StopCoroutine("LoadRemoteIcon");
        taskParamList = null;

        if (!started)
            Start();

        Hide(false);

        // A remote load needs a non-empty URL and a reachable network; on a carrier data network
        // the user preference must also allow it.
        bool loadFromRemote = url != string.Empty;
        switch (Application.internetReachability)
        {
            case NetworkReachability.NotReachable:
                loadFromRemote = false;
                break;
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                loadFromRemote = loadFromRemote & GameMain.Inst.GetSysModule<SysPrefs>().DownloadIconViaCarrierDataNetwork;
                break;
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                break;
        }

        if (loadFromRemote)
        {
            long avatarIconIDFromURL = 0;
            // A URL that parses as a number is treated as an icon ID instead of an address.
            if (long.TryParse(url, out avatarIconIDFromURL))
            {
                SetData((int)avatarIconIDFromURL);

                return;
            }

            // The cache key is the account number in hex, padded to at least 2 digits: 10 gives
            // "0A" and 255 gives "FF".
            string iconName = uin.ToString("X2");
            if (SysIconManager.IsIconTextureLoaded(iconName))
                SetData(iconName);
            else
            {
                // The default avatar shows until the load finishes.
                SetData(ConfigDatabase.avatarIconConfig.DefaultAvatarIcon);

                taskParamList = new ArrayList();
                taskParamList.Add(uin);
                taskParamList.Add(url);
                taskParamList.Add(avatarIconID);

                // An inactive object does not start the load here; OnEnable starts it once the
                // object is enabled.
                if(this.gameObject.active == true)
                {
                    this.StopCoroutine("LoadRemoteIcon");
                    this.StartCoroutine("LoadRemoteIcon");
                }
            }


            
        }
        else
            SetData(avatarIconID);
    }

    /// <summary>
    /// Tries the local head icon first, then a cached copy of the URL, and downloads only if both
    /// fail; if the final attempt fails, it falls back to the config icon for avatarIconID.
    /// </summary>
    IEnumerator LoadRemoteIcon()
    {
        int uin = (int)taskParamList[0];
        string url = (string)taskParamList[1];
        int avatarIconID = (int)taskParamList[2];

        bool loadFromRemote = false;

        //先用本地消除主菜单的卡顿
        WWW www = AppleJuicePlugin.LoadHeadIcon(uin);
        if (www != null)
            yield return www;
        if (www == null || www.error != null)
        {
            //尝试加载缓存的远程图片
            www = AppleJuicePlugin.LoadCachedHeadIcon(url);
            if (www != null)
                yield return www;;

            if (www == null || www.error != null)
            {
                loadFromRemote = true;
                www = new WWW(url);
                yield return www;
            }
        }

        if (www.error != null)
            SetData(avatarIconID);
        else
        {
            string iconName = uin.ToString("X2");

            // Another entry may have registered the same account's texture during the wait, so the
            // texture is added only if still missing.
            if (!SysIconManager.IsIconTextureLoaded(iconName))
                SysIconManager.AddIconTexture(iconName, www);

            if (SysIconManager.IsIconTextureLoaded(iconName))
            {
                SetData(iconName);
                // Only freshly downloaded bytes are written to the cache; local or cached hits are
                // not written again.
                if(loadFromRemote)
                    AppleJuicePlugin.SaveCachedHeadIcon(url, www.bytes);
            }
            else
                SetData(avatarIconID);
        }

        // Clearing the parameters stops OnEnable from restarting a finished load.
        taskParamList = null;
    }

    public void Hide(bool tf)
    {
        if (!started)
            Start();

        // The prison marker is not touched here; only the SocialUnit overload sets it.
        avatarIcon.Hide(tf);
        childAvatarIcon.Hide(tf);
    }

    /// <summary>
    /// Resolved on first use and kept for later calls.
    /// </summary>
    SysIconManger SysIconManager
    {
        get
        {
            if (sysIconManager == null)
                sysIconManager = GameMain.Inst.GetSysModule<SysIconManger>();

            return sysIconManager;
        }
    }

    UIElemAvatarIconBorderTemplate IconBorderTemplate
    {
        get
        {
            if (iconBorderTemplate == null)
                iconBorderTemplate = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>().AvatarIconBorderTemplate;

            return iconBorderTemplate;
        }
    }

    public AutoSpriteControlBase AvatarIcon
    {
        get
        {
            if (!started)
                Start();

            return avatarIcon;
        }
    }
}
