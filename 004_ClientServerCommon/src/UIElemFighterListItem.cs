/*
 * Fills one row of a player list: avatar, name, battle power, level, the btnQQ marker, and one
 * weapon for each weapon slot that has a match. It wires the row and its avatar icon to caller
 * handlers, which receive this element. A null player disables the row and clears its contents.
 * IsFriend reflects whether the player was in the cached friend list when SetData ran.
 */
using System;
using System.Collections.Generic;
using WeldaNix;
using WeldaNix.ClientClass;
using UnityEngine;
/// <summary>
/// 列表图元素
/// </summary>
[Serializable]
public class UIElemFighterListItem {
    private SocialUnit playerData;
    private bool isFriend;

    public GameObject parent;
    public UIButton button;
    public UIElemAvatarIcon avatarIcon;
    public UIButton avatarIconBtn;
    public SpriteText name;
    public UIBox battlePower;
    public List<UIElemWeaponIcon> weapons;
    public UIBox lv;
    public UIButton btnQQ;
    public UIButton bxActivity;
    
    /// <summary>
    /// 设置对象
    /// </summary>
    public void SetData(SocialUnit playerData, bool isQQFriend, MonoBehaviour scriptWithMethodToInvoke, string methodToInvoke, string iconMethodToInvoke) {
        this.playerData = playerData;

        // The row button is clickable only for a real player, but the handlers below are still
        // wired, so an empty row keeps its Data.
        this.button.controlIsEnabled = playerData != null;

        this.avatarIconBtn.scriptWithMethodToInvoke = scriptWithMethodToInvoke;
        this.avatarIconBtn.methodToInvoke = iconMethodToInvoke;
        this.avatarIconBtn.Data = this;

        this.button.scriptWithMethodToInvoke = scriptWithMethodToInvoke;
        this.button.methodToInvoke = methodToInvoke;
        this.button.Data = this;

        if (playerData == null) {
            this.ClearData();
            return;
        }
        // SearchFriend returns -1 when the account is not in the player's friend list.
        this.isFriend = PlayerCache.Inst.SearchFriend(playerData.GameAccountID) != -1;
        this.btnQQ.Hide(!isQQFriend);

        UIMainMenuTemplate template = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();

        this.avatarIcon.SetData(playerData);
        this.name.Text = PlayerCache.GetPlayerName(playerData);
        bxActivity.Hide(PlayerData.AvatarType != 4);
        this.battlePower.Text = PlayerCache.GetBattlePowerString(playerData.BattlePower);
        this.lv.Text = playerData.Level.ToString();

        // j carries over between slots, so each weapon entry fills at most one slot.
        int i = 0, j = 0;
        for (i = 0; i < this.weapons.Count; i++) {
            DisplayWeapon weapon = null;
            for (; j < playerData.WeaponList.Count; j++) {
                ClientServerCommon.EquipmentConfig.Equipment config = ClientServerCommon.ConfigDatabase.equipmentConfig.GetEquipmentByID(playerData.WeaponList[j].WeaponID);
                // Entries with no equipment config, or whose type is not Weapon, are skipped.
                if (config == null || config.EquipmentType != ClientServerCommon.EquipmentConfig._EquipmentType.Weapon) {
                    continue;
                }
                
                weapon = playerData.WeaponList[j];
                // j is advanced here because break skips the loop's own increment. For the list
                // [armor, swordA, swordB] and three slots, this gives swordA, swordB, then an
                // empty slot.
                j++;
                break;
            }
            if (weapon != null) {
                this.weapons[i].SetData(weapon.WeaponID, weapon.WeaponQualityLevel, template.QualityTemplate);
            }
            else {
                // Slots left without a weapon get the empty quality display.
                this.weapons[i].SetData(template.QualityTemplate);
            }
        }
    }

    /// <summary>
    /// Blanks the row's texts, avatar and weapon slots and hides the btnQQ marker; SetData also
    /// calls it when the player is null.
    /// </summary>
    public void ClearData() {
        UIMainMenuTemplate template = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();

        this.avatarIcon.ClearData();
        this.name.Text = string.Empty;
        this.battlePower.Text = string.Empty;
        this.lv.Text = string.Empty;
        this.btnQQ.Hide(true);
        
        for (int i = 0; i < this.weapons.Count; i++) {
            this.weapons[i].SetData(template.QualityTemplate);
        }
    }

    public SocialUnit PlayerData	{
        get {
            return this.playerData;
        }
    }

    public bool IsFriend {
        get {
            return this.isFriend;
        }
    }
}
