/*
 * Fills a pre-battle screen comparing the local player with an opponent, and routes its button
 * callbacks to requests sent through the request manager. ShowDialog must run before any handler,
 * because the stored opponent data is read by every handler except OnClose and OnClickWeapon, and
 * Hide clears it. Each side is drawn by a PlayerUI holder that copies avatar stats into its
 * controls and assigns qualifying equipped weapons to its weapon icons in list order. Tapping a
 * weapon icon opens an equipment info dialog.
 */
using System.Collections.Generic;
using UnityEngine;
using WeldaNix.ClientClass;
using ClientServerCommon;

/// <summary>
/// 玩家对战前准备界面
/// </summary>
public class UIDlgOppStart : UIModule
{
    /// <summary>
    /// Serializable holder for one side's controls; SetData keeps the avatar it last drew so it can
    /// be read back through AvatarData.
    /// </summary>
    [System.Serializable]
    public class PlayerUI
    {
        private AvatarData avatarData;
        public AvatarData AvatarData
        {
            get { return avatarData; }

        }
        public UIElemAvatarIcon avatarIcon;
        public SpriteText nameCtrl;
        public UIBox hpValueCtrl;
        public UIBox levelValueCtrl;
        public UIBox powerValueCtrl;
        public UIBox scoreValueCtrl;
        public UIElemWeaponIcon[] weaponIcons;
        /// <summary>
        /// The handler is passed by name as a string, so renaming OnClickWeapon on the owning
        /// module breaks the weapon icon callbacks.
        /// </summary>
        public void Initialize(MonoBehaviour scripWithMethod, string method)
        {
            foreach (UIElemWeaponIcon weapon in weaponIcons)
            {
                weapon.Initialize(scripWithMethod, method);
            }
        }
        public void SetData(AvatarData avatarData)
        {
            this.avatarData = avatarData;
            UIMainMenuTemplate mmt = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();

            avatarIcon.SetData(avatarData.SocialUnit);
            nameCtrl.Text = PlayerCache.GetPlayerName(avatarData.SocialUnit);
            hpValueCtrl.Text = ((int)avatarData.AvatarAttrib.GetAttribute(1).DisplayValue).ToString();
            levelValueCtrl.Text = avatarData.AvatarAttrib.Level.ToString();
            powerValueCtrl.Text = PlayerCache.GetDisplayBattlePower(avatarData.SocialUnit.BattlePower).ToString();
            scoreValueCtrl.Text = avatarData.SocialUnit.WinCount.ToString();
            List<Weapon> weaponList = avatarData.EquippedWeapons;
            // k is shared across icons, so each icon takes the next weapon with EquipmentType 1
            // after the one the previous icon took. For weapons [A type 1, B type 2, C type 1] and
            // two icons, icon 0 gets A, and icon 1 skips B and gets C. Icons left over after the
            // list runs out get null.
            for (int j = 0, k = 0; j < weaponIcons.Length; j++)
            {
                Weapon _weapon = null;
                for (; k < weaponList.Count; k++)
                {
                    EquipmentConfig.Equipment weaponCfg = ConfigDatabase.equipmentConfig.GetEquipmentByID(weaponList[k].WeaponID);
                    if (weaponCfg != null && weaponCfg.EquipmentType == 1)
                    {
                        _weapon = weaponList[k];
                        // The break skips the for-loop increment, so k is advanced here to keep
                        // the next icon from taking the same weapon.
                        k++;
                        break;
                    }
                }
                weaponIcons[j].SetData(_weapon, mmt.QualityTemplate);
            }

        }
    }
    public PlayerUI player1;
    public PlayerUI player2;

    public UIBox rewardCtrl;

