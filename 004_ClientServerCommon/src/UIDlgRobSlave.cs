/*
 * A dialog shows up to five of an opponent's followers, lets the player pick one to recruit, and
 * then shows the result the game reports. ShowSlaves fills the slots and compares the player's
 * follower count with their slot capacity to decide whether slots are clickable and whether a
 * buy-slot button appears. Clicking a slot runs RobSlaves, which checks the level gap and sends a
 * RecruitFollowerRequest. ShowRobSlavesResult relies on followerSelect from RobSlaves and
 * myRecruitCb from ShowSlaves. BuyMoreSlots finds the next purchasable slot tier and asks for
 * confirmation; its OK callback charges the player locally, adds a slot and re-enables the slots.
 */
using UnityEngine;
using System.Collections.Generic;
using WeldaNix;
using ClientServerCommon;

public class UIDlgRobSlave : UIModule
{
    public UIButton     btnClose;
    public UIButton     btnBuy;
    public UIButton     btnShare;
    public UIBox        bxDownBg;
    public SpriteText   txDownText;

    /// <summary>
    /// The five inspector-assigned slots in display order, built by Initialize; slot i shows
    /// slaveList[i], so Initialize must run before ShowSlaves.
    /// </summary>
    List<FollowerSlotUI> followerUIList;
    /// <summary>
    /// Kept from ShowSlaves so the purchase callback re-enables only the slots that actually hold
    /// an entry.
    /// </summary>
    List<WeldaNix.ClientClass.MasterFollowerUnit> slaveList;

    public FollowerSlotUI slaveItem1;
    public FollowerSlotUI slaveItem2;
    public FollowerSlotUI slaveItem3;
    public FollowerSlotUI slaveItem4;
    public FollowerSlotUI slaveItem5;
    public GameObject ptrLight;
    public UIElemShareButton shareButton;

    /// <summary>
    /// Serializable so each slot's widgets can be assigned in the inspector; the five slot fields
    /// are filled that way rather than through the constructor.
    /// </summary>
    [System.Serializable]
    public class FollowerSlotUI
    {
        public GameObject       parent;
        public UIButton         border;
        public UIElemAvatarIcon icon;        
        public UIBox            levelIcon;
        public SpriteText       playerName;
        public SpriteText       rewardTitle;
        public SpriteText       reward;
        /// <summary>
        /// Null marks an empty slot, and RobSlaves ignores clicks on such a slot.
        /// </summary>
        private WeldaNix.ClientClass.MasterFollowerUnit follower;

        public FollowerSlotUI(GameObject parent, MonoBehaviour script, string clickIconMethod, string clickSlotMethod)
        {
            Initialize(parent, script, clickIconMethod, clickSlotMethod);
        }

        /// <summary>
        /// Routes border clicks to the named method on script and stores the slot itself in
        /// border.Data, so the handler can get the slot back from the clicked button.
        /// </summary>
        public void Initialize(GameObject parent, MonoBehaviour script, string clickIconMethod, string clickSlotMethod)
        {            
            follower = null;
            this.parent = parent;
            border.scriptWithMethodToInvoke = script;
            border.methodToInvoke = clickSlotMethod;
            border.Data = this;
        }

        /// <summary>
        /// Turns both the border and the avatar button on or off, whereas SetBorderEnable changes
        /// only the border.
        /// </summary>
        public void SetIconEnable(bool iconEnabled)
        {
            border.controlIsEnabled = iconEnabled;
            (icon.AvatarIcon as UIButton).controlIsEnabled = iconEnabled;
        }

        public void SetBorderEnable(bool enabled)
        {
            border.controlIsEnabled = enabled;
        }

