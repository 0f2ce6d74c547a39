/*
 * Plays the versus intro before a battle. The caller stores two avatars with SetData, sets their
 * icons with SetIcon and optional taunts with SetMessage, then calls Show. Show restarts the child
 * animations and fills in names, battle power, default messages and weapon icons. Animation events
 * reaching AnimEventCb drive what follows: "AniStop" loads the battle scene for the combat
 * result's map, "HideUI" hides the panel, and any other event name is played as a sound. Hide
 * clears the messages and the player data, so SetData must be called again before the next Show.
 */
using System.Collections.Generic;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;

public class UIPnlVS : UIModule
{
    public UIElemAvatarIcon btmPtr = null;
    public UIElemAvatarIcon topPtr = null;

    /// <summary>
    /// Only SetIcon sets this, when either icon belongs to the local player. It switches the titles
    /// so the local player's side shows the "you" text.
    /// </summary>
    protected bool playerFight = false;
    public List<UIElemWeaponIcon> wpnIconList1;
    public List<UIElemWeaponIcon> wpnIconList2;
    public UIBox topTitle1 = null;
    public UIBox topTitle2 = null;

    public UIBox btmTitle1 = null;
    public UIBox btmTitle2 = null;

    public UIBox topMsg = null;
    public UIBox btmMsg = null;
    public SpriteText topTitleText = null;
    public SpriteText btmTitleText = null;
    /// <summary>
    /// Filled once in Initialize with every object in the panel that carries an Animation.
    /// </summary>
    protected List<UnityEngine.GameObject> uiAnmBxLst = new List<UnityEngine.GameObject>();
    public UIBox btmPowerValue;
    public UIBox topPowerValue;

    private AvatarData playerData1;
    private AvatarData playerData2;

    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;

        // Passing true includes inactive children, so animations under hidden objects are
        // collected too.
        UnityEngine.Animation[] anims = PnlObj.GetComponentsInChildren<UnityEngine.Animation>(true);

        foreach (UnityEngine.Animation anim in anims)
        {
            uiAnmBxLst.Add(anim.gameObject);
        }

        foreach (UnityEngine.GameObject o in uiAnmBxLst)
        {
            AnimCurve ac = o.GetComponent<AnimCurve>();
            // Each AnimCurve reports its events to AnimEventCb, with its own object as the user
            // data.
            if (ac != null)
                ac.SetEventCb(AnimEventCb, o.gameObject);
        }