    AvatarData avtDtEnemy = null;
    int avtDtEnemyID;


    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }

        player1.Initialize(this, "OnClickWeapon");
        player2.Initialize(this, "OnClickWeapon");

        return true;
    }

    public override void Hide()
    {
        base.Hide();
        // Drops the opponent reference so a closed dialog does not keep the last opponent's data.
        avtDtEnemy = null;
    }

    public void ShowDialog(AvatarData opponentData)
    {
        Show();
        avtDtEnemy = opponentData;

        player1.SetData(PlayerCache.Inst.MyPlayer.AvatarData);
        player2.SetData(avtDtEnemy);

       // Each reward is truncated to int after scaling, so an Exp of 150 with a factor of 0.5
       // shows 75.
       rewardCtrl.Text= string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgOppStart, "UIDlgOppStart_Text_winreward"),
            UIUtility.GetTextColorTag(GameDefines.colorExpBlue),
            (int)(opponentData.Exp*ConfigDatabase.gameConstantsConfig.CombatRewardEXPFactor),
            UIUtility.GetTextColorTag(GameDefines.colorWhite),
            UIUtility.GetTextColorTag(GameDefines.colorGoldYellow),
            (int)(opponentData.Money* ConfigDatabase.gameConstantsConfig.CombatRewardMoneyFactor));
    }

    private void OnClose(UIButton btn)
    {
        Hide();
    }

    private void OnFighterList(UIButton btn)
    {
        // Works as a toggle: an opponent not yet in the list is added, and one already in it is
        // removed.
        if (PlayerCache.Inst.SearchFriend(avtDtEnemy.AvatarID) == -1)
        {
            int listSize = PlayerCache.Inst.FriendList.Count;
            // When the list is full, a message is shown and the method returns before the button
            // is disabled, so the player can try again.
            if (listSize >= ConfigDatabase.gameConstantsConfig.MaxFighterListCapability)
            {
                GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(
                    ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgOppStart, "UIDlgOppStart_Text_rivallist"));
                return;
            }
            //request to add friend
            RequestMgr.Inst.Request(new AddFriendRequest(PlayerCache.GetPlayerNameID(avtDtEnemy.SocialUnit)));
            //add the number of add friends for assignment
            GameMain.Inst.GetSysModule<SysStats>().ChangeStatsValue(_StatsType.AddFriendCount_InGame, 1);
        }
        else
        {
            //request to remove friend
            RequestMgr.Inst.Request(new RemoveFriendRequest(avtDtEnemy.AvatarID));
        }

        // Disabled only after a request is sent, so the toggle cannot be sent twice from the same
        // dialog.
        btn.controlIsEnabled = false;
    }

    private void OnSteal(UIButton btn)
    {
        RequestMgr.Inst.Request(new QueryPlayerFollowerWorkRequest(avtDtEnemy.SocialUnit));
    }

    /// <summary>
    /// 挑战按钮事件回调函数
    /// </summary>
    private void OnFight(UIButton btn)
    {
        //Set challenge battle request parameters, to determine the number of stamina for this combat 
        if (PlayerCache.Inst.MyPlayer.AvatarData.BattlePoint == 0)//The number of stamina is not enough
        {
            //If you fight with a friend for the first time, you can start anyway.
            if (PlayerCache.Inst.GameContext.CurrentCombatType == _CombatType.COMBAT_FROM_RIVAL_LIST &&
               PlayerCache.Inst.GetFriendCombatCountByID(avtDtEnemy.AvatarID) < 1) // 真正的向好友发起约战 而不是从结义引导过来的(无需判断)
            {
                // With zero stamina, the fight goes ahead only for a rival-list combat against
                // someone this player has not fought before; all other cases open the stamina
                // recovery dialog and return.
                Debug.Log("Fight with friend with first time");
            }
            else
            {
                GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgRecoverEnergy>().ShowDialog(EnergyConfig._EnergyType.BattlePoint);
                return;
            }
        }

        //Request server to fight
        if (PlayerCache.Inst.GameContext.CurrentCombatType != _CombatType.COMBAT_WITH_DUNGEON_OWNER)
        {
            RequestMgr.Inst.Request(new CombatRequest(avtDtEnemy.AvatarID, PlayerCache.Inst.GameContext.CurrentCombatType));
        }
        else//Fight the dungeon master as well
        {
            // Dungeon-owner fights are keyed by the cached dungeon ID and the opponent's game
            // account ID instead of the avatar ID.
            RequestMgr.Inst.Request(new CombatRequest(PlayerCache.Inst.MasterDungeonIDCombatWith, PlayerCache.Inst.GameContext.CurrentCombatType, avtDtEnemy.SocialUnit.GameAccountID));
        }
    }

    private void OnClickWeapon(UIButton btn)
    {
        UIElemWeaponIcon uiEquipmentElement = btn.Data as UIElemWeaponIcon;
        // The equipment counts as the viewer's own when its Guid is found among the local avatar's
        // weapons; the negated flag is passed to the info dialog.
        bool isMy = PlayerCache.Inst.MyPlayer.AvatarData.SearchWeapon(uiEquipmentElement.Equipment.Guid) != -1 ? true : false;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgEquipmentInfo>().ShowDialog(uiEquipmentElement.Equipment, !isMy);
    }
}