        public void SetData(WeldaNix.ClientClass.MasterFollowerUnit follower, bool iconEnabled,
            MonoBehaviour script, string clickIconMethod, string clickSlotMethod)
        {
            // Cleared first so a slot given null never keeps an old follower; on null, only the
            // widgets are hidden, and the border's handler and enabled state stay as they were.
            this.follower = null;
            if (follower == null)
            {
                icon.Hide(true);
                levelIcon.Hide(true);
                rewardTitle.Hide(true);
                reward.Hide(true);
                playerName.Hide(true);
                return;
            }

            border.scriptWithMethodToInvoke = script;   
            border.methodToInvoke = clickSlotMethod;
            border.Data = this;
            this.follower = follower;
            // Clears any leftover label on the border.
            border.Text = string.Empty;
            border.controlIsEnabled = iconEnabled;
            (icon.AvatarIcon as UIButton).controlIsEnabled = iconEnabled;

            playerName.Hide(false);
            playerName.Text = PlayerCache.GetPlayerName(follower.SocialUnit);
            icon.SetData(follower.SocialUnit);
            levelIcon.Hide(false);
            levelIcon.Text = follower.SocialUnit.Level.ToString();

            rewardTitle.Hide(false);
            reward.Hide(false);
            // Shows the slave experience from the level config for the follower's level, a slash,
            // and the configured follower work duration formatted by Time2String2.
            reward.Text = ConfigDatabase.levelConfig.GetLevelData(follower.SocialUnit.Level).SlaveSetting.Exp + "/"
                        + GameDefines.Time2String2(ConfigDatabase.followerConfig.FollowerWorkDuration);
        }

        public WeldaNix.ClientClass.MasterFollowerUnit Follower
        {
            get { return follower; }
            set { follower = value; }
        }
    }

    /// <summary>
    /// Stored by ShowSlaves; sent with the recruit request and used for the friend check on
    /// success.
    /// </summary>
    protected int opponentID;
    /// <summary>
    /// Set by RobSlaves before the level check, so it holds the clicked follower even when the
    /// recruit is refused locally.
    /// </summary>
    protected WeldaNix.ClientClass.MasterFollowerUnit followerSelect;

