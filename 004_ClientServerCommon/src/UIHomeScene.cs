/*
 * Drives the home scene's 3D elements: three weapon display slots, a mirror button and a mail-cat
 * NPC. Initialize links each scene marker to a SceneWeapon slot and fills free slots with the
 * player's equipped weapons. SetSceneWeapon and RemoveSceneWeapon keep the slots in step with the
 * player's equipped weapons. Each UpdateUI moves the slot labels to follow their markers on
 * screen. It also raises the pet message tip once, when the mail cat has something pending. The
 * mirror is clickable only at or above the unlock level of its content setting.
 */
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;

public class UIHomeScene : UIModule
{
    /// <summary>
    /// One display slot. It holds the weapon, the marker its model hangs under, the 3D button that
    /// opens the weapon's info, and a label that tracks the marker.
    /// </summary>
    public class SceneWeapon
    {
        private const int TEXTUI_OFFSET = 18;

        protected Weapon weapon;
        protected int index;

        protected GameObject marker;
        protected UIButton3D button;
        protected SpriteText textUI;
        protected GameObject weaponGB;
        public Weapon Weapon
        {
            get { return weapon; }
        }

        /// <summary>
        /// A null marker leaves the slot without a button or label. The button's Data is the slot,
        /// which OnClickWeapon reads back.
        /// </summary>
        public void Initialize(GameObject marker, SpriteText textUI, MonoBehaviour scrpitWithMethod, string method)
        {
            if (marker == null)
            {
                return;
            }

            this.marker = marker;
            marker.layer = GameDefines.sceneUILayer;
            button = marker.GetComponent<UIButton3D>();
            button.scriptWithMethodToInvoke = scrpitWithMethod;
            button.methodToInvoke = method;
            button.Data = this;
            this.textUI = textUI;
        }

        /// <summary>
        /// Projects the marker from the main camera to screen space, then into the UI camera's
        /// world space, keeping the label's own depth. The label is then lowered by 18 units times
        /// the UI scale rate, so at scale 1.5 it sits 27 units below the marker.
        /// </summary>
        public void Update()
        {
            if (!HasWeapon())
            {
                return;
            }

            Vector3 pos = Camera.main.WorldToScreenPoint(marker.transform.position);
            pos = GameMain.Inst.GetSysModule<SysUIEnv>().UICam.ScreenToWorldPoint(pos);
            pos.z = textUI.transform.position.z;
            pos.y -= TEXTUI_OFFSET * GameMain.Inst.GetSysModule<SysUIEnv>().UIModuleScaleRate;

            textUI.transform.position = pos;
        }

        public bool HasWeapon()
        {
            return weapon != null;
        }

        /// <summary>
        /// Any current weapon is removed first, which also disables the button. The new weapon is
        /// recorded at once, but its model loads through a callback. The button is only enabled
        /// again in CreateWeaponMethod. An ID with no equipment entry leaves the slot empty.
        /// </summary>
        public void SetWeapon(Weapon weapon)
        {
            if (HasWeapon())
            {
                RemoveWeapon();
            }

            if (weapon == null)
            {
                return;
            }

            ClientServerCommon.EquipmentConfig.Equipment equip = ClientServerCommon.ConfigDatabase.equipmentConfig.GetEquipmentByID(weapon.WeaponID);
            if (equip == null)
            {
                return;
            }

            this.weapon = weapon;
            GameMain.Inst.GetSysModule<SysResDL>().CrtWpnMdl(equip.AvatarAssetID, marker, new SysResDL.CrtWpnMdlCb(CreateWeaponMethod), weapon);
        }

        public void RemoveWeapon()
        {
            weapon = null;
            GameObject.Destroy(weaponGB);

            button.controlIsEnabled = false;
            textUI.Text = string.Empty;
        }