        return true;
    }

    public override bool Show()
    {
        if (!base.Show())
            return false;


        UIMainMenuTemplate mainMenuTemplate = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();

        // Calling Stop before Play restarts each animation from the beginning on every Show.
        foreach (UnityEngine.GameObject ao in uiAnmBxLst)
        {
            if (ao.animation != null)
            {
                ao.animation.Stop();
                ao.animation.Play();
            }
        }

        if (playerFight)
        {
            this.topTitleText.Text = this.playerData1.SocialUnit.GameAccountID != PlayerCache.Inst.MyPlayer.AvatarData.AvatarID ? PlayerCache.GetPlayerName(this.playerData1.SocialUnit) : ConfigDatabase.stringsConfig.GetString("UI", "UIPnlOpp_You");
            this.btmTitleText.Text = this.playerData2.SocialUnit.GameAccountID != PlayerCache.Inst.MyPlayer.AvatarData.AvatarID ? PlayerCache.GetPlayerName(this.playerData2.SocialUnit) : ConfigDatabase.stringsConfig.GetString("UI", "UIPnlOpp_You");
        }
        else
        {
            topTitleText.Text = PlayerCache.GetPlayerName(playerData1.SocialUnit);
            btmTitleText.Text = PlayerCache.GetPlayerName(playerData2.SocialUnit);
        }

        // The second title box is shown only on the side that belongs to the local player.
        btmTitle2.Hide(!(playerData2.SocialUnit.GameAccountID == PlayerCache.Inst.MyPlayer.AvatarData.AvatarID));

        topTitle2.Hide(!(playerData1.SocialUnit.GameAccountID == PlayerCache.Inst.MyPlayer.AvatarData.AvatarID));

        StringsConfig sc = ConfigDatabase.stringsConfig;
        int blkVsCount = sc.GetStringCount(GameDefines.strBlkVsMsg);
        // randp is a random index in [0, count), and randq is the next index, wrapping to 0. For
        // example, with 5 messages and randp 4, randq is 0. A default message fills a side only
        // when SetMessage left it empty.
        if (blkVsCount >= 0)
        {
            int randp = UnityEngine.Random.Range(0, blkVsCount);
            int randq = randp + 1;
            if (randq >= blkVsCount)
                randq = 0;

            if (topMsg.Text == null || topMsg.Text == string.Empty)
                topMsg.Text = sc.GetString(GameDefines.strBlkVsMsg, string.Format("Status_Default_{0}", randp));

            if (btmMsg.Text == null || btmMsg.Text == string.Empty)
                btmMsg.Text = sc.GetString(GameDefines.strBlkVsMsg, string.Format("Status_Default_{0}", randq));
        }

        this.topPowerValue.Text = PlayerCache.GetBattlePowerString(playerData1.SocialUnit.BattlePower);
        this.btmPowerValue.Text = PlayerCache.GetBattlePowerString(playerData2.SocialUnit.BattlePower);

        // Weapons
        {
            // iPlayerWpn keeps its value across icon slots, so each icon takes the next equipped
            // weapon whose EquipmentType is 1, and slots beyond those get null. For example,
            // equipped [A type 1, B type 2, C type 1] with 3 icons gives A, C, null.
            int iWpnIcn = 0;
            int iPlayerWpn = 0;
            for (; iWpnIcn < wpnIconList1.Count; ++iWpnIcn)
            {
                Weapon playerWpn = null;
                for (; iPlayerWpn < this.playerData1.EquippedWeapons.Count; ++iPlayerWpn)
                {
                    EquipmentConfig.Equipment equ = ConfigDatabase.equipmentConfig.GetEquipmentByID(this.playerData1.EquippedWeapons[iPlayerWpn].WeaponID);
                    if (equ == null)
                        continue;
                    if (equ.EquipmentType != 1)
                        continue;

                    playerWpn = this.playerData1.EquippedWeapons[iPlayerWpn];
                    // The increment is needed because break skips the loop's own increment.
                    // Without it, the next icon would pick the same weapon again.
                    ++iPlayerWpn;
                    break;
                }
                wpnIconList1[iWpnIcn].SetData(playerWpn, mainMenuTemplate.QualityTemplate);
            }
        }

        {
            int iWpnIcn = 0;
            int iPlayerWpn = 0;
            for (; iWpnIcn < wpnIconList2.Count; ++iWpnIcn)
            {
                Weapon playerWpn = null;
                for (; iPlayerWpn < this.playerData2.EquippedWeapons.Count; ++iPlayerWpn)
                {
                    EquipmentConfig.Equipment equ = ConfigDatabase.equipmentConfig.GetEquipmentByID(this.playerData2.EquippedWeapons[iPlayerWpn].WeaponID);
                    if (equ == null)
                        continue;
                    if (equ.EquipmentType != 1)
                        continue;

                    playerWpn = this.playerData2.EquippedWeapons[iPlayerWpn];
                    ++iPlayerWpn;
                    break;
                }
                wpnIconList2[iWpnIcn].SetData(playerWpn, mainMenuTemplate.QualityTemplate);
            }
        }

        return true;
    }

    public override void Hide()
    {
        // Returns early when the panel is not shown, so a second hide does not clear state or hide
        // the children again.
        if (!IsShown)
            return;

        topMsg.Text = string.Empty;
        btmMsg.Text = string.Empty;
        playerData1 = null;
        playerData2 = null;

        foreach (UnityEngine.GameObject o in uiAnmBxLst)
        {
            if (o != null)
            {
                if (o.animation != null)
                {
                    o.animation.Stop();
                }
            }
        }
        btmPowerValue.Hide(true);
        topPowerValue.Hide(true); 
        topTitle1.Hide(true);
        topTitle2.Hide(true); 
        btmTitle1.Hide(true); 
        btmTitle2.Hide(true); 

        HideAllWeaponIcon(true);
        base.Hide();
    }

    private void HideAllWeaponIcon(bool hide)
    {
        foreach (UIElemWeaponIcon c in wpnIconList1)
            c.Hide();
        foreach (UIElemWeaponIcon c in wpnIconList2)
            c.Hide();
    }

    /// <summary>
    /// Index 0 is the top player and any other index is the bottom player.
    /// </summary>
    public void SetData(int idx, AvatarData playerData)
    {
        if (idx == 0) this.playerData1 = playerData;
        else this.playerData2 = playerData;
    }

    public void SetIcon(bool isTop, SocialUnit socialUnit)
    {
        if (isTop) topPtr.SetData(socialUnit);
        else btmPtr.SetData(socialUnit);

        if (socialUnit.GameAccountID == PlayerCache.Inst.MyPlayer.AvatarData.AvatarID)
            this.playerFight = true;
    }
    public void SetMessage(bool isTop, string challengeMsg)
    {
        if (isTop)
            topMsg.Text = challengeMsg;
        else
            btmMsg.Text = challengeMsg;
    }

    /// <summary>
    /// Returns false while the module's own transition is running or while any collected animation
    /// is still playing. Destroyed objects are skipped.
    /// </summary>
    public bool IsAnimOver()
    {
        if (InAnim)
            return false;

        foreach (UnityEngine.GameObject o in uiAnmBxLst)
        {
            if (o == null)
                continue;

            if (o.animation != null)
            {
                if (o.animation.isPlaying)
                    return false;
            }
        }
        return true;
    }


    #region >>> Animation Event
    protected void AnimEventCb(string evnName, object usd)
    {
        if (evnName == "AniStop")
        {
            SysBtPlayer sbp = GameMain.Inst.GetSysModule<SysBtPlayer>();

            // The scene comes from the map ID in SysBtPlayer's combat result. Its music is stored
            // before the scene change starts.
            SceneConfig.Scene scn = ConfigDatabase.sceneConfig.GetSceneByID(sbp.cmbResult.MapID);

            sbp.bgMsc = scn.SceneMusic;

            GameMain.Inst.GetSysModule<SysLoading>().ChangeScene(string.Format("{0}/{1}", GameDefines.levPath, scn.SceneName));
        }
        else if (evnName == "HideUI")
            Hide();
        else
            GameMain.Inst.GetSysModule<SysFx>().PlaySound(evnName, false, 1f);
    }
    #endregion
}