    /// <summary>
    /// Called with the recruit outcome and the selected follower's player name.
    /// </summary>
    public delegate void RecruitCb(bool result, string name);
    protected RecruitCb myRecruitCb;

    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }

        followerUIList = new List<FollowerSlotUI>();     
        followerSelect = null;

        // init slot slaveItem1
        followerUIList.Add(slaveItem1);
        followerUIList.Add(slaveItem2);
        followerUIList.Add(slaveItem3);
        followerUIList.Add(slaveItem4);
        followerUIList.Add(slaveItem5);

        // Bottom texts start empty until ShowSlaves picks a message.
        txDownText.Text = string.Empty;
        bxDownBg.Text = string.Empty;

        return true;
    }

    protected void OnClose(UIButton btn)
    {
        Hide();
    }

    protected void OnShareClick(UIButton btn)
    {
        string sMicroMessage = ConfigDatabase.stringsConfig.GetString("Code_Microblog", "Microblog_Message");
        // The localized rob-slave text is formatted with the app download URL and shared along
        // with the configured image and the share button.
        string message = string.Format(ConfigDatabase.stringsConfig.GetString("Code_Microblog", "Microblog_Text_Rob_Slave"),
                                          PlayerCache.Inst.AppDownloadUrl);
        GameMain.Inst.ShareMessage(true, 0, message, sMicroMessage, false, "Image Caption", ConfigDatabase.clientConfig.FacebookImageUrl, shareButton.button);
    }

    protected void RobSlaves(UIButton btn)
    {
        // Data was set to the owning slot by Initialize or SetData.
        FollowerSlotUI followUI = (FollowerSlotUI)btn.Data;
        if (followUI.Follower == null)
        {
            return;
        }

        WeldaNix.ClientClass.MasterFollowerUnit follower = followUI.Follower;
        followerSelect = follower;

        // Only followers too far above the player are refused: follower level 30, player 25, max 3
        // gives 5 > 3 and the request is never sent; a gap equal to the max, or any lower-level
        // follower, passes.
        if ((followerSelect.SocialUnit.Level - PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level) > ConfigDatabase.followerConfig.CatchFollowerMaxLevel)
        {
            txDownText.Text = string.Format("Can not catch follower {0} level greater than you.", ConfigDatabase.followerConfig.CatchFollowerMaxLevel);
            return;
        }

        // The server needs the current combat, the opponent, the follower's account and its
        // remaining time to settle the recruit.
        RequestMgr.Inst.Request(new RecruitFollowerRequest(PlayerCache.Inst.GameContext.CombatGuid, opponentID, follower.SocialUnit.GameAccountID, follower.TimeDuration));
    }

    public void ShowRobSlavesResult(bool robSuccessful, WeldaNix.ClientClass.FollowerWorkInfo follower)
    {
        // The caller is notified first, using the follower chosen in RobSlaves.
        myRecruitCb(robSuccessful, PlayerCache.GetPlayerName(followerSelect.SocialUnit));
        // The share button appears only after a successful recruit.
        btnShare.Hide(!robSuccessful);
        if (robSuccessful)
        {
            foreach (var followerUI in followerUIList)
            {
                if (followerUI.Follower == null)
                {
                    continue;
                }

                // Slots are matched by account ID: the recruited slot keeps its icon but its
                // border is disabled, and every other filled slot is disabled completely.
                if (followerUI.Follower.SocialUnit.GameAccountID == follower.MasterFollowerUnit.SocialUnit.GameAccountID)
                {                    
                    followerUI.SetBorderEnable(false);
                    string playName = PlayerCache.GetPlayerName(follower.MasterFollowerUnit.SocialUnit);
                    // Long names are cut for the message: a 15-character name becomes its first 12
                    // characters plus "...".
                    if (playName.Length > 12)
                    {
                        playName = playName.Substring(0,12);
                        playName += "...";
                    }
                    txDownText.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Code_UIBtSlave", "UIBtSlave_Got_New_Follower"), playName);
                    bxDownBg.Text = string.Empty;

                    ptrLight.SetActiveRecursively(true);                    
                    // The highlight is placed 15 units above the slot and slightly nearer on z,
                    // then its animation plays.
                    ptrLight.transform.position = new Vector3(followerUI.parent.transform.position.x,followerUI.parent.transform.position.y+15,followerUI.parent.transform.position.z-0.03f);
                    ptrLight.animation.Play();
                }
                else
                {
                    followerUI.SetIconEnable(false);
                }
            }
            // Each successful recruit adds one to the catching-follower statistic.
            GameMain.Inst.GetSysModule<SysStats>().ChangeStatsValue(ClientServerCommon._StatsType.CatchingFollowerCount, 1);
        }
        else
        {
            // On failure every slot is disabled, so no second attempt can be made from this
            // dialog.
            foreach (var followerUI in followerUIList)
            {
                followerUI.SetIconEnable(false);
            }

            bxDownBg.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Code_UIBtSlave", "UIBtSlave_Not_Go"), PlayerCache.GetPlayerName(followerSelect.SocialUnit));
            txDownText.Text = string.Empty;
        }

        if (robSuccessful)
        {
            // A successful rob fires a quest event whose friend flag is 1 only when the opponent
            // is in the player's friend list.
            QuestSystem.QuestEvent questEvent = new QuestSystem.QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, QuestConfig._QuestFinishType.RobSlave);
            int isFriend = 0;
            if (PlayerCache.Inst.GetFriend(opponentID) != null)
            {
                isFriend = 1;
            }
            questEvent.AddParam(QuestConfig._ConditionType.OpponentIsFriend, isFriend);
            GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(questEvent);
        }
        return;
    }

    public override bool Show()
    {
        if (!base.Show())
        {
            return false;
        }

        return true;
    }

    public void ShowSlaves(List<WeldaNix.ClientClass.MasterFollowerUnit> slaveList, int opponentID, RecruitCb recuitCb)
    {
        // If Show fails, nothing is stored and the slots keep their previous content.
        if (!Show())
        {
            return;
        }

        //hide anim
        ptrLight.SetActiveRecursively(false);

        this.slaveList = slaveList;
        this.opponentID = opponentID;
        this.myRecruitCb = recuitCb;

        int playerLevel = PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level;
        int playerVIPLevel = PlayerCache.Inst.MyPlayer.AvatarData.Vip;

        // Read here but used only by the message that names the VIP level needed for more slots.
        FollowerConfig.FollowerSlot nextSlot = ConfigDatabase.followerConfig.GetNextFollowerSlotByVIPLevel(playerVIPLevel);
        btnShare.Hide(true);
        // When the follower list already fills the slot capacity, slots are filled but not
        // clickable, and the bottom text explains why or offers a purchase.
        if (PlayerCache.Inst.FollowerList.Count >= PlayerCache.Inst.MyPlayer.AvatarData.FollowerSlotCount)
        {
            //update follower icons
            for (int i = 0; i < followerUIList.Count; ++i )
            {
                if (i >= slaveList.Count)
                {
                    // Slots beyond the list are emptied; entries past the fifth are never shown.
                    followerUIList[i].SetData(null, false, null, string.Empty, string.Empty);
                    continue;
                }
                
                followerUIList[i].SetData(slaveList[i], false, this, string.Empty, "RobSlaves");
            }

            // Checked in order: capacity at or above VIP 10's total means full with no buy; at or
            // above the current VIP's total means a higher VIP is needed; at or above the normal
            // slots only means a purchasable slot remains, so the buy button is wired. If none
            // match, the texts stay unchanged.
            if ((PlayerCache.Inst.MyPlayer.AvatarData.FollowerSlotCount) >= ConfigDatabase.followerConfig.GetTotalUnlockedFollowerSlotByVIPLevel(10))
            {
                bxDownBg.Text = ConfigDatabase.stringsConfig.GetString("Code_UIBtSlave", "UIBtSlave_Be_Full");
                btnBuy.Hide(true);
            }
            else if (PlayerCache.Inst.MyPlayer.AvatarData.FollowerSlotCount >= ConfigDatabase.followerConfig.GetTotalUnlockedFollowerSlotByVIPLevel(PlayerCache.Inst.MyPlayer.AvatarData.Vip))
            {
                bxDownBg.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Code_UIBtSlave", "UIBtSlave_level_more"), nextSlot.VIPLevel);
                btnBuy.Hide(true);
            }
            else if (PlayerCache.Inst.MyPlayer.AvatarData.FollowerSlotCount >= ConfigDatabase.followerConfig.GetTotalUnlockedNormalFollowerSlotByVIPLevel(PlayerCache.Inst.MyPlayer.AvatarData.Vip))
            {
                bxDownBg.Text = string.Empty;
                txDownText.Text = ConfigDatabase.stringsConfig.GetString("Code_UIBtSlave", "UIBtSlave_buy_slot");
                btnBuy.Hide(false);
                btnBuy.methodToInvoke = "BuyMoreSlots";
                btnBuy.scriptWithMethodToInvoke = this;
            }
        }
        else
        {
            //update follower icons
            for (int i = 0; i < followerUIList.Count; ++i )
            {
                if (i >= slaveList.Count)
                {
                    followerUIList[i].SetData(null, false, null, string.Empty, string.Empty);
                    continue;
                }
                // With free capacity every filled slot is clickable.
                followerUIList[i].SetData(slaveList[i], true, this, string.Empty, "RobSlaves");
            }
            btnBuy.Hide(true);
            bxDownBg.Text = ConfigDatabase.stringsConfig.GetString("Code_UIBtSlave", "UIBtSlave_New_Follower");
            txDownText.Text = string.Empty;
        }
    }

    private void BuyMoreSlots(UIButton btn)
    {
        int playerVIPLevel = PlayerCache.Inst.MyPlayer.AvatarData.Vip;
        // nCmp counts the slots the player already has beyond the normal unlocked ones, i.e. slots
        // already bought.
        int nCmp = PlayerCache.Inst.MyPlayer.AvatarData.FollowerSlotCount - ConfigDatabase.followerConfig.GetTotalUnlockedNormalFollowerSlotByVIPLevel(playerVIPLevel);
        FollowerConfig.FollowerSlot slotToPurchase = null;
        int sumPurchasable = 0;
        // Tiers are walked until one needs a higher VIP, summing purchasable counts; the first
        // tier whose running sum exceeds nCmp is the next to buy. With tiers of 1 and 2 slots and
        // one bought, tier 0 gives 1 (not > 1) and tier 1 gives 3, so tier 1 is chosen.
        for (int i = 0; i < ConfigDatabase.followerConfig.GetFollowerSlotCount(); ++i)
        {
            FollowerConfig.FollowerSlot followerSlot = ConfigDatabase.followerConfig.GetFollowerSlotByIndex(i);
            if (followerSlot.VIPLevel > PlayerCache.Inst.MyPlayer.AvatarData.Vip)
            {
                break;
            }

            sumPurchasable += followerSlot.PurchasableSlotCount;
            if (sumPurchasable > nCmp)
            {
                slotToPurchase = followerSlot;
                break;
            }
        }
        // No tier within the player's VIP reach, or a zero cost, means there is nothing to offer.
        if (slotToPurchase == null || slotToPurchase.PurchaseCost == 0)
        {
            return;
        }
        UIDlgMessage.ShowData showData = new UIDlgMessage.ShowData();
        showData.title = ConfigDatabase.stringsConfig.GetString("Code_UIBtSlave", "UIBtSlave_Unlock");
        showData.message = ConfigDatabase.stringsConfig.GetString("Code_UIBtSlave", "UIBtSlave_Unlock_Q");
        showData.costCurrentType = slotToPurchase.PurchaseCurrentType;
        showData.cost = slotToPurchase.PurchaseCost;
        showData.OKCallback = OnPurchaseFollowerSlotCallback;
        // The chosen tier travels to the OK callback as its data.
        showData.OKCallbackData = slotToPurchase;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(showData);
    }

    protected void OnPurchaseFollowerSlotCallback(object data)
    {
        FollowerConfig.FollowerSlot slot = data as FollowerConfig.FollowerSlot;
        // Gold is checked against GameMoney and Coin against RealMoney; if funds are short, the
        // exchange dialog opens and nothing changes.
        switch (slot.PurchaseCurrentType)
        {
            case ClientServerCommon._CurrencyType.Gold:
                if (slot.PurchaseCost > PlayerCache.Inst.MyPlayer.GameMoney)
                {
                    GameMain.Inst.GetSysModule<SysUIEnv>().ShowExchangeCurrencyPreConfirmDialog(ClientServerCommon._CurrencyType.Gold);
                    return;
                }
                PlayerCache.Inst.MyPlayer.GameMoney -= slot.PurchaseCost;
                break;

            case ClientServerCommon._CurrencyType.Coin:
                if (slot.PurchaseCost > PlayerCache.Inst.MyPlayer.RealMoney)
                {
                    GameMain.Inst.GetSysModule<SysUIEnv>().ShowExchangeCurrencyPreConfirmDialog(ClientServerCommon._CurrencyType.Coin);
                    return;
                }
                PlayerCache.Inst.MyPlayer.RealMoney -= slot.PurchaseCost;
                break;
            default:
                Debug.LogError("Invalid current type");
                return;
        }
        // The player is charged and given the slot locally before the server request is sent, and
        // the dialog switches to its normal recruit state.
        PlayerCache.Inst.MyPlayer.AvatarData.FollowerSlotCount += 1;
        bxDownBg.Text = ConfigDatabase.stringsConfig.GetString("Code_UIBtSlave", "UIBtSlave_New_Follower");
        txDownText.Text = string.Empty;
        btnBuy.Hide(true);

        // Only slots backed by a slaveList entry become clickable again; emptied slots stay
        // disabled.
        for (int i = 0; i < slaveList.Count; i ++ )
        {
            followerUIList[i].SetIconEnable(true);
        }
        RequestMgr.Inst.Request(new AddFollowerSlotRequest());
    }
} // end of UIDlgRobSlave