        protected void CreateWeaponMethod(GameObject wpnObj, object ud)
        {
            if (wpnObj == null)
            {
                return;
            }

            Weapon wpn = (Weapon)ud;
            // A model finishing after the slot was emptied or given another weapon is discarded; the button
            // stays disabled until the matching model arrives.
            if (weapon == null || wpn.Guid != weapon.Guid)
            {
                GameObject.Destroy(wpnObj);
                return;
            }

            // The model is parented to the marker with a zero local offset, no rotation and unit
            // scale, so it takes the marker's placement exactly.
            weaponGB = wpnObj;
            wpnObj.transform.parent = marker.transform;
            wpnObj.transform.localPosition = Vector3.zero;
            wpnObj.transform.localRotation = Quaternion.identity;
            wpnObj.transform.localScale = Vector3.one;

            button.controlIsEnabled = true;
        }
    }

    private SceneWeapon[] sceneWeaponList;
    private UIButton3D mirrorBtn;
    private UIButton3D mailCatBtn;
    private bool petMessageHasShown = false;
    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }

        string[] markerPath =
        {
            "weapon_marker_01",
            "weapon_marker_02",
            "weapon_marker_03",
        };

        string[] textPath =
        {
            "WeaponText1",
            "WeaponText2",
            "WeaponText3"
        };

        // A marker or label that cannot be found leaves a null entry, and every loop below skips
        // null entries.
        sceneWeaponList = new SceneWeapon[markerPath.Length];
        for (int i = 0; i < markerPath.Length; ++i)
        {
            GameObject markerObj = GameObject.Find(markerPath[i]);
            SpriteText txtUI = pnl.FindCtrl<SpriteText>(textPath[i]);
            if (markerObj == null || txtUI == null)
            {
                continue;
            }

            // Only the first marker gets this tag.
            if (i == 0)
            {
                markerObj.tag = "UI_HOMESCENE_WEAPON_BTN";
            }

            sceneWeaponList[i] = new SceneWeapon();
            sceneWeaponList[i].Initialize(markerObj, txtUI, this, "OnClickWeapon");
        }

        // Each equipped weapon takes the next free slot. Equipment that is not a weapon is ignored
        // by SetSceneWeapon.
        System.Collections.Generic.List<Weapon> weaponds = PlayerCache.Inst.MyPlayer.AvatarData.EquippedWeapons;
        foreach (Weapon wpn in weaponds)
        {
            SetSceneWeapon(wpn);
        }

        GameObject mirrorObj = GameObject.Find("mirror_kuang");
        if(mirrorObj != null)
        {
            mirrorBtn = mirrorObj.GetComponent<UIButton3D>();
            if (mirrorBtn != null)
            {
                // Enabled once the player's level reaches the unlock level for the facade-change
                // content.
                mirrorBtn.controlIsEnabled = PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level >= ClientServerCommon.ConfigDatabase.questConfig.GetCameContentSettingByType(ClientServerCommon.QuestConfig.GameContentSetting._Type.FacadesChange).UnlockLevel;
                mirrorBtn.scriptWithMethodToInvoke = this;
                mirrorBtn.methodToInvoke = "OnClickMirror";
            }
        }

        GameObject mailCatObj = GameObject.Find("NPC_MailCat_ani");
        if (mailCatObj != null)
        {
            mailCatBtn = mailCatObj.GetComponent<UIButton3D>();
            if (mailCatBtn != null)
            {
                mailCatBtn.scriptWithMethodToInvoke = this;
                mailCatBtn.methodToInvoke = "OnClickMailCat";
            }
        }
        return true;
    }

    public override void UpdateUI()
    {
        base.UpdateUI();

        // The slot updates below depend on Camera.main, so nothing runs without an enabled main
        // camera.
        if (Camera.main == null || !Camera.main.enabled)
        {
            return;
        }

        foreach (SceneWeapon sw in sceneWeaponList)
        {
            if (sw == null)
            {
                continue;
            }

            sw.Update();
        }

        SysUIEnv env = GameMain.Inst.GetSysModule<SysUIEnv>();
        // mailCatBtn may be missing from the scene, as in Initialize.
        if (mailCatBtn != null)
        {
            env.GetUIModule<UITipPetMessage>().PetMessageUpdate(mailCatBtn.transform.position);
        }

        // The tip is raised at most once per instance, because petMessageHasShown is never cleared
        // here. It needs any pending follower work, new fail, flee or private messages, or a
        // castle-lost type of 1.
        GameObject mailCatObj = GameObject.Find("NPC_MailCat_ani");
        if (!petMessageHasShown && mailCatObj != null && 
            (PlayerCache.Inst.GetGatherableFollowerWorkCount() != 0 ||
            PlayerCache.Inst.NewFailMessageCount != 0 ||
            PlayerCache.Inst.NewSlaveFleeMessageCount != 0 ||
            PlayerCache.Inst.NewPrivateMessageCount != 0 ||
            PlayerCache.Inst.CastleLostMsgType == 1))
        {
            // While the background panel is shown, the tip waits. The check repeats on later
            // updates.
            if (!env.GetUIModule<UIPnlBg>().IsShown)
            {                
                MailCat mCat = mailCatObj.GetComponent<MailCat>();
                env.AddShowEvent(new ShowTipPetMessageUIEvent(null));
                petMessageHasShown = true;
                mCat.HasNewMessage = true;
            }
        }
    }


    protected void OnClickWeapon(UIButton3D btn)
    {
        SceneWeapon sw = (SceneWeapon)btn.Data;
        if (sw == null || !sw.HasWeapon())
        {
            return;
        }

        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgEquipmentInfo>().ShowDialog(sw.Weapon, false);
    }

    /// <summary>
    /// Places the weapon in the first empty slot. When all slots are full, the weapon is not
    /// displayed.
    /// </summary>
    public void SetSceneWeapon(Weapon weapon)
    {
        if (sceneWeaponList == null)
        {
            return;
        }

        ClientServerCommon.EquipmentConfig.Equipment equipment = ClientServerCommon.ConfigDatabase.equipmentConfig.GetEquipmentByID(weapon.WeaponID);
        if (equipment == null
            || equipment.EquipmentType != ClientServerCommon.EquipmentConfig._EquipmentType.Weapon)
        {
            return;
        }

        foreach (SceneWeapon sw in sceneWeaponList)
        {
            if (sw == null)
            {
                continue;
            }

            if (sw.HasWeapon())
            {
                continue;
            }

            sw.SetWeapon(weapon);
            break;
        }
    }

    /// <summary>
    /// Matches by Guid and empties every slot holding that weapon.
    /// </summary>
    public void RemoveSceneWeapon(Weapon weapon)
    {
        if (weapon == null || sceneWeaponList == null)
        {
            return;
        }

        ClientServerCommon.EquipmentConfig.Equipment equipment = ClientServerCommon.ConfigDatabase.equipmentConfig.GetEquipmentByID(weapon.WeaponID);
        if (equipment == null 
            || equipment.EquipmentType != ClientServerCommon.EquipmentConfig._EquipmentType.Weapon)
        {
            return;
        }

        foreach (SceneWeapon sw in sceneWeaponList)
        {
            if (sw == null || sw.Weapon == null)
            {
                continue;
            }

            if (sw.Weapon.Guid == weapon.Guid)
            {
                sw.RemoveWeapon();
            }
        }
    }

    protected void OnClickMirror(UIButton3D btn)
    {
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowMagicMirror();
    }

    /// <summary>
    /// Hides and clears the pet tip. Setting CastleLostMsgType to 0 stops that value from making
    /// the tip condition true again. The battle message panel then opens.
    /// </summary>
    private void OnClickMailCat(UIButton3D btn)
    {
        Debug.Log("OnClickMailCat");
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UITipPetMessage>().Hide();
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UITipPetMessage>().ClearData();
        PlayerCache.Inst.CastleLostMsgType = 0;
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowBattleMessage(typeof(UIPnlMessageBattle));
    }


    /// <summary>
    /// Re-applies the same level-based unlock rule used in Initialize.
    /// </summary>
    public void ResetMirrorButtonEnable()
    {
        if (mirrorBtn == null)
            return;
        mirrorBtn.controlIsEnabled = PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level >= ClientServerCommon.ConfigDatabase.questConfig.GetCameContentSettingByType(ClientServerCommon.QuestConfig.GameContentSetting._Type.FacadesChange).UnlockLevel;
    }

    public void EnableMirrorButton(bool tf)
    {
        if (mirrorBtn != null)
        {
            mirrorBtn.controlIsEnabled = tf;
        }
    }
};
