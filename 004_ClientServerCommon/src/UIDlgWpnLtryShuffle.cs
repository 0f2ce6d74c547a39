/*
 * Runs a card-drawing dialog for weapon lottery purchases and dungeon rewards, in which each card
 * is animated through flip and shuffle clips whose animation events drive the next step. A buy
 * flips every card to its back and sends a raffle request, and once both the flips and the reward
 * list have arrived the cards are filled and shown face up. Drawing flips them back, shuffles
 * them, then lets the player pick one, which always reveals the first reward entry while the
 * others show the remaining rewards. Pending flips and shuffles are tracked in shared lists so
 * each phase starts only after every card has reported in.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using ClientServerCommon;
using WeldaNix.ClientClass;

public class UIDlgWpnLtryShuffle : UIModule
{

    /// <summary>
    /// One on-screen card: its animated object, its back button for picking and two front buttons
    /// for details, of which LightFront shows one at a time.
    /// </summary>
    [Serializable]
    public class Card
    {
        public GameObject cdObj;
        public UIButton btFront0;
        public UIButton btFront1;
        public UIButton btBack;
        public GameObject weaponIconBorder;
        public UIElemWeaponIcon wpnIcon;
        public UIElemGameIcon itemIcon;
        public SpriteText spLv;
        public SpriteText spName;

        public GameObject CdObj { get { return cdObj; } }
        /// <summary>
        /// Target side of the flip in progress, read at the FlipMid event to hide or show the back
        /// halfway through the animation.
        /// </summary>
        private bool flipToFront;
        private FlippedCb flpCb;
        private ShuffledCb shfCb;

        /// <summary>
        /// Must run before any Flip or Shuffle, since the animation events that fire the stored
        /// callbacks only reach this card once the handler is registered here; the back button
        /// carries the card itself so OnSelCard can recover it.
        /// </summary>
        public void SetInitialData()
        {
            AnimCurve ac = cdObj.GetComponent<AnimCurve>();
            ac.SetEventCb(AnimEventCb, null);
            btBack.Data = this;
        }

        /// <summary>
        /// Fills the face from a Weapon, a DungeonRewardItem or null, which blanks the card. Types
        /// are matched exactly, so a subclass of either falls through to the blank branch. Only a
        /// weapon sets the front buttons' Data, which the details handler casts back to Weapon.
        /// </summary>
        public void FillData(object item)
        {
            UIMainMenuTemplate UIMainMenuTemplate = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();
            Weapon wpn = null;
            DungeonRewardItem drItem = null;
            if (item != null && item.GetType() == typeof(Weapon))
            {
               
                wpn = item as Weapon;
            }
            else if (item != null && item.GetType() == typeof(DungeonRewardItem))
            {
               
                drItem = (DungeonRewardItem)item;
            }
           
            if (wpn != null)
            {
                ItemDescConfig.Item cfgWpn = ConfigDatabase.itemDescConfig.GetItemByID(wpn.WeaponID);

                spName.Text = string.Format("{0}{1:S}", UIUtility.GetTextColorTag(GameDefines.colorWpnNameOrange), ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkWeaponDesc, cfgWpn.Name));
                itemIcon.SetData(0);
                wpnIcon.SetData(wpn, UIMainMenuTemplate.QualityTemplate);

                EquipmentConfig.QualitySetting qs = ConfigDatabase.equipmentConfig.GetQualitySettingByQualityLevel(wpn.QualityLevel);

                // Level text is the quality colour tag and quality name, a space, then the
                // localized level label and the weapon's level number.
                spLv.Text = GameDefines.GetWeaponQuailtyColorTag(qs.QualityType) + GameDefines.GetNameByQualityLevel(wpn.QualityLevel);
                spLv.Text += " ";

                spLv.Text += ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgLtyshuffle, "UIDlgLtyshuffle_Text_lv") + wpn.Level.ToString();

                btFront0.Data = wpn;
                btFront1.Data = wpn;
            }
            else if (drItem != null)
            {
                // Facade items show a fixed clothes label with their duration in place of a level,
                // and skip the item config lookups below.
                if (IDSeg.ToAssetType(drItem.ItemID) == IDSeg._AssetType.Facade)
                {
                    spName.Text = UIUtility.GetTextColorTag(GameDefines.colorWpnNameOrange) + ConfigDatabase.stringsConfig.GetString("Code_UIDlgLtyshuffle", "UIDlgLtyshuffle_Clothes");
                    spLv.Text = PlayerCache.GetFacadeTimeString(drItem.ItemDurationTime, false);
                    wpnIcon.SetData(UIMainMenuTemplate.QualityTemplate);
                    itemIcon.SetData(drItem.ItemID);
                }
                else
                {
                    ItemDescConfig.Item cfgItem = ConfigDatabase.itemDescConfig.GetItemByID(drItem.ItemID);
                    ClientServerCommon.ItemConfig.Item itemCfgItem = ConfigDatabase.itemConfig.GetItemByID(drItem.ItemID);
                   
                    wpnIcon.SetData(UIMainMenuTemplate.QualityTemplate);
                    // With no item config the name and level texts keep whatever the card showed
                    // before, since the method returns after logging.
                    if (itemCfgItem == null)
                    {
                        Debug.LogError("localConfig has no Item itemCfg == null" + drItem.ItemID);
                        return;
                    }

                    switch (itemCfgItem.Type)
                    {
                        // For this item type the level text shows the config Value in place of the
                        // "x1" count used by the default branch.
                        case 242:
                            spName.Text = UIUtility.GetTextColorTag(GameDefines.colorWpnNameOrange) + ConfigDatabase.stringsConfig.GetString("Code_UIDlgLtyshuffle", "UIDlgLtyshuffle_Gold");
                            spLv.Text = itemCfgItem.Value.ToString();
                            itemIcon.SetData(cfgItem.AssetID);
                            break;
                        default:
                            spName.Text = string.Format("{0}{1:S}", UIUtility.GetTextColorTag(GameDefines.colorWpnNameOrange), ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkItemDesc, cfgItem.Name));
                            spLv.Text = "x1";
                            itemIcon.SetData(cfgItem.AssetID);
                            break;
                    }
                }

                
            }
            else
            {
                spName.Text = string.Empty;
                wpnIcon.SetData(UIMainMenuTemplate.QualityTemplate);
                itemIcon.SetData(0);
                spLv.Text = string.Empty;
            }
        }

        /// <summary>
        /// Sets the side shown at once, with no animation and no callback.
        /// </summary>
        public void Flip(bool toFront)
        {
            btBack.Hide(toFront);
        }

        /// <summary>
        /// If the card already faces the requested side, the FlipOver step runs directly, so the
        /// callback still fires and batch counting in the dialog completes even when nothing
        /// animates.
        /// </summary>
        public void Flip(bool toFront, FlippedCb pFlpCb)
        {
            flpCb = pFlpCb;

            if (btBack.IsHidden() == toFront)
            {
                AnimEventCb("FlipOver", null);
                return;
            }

            flipToFront = toFront;

            cdObj.animation.Stop();
            cdObj.animation.Play("Card_Flip");
        }

        /// <summary>
        /// Clip names come from the card object's name plus "_In" and "_Out", so each card object
        /// needs clips named after itself.
        /// </summary>
        public void Shuffle(ShuffledCb pShfCb)
        {
            shfCb = pShfCb;

            cdObj.animation.Stop();
            cdObj.animation.Play(cdObj.name + "_In");
        }

        public void SetSelCardCb(string selMthd, MonoBehaviour selScript)
        {
            btBack.methodToInvoke = selMthd;
            btBack.scriptWithMethodToInvoke = selScript;
        }

        
        public void SetInforCardCb(string inforMthd, MonoBehaviour inforScript)
        {
            btFront0.methodToInvoke = inforMthd;
            btFront0.scriptWithMethodToInvoke = inforScript;

            btFront1.methodToInvoke = inforMthd;
            btFront1.scriptWithMethodToInvoke = inforScript;
        }

        public void SetInforCardEnabled(bool able)
        {
            btBack.controlIsEnabled = able;
            
            btFront0.controlIsEnabled = able;
            btFront1.controlIsEnabled = able;
        }

        public void LightFront(bool light)
        {
            btFront0.gameObject.SetActiveRecursively(!light);
            btFront1.gameObject.SetActiveRecursively(light);
        }

        /// <summary>
        /// Receives the animation events. The stored callback is cleared before it is invoked, so a
        /// callback that starts another flip or shuffle on this card can store a new one without
        /// losing it.
        /// </summary>
        private void AnimEventCb(string evnName, object usd)
        {
            if (evnName == "FlipMid")
            {
                btBack.Hide(flipToFront);
            }
            else if (evnName == "FlipOver")
            {
                FlippedCb cb = flpCb;
                flpCb = null;

                if (cb != null) cb(this);
            }
            else if (evnName == "ShuffleInOver")
            {
                cdObj.animation.Stop();
                cdObj.animation.Play(cdObj.name + "_Out");
            }
            else if (evnName == "ShuffleOutOver")
            {
                ShuffledCb cb = shfCb;
                shfCb = null;

                if (cb != null) cb(this);
            }
        }
    }

    /// <summary>
    /// Card-level completion callbacks used to count down the dialog's pending batches.
    /// </summary>
    public delegate void FlippedCb(Card cd);
    public delegate void ShuffledCb(Card cd);

    /// <summary>
    /// Called with null when the dungeon reward dialog closes through OnCancel.
    /// </summary>
    public delegate void DungeonCb(object data);

    public List<Card> cards;

    public UIButton btOk;
    public UIButton btCancle;
    public UIBox bxCoin;
    public UIBox bxGold;
    public SpriteText spCost;
    public SpriteText spDesc;
    public SpriteText spPrmpt;

    
    private UIBox curMnyIcn;
    /// <summary>
    /// Cards whose current flip or shuffle has not reported back; when a list empties, the batch is
    /// done and the next phase starts.
    /// </summary>
    private List<Card> flpCnds = new List<Card>();
    private List<Card> shfCnds = new List<Card>();
    /// <summary>
    /// Readiness counter for TryToShowCardsToDraw. OnBuy sets it to 0, and the flip-to-back batch
    /// and SetWpns each add one, so the cards are filled only after whichever comes second.
    /// ShowDungeonDialog sets it to 1, so its own call reaches 2 at once.
    /// </summary>
    private int fillData;
    private GameObject pfxObj;
    /// <summary>
    /// Rewards for the current round; entry 0 is the prize the chosen card always shows.
    /// </summary>
    private List<object> rewardList = new List<object>();
    private WeaponLotteryConfig.Lottery lottery;
    private DungeonCb dungeonCloseCb;
    /// <summary>
    /// True for dungeon rewards, false for the weapon lottery; it decides the end-of-round buttons,
    /// the prompt, quest events and the details dialog.
    /// </summary>
    private bool rewardShuffle;

    public override bool Initialize()
    {

        if (!base.Initialize()) return false;

        btOk.scriptWithMethodToInvoke = this;

        foreach (var card in cards)
        {
            card.SetInitialData();
        }

        return true;
    }

    /// <summary>
    /// Sets up the reward mode: cost display and cancel are hidden, OK leads to OnDraw, and card
    /// picking stays off until the shuffle ends. The reward list is expected to be set before this
    /// call, as the cards are filled right away.
    /// </summary>
    public void ShowDungeonDialog(DungeonCb dungeonCloseCb)
    {
        Show();
        this.dungeonCloseCb = dungeonCloseCb;
        // hide the cost icons and cost numbers
        bxCoin.Hide(true);
        bxGold.Hide(true);
        spCost.Hide(true);
        spCost.Text = string.Empty;
        spDesc.Text = ConfigDatabase.stringsConfig.GetString("Code_UIDlgLtyshuffle", "UIDlgLtyshuffle_Get_Reward");
        btCancle.Hide(true);
        btOk.Hide(false);
        btOk.Text = ConfigDatabase.stringsConfig.GetString("Code_UIDlgLtyshuffle", "UIDlgLtyshuffle_OK_Reward");
        btOk.methodToInvoke = "OnDraw";
        spPrmpt.Hide(true);

        SetCardsEnabled(false);

        SetAllCardsSelCb(string.Empty);

        fillData = 1;

        TryToShowCardsToDraw();
    }

    private void SetCardsEnabled(bool able)
    {
        foreach (var card in cards)
        {
            card.SetInforCardEnabled(able);
        }
    }

    public override void Hide()
    {
        GameObject.Destroy(pfxObj);
        base.Hide();
    }

    /// <summary>
    /// Stores the raffled weapons and counts as one of the two readiness steps for showing the
    /// cards.
    /// </summary>
    public void SetWpns(List<Weapon> wpnList)
    {
        rewardList.Clear();
        rewardShuffle = false;
        foreach (var rw in wpnList)
        {
            rewardList.Add(rw);
        }

        TryToShowCardsToDraw();
    }

    /// <summary>
    /// Orders rewards by rewardType: 1 puts items before weapons and 2 puts weapons first, so
    /// rewardType picks which kind lands at index 0 and becomes the chosen card's prize. Only that
    /// first entry is added to the inventory here.
    /// </summary>
    public void SetDungeonRewardList(List<Weapon> weaponList, List<DungeonRewardItem> itemIDList, int rewardType)
    {
        rewardList.Clear();
        rewardShuffle = true;
        
        if (rewardType==1)
        {
            foreach (var item in itemIDList)
            {
                rewardList.Add(item);
            }

            foreach (var wp in weaponList)
            {
                rewardList.Add(wp);
            }
        }
        else if (rewardType ==2)
        {
            foreach (var wp in weaponList)
            {
                rewardList.Add(wp);
            }
            foreach (var item in itemIDList)
            {
                rewardList.Add(item);
            }
        }
        PlayerCache.Inst.AddRewardItemToInventory(rewardList[0], 1);
    }

    /// <summary>
    /// Error dialog whose OK button restores the buy controls through PrepareBuy.
    /// </summary>
    public void PrcErr(string msg)
    {
        UIDlgMessage.ShowData dt = new UIDlgMessage.ShowData();

        dt.title = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgLtyshuffle, "UIDlgLtyshuffle_Text_err");
        dt.message = msg;
        dt.OKText = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgLtyshuffle, "UIDlgLtyshuffle_Text_OK");
        dt.OKCallback = ErrBoxCb;
        dt.swClsBtn = false;

        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(dt);
    }

    private void ErrBoxCb(object data)
    {
        this.PrepareBuy(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgLtyshuffle, "UIDlgLtyshuffle_Text_retry"));
    }

    /// <summary>
    /// Returns the dialog to its ready-to-buy state with OK bound to OnBuy, clears the rewards and
    /// turns off card picking.
    /// </summary>
    private void PrepareBuy(string okTitle)
    {
        btOk.Hide(false);
        btOk.Text = okTitle;
        btOk.methodToInvoke = "OnBuy";

        SetCardsEnabled(true);

        curMnyIcn.Hide(false);
        spCost.Hide(false);
        btCancle.Hide(false);

        spPrmpt.Hide(true);

        rewardList.Clear();
        SetAllCardsSelCb(string.Empty);
    }


    /// <summary>
    /// Checks inventory space and funds, deducts the cost from the local player data, then hides
    /// the controls and starts both readiness steps: a flip of every card to its back and the
    /// raffle request.
    /// </summary>
    private void OnBuy(UIButton btn)
    {
        if ((PlayerCache.Inst.MyPlayer.AvatarData.Weapons.Count) >= ConfigDatabase.gameConstantsConfig.MaxWeaponCountInInventory)
        {
            UIDlgMessage.ShowData showData1 = new UIDlgMessage.ShowData();
            showData1.message = ConfigDatabase.stringsConfig.GetString("Code_UIPageLottery", "UIPageLottery_Text_Weapon_Full");
            showData1.title = ConfigDatabase.stringsConfig.GetString("Code_UIPageLottery", "UIPageLottery_Text_Weapon_Full_Title");
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(showData1);
            return;
        }
        PlayerData playerData = PlayerCache.Inst.MyPlayer;
        int cost = 0;
        int totalMoney = 0;
        // The value given to the exchange dialog depends on the currency type, and totalMoney is
        // the balance checked against the lottery cost.
        if (lottery.CurrencyType == _CurrencyType.Gold)
        {
            cost = 8;
            totalMoney = playerData.GameMoney;
        }
        else
        {
            cost = 9;
            totalMoney = playerData.RealMoney;
        }
        if (this.lottery.Cost > totalMoney)
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().ShowExchangeCurrencyPreConfirmDialog(cost);
            return;
        }
        if (lottery.CurrencyType == _CurrencyType.Gold)
        {
            playerData.GameMoney -= lottery.Cost;
        }
        else
        {
           playerData.RealMoney -= lottery.Cost;
        }

        GameObject.Destroy(pfxObj);
        // Reset so the flip batch and SetWpns must both call TryToShowCardsToDraw before the cards
        // are filled.
        fillData = 0;

        btCancle.Hide(true);
        btOk.Hide(true);
        spCost.Hide(true);
        curMnyIcn.Hide(true);
        SetCardsEnabled(false);

        FlipCards(false, cards, FlipAllToBackToBuyCb);
        RequestMgr.Inst.Request(new RaffleWeaponRequest(lottery.LotterySet.WeaponLevel,lottery.Type));
    }

    /// <summary>
    /// Flips every card to its back, then shuffles them on completion, after which cards become
    /// selectable.
    /// </summary>
    private void OnDraw(UIButton btn)
    {
        btOk.Hide(true);
        spCost.Hide(true);
        if (curMnyIcn != null)
        {
            curMnyIcn.Hide(true);
        }
        SetCardsEnabled(false);

        FlipCards(false, cards, FlipAllToBackToDrawCb);
    }

    private void OnCancel(UIButton btn)
    {
        Hide();
        if (rewardShuffle)
        {
            dungeonCloseCb(null);
        } 
    }

    /// <summary>
    /// The picked card always gets rewardList[0]. Index 0 is marked with false in the collector
    /// before the other cards draw from it, and a -1 result fills a card with null, leaving it
    /// blank.
    /// </summary>
    private void OnSelCard(UIButton btn)
    {
        Card cd = (Card)btn.Data;
        SetCardsEnabled(false);
        
        if (rewardList != null)
        {
            cd.FillData(rewardList[0]);
            StateCollector sc = new StateCollector();
            sc.Initialize(rewardList.Count);
            sc.SetState(0, false);

            foreach (var ocd in cards)
            {
                if (ocd == cd) continue;

                int t = sc.RandomAValidState();

                ocd.FillData(t == -1 ? null : rewardList[t]);
            }

            // In lottery mode the prize is a Weapon, and its level, quality, skill count and
            // equipment subtype are reported as a raffle quest event.
            if (rewardShuffle==false)
            {
                Weapon w = rewardList[0] as Weapon;
                EquipmentConfig.Equipment cfg_equ = ConfigDatabase.equipmentConfig.GetEquipmentByID(w.WeaponID);
              
                QuestSystem.QuestEvent qe = new QuestSystem.QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, QuestConfig._QuestFinishType.RaffleWeapon);
                qe.AddParam(QuestConfig._ConditionType.WeaponLevel, w.Level);

                qe.AddParam(QuestConfig._ConditionType.WeaponQualityLevel, w.QualityLevel);
                qe.AddParam(QuestConfig._ConditionType.WeaponSkillCount, w.Skills.Count);
                qe.AddParam(QuestConfig._ConditionType.WeaponType, cfg_equ.SubType);
                GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(qe);
            }
        }

        cd.Flip(true, FlipOneToFrontCb);
        cd.LightFront(true);

        GameMain.Inst.GetSysModule<SysFx>().PlaySound("Common_Skill", false, 1f);
    }

    /// <summary>
    /// When the last card reaches its back during a buy, this counts as one readiness step toward
    /// showing the cards.
    /// </summary>
    private void FlipAllToBackToBuyCb(Card pCd)
    {
        flpCnds.Remove(pCd);

        if (flpCnds.Count == 0)
        {
            TryToShowCardsToDraw();
        }
    }

    private void FlipAllToBackToDrawCb(Card pCd)
    {
        flpCnds.Remove(pCd);

        if (flpCnds.Count == 0)
        {
            ShfCards(cards, ShfToDrawCb);
        }
    }

    /// <summary>
    /// Once all cards face up, OK becomes the shuffle button leading to OnDraw.
    /// </summary>
    private void FlipAllToFrontCb(Card pCd)
    {
        flpCnds.Remove(pCd);

        if (flpCnds.Count == 0 )
        {
            btOk.Hide(false);
            SetCardsEnabled(true);
            btOk.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgLtyshuffle, "UIDlgLtyshuffle_Text_shuffle");
            btOk.methodToInvoke = "OnDraw";
        }
    }
    

    /// <summary>
    /// The chosen card gets the particle effect kept in pfxObj, which Hide and OnBuy destroy, and
    /// only then are the other cards flipped up to show what else was possible.
    /// </summary>
    private void FlipOneToFrontCb(Card pCd)
    {
        List<Card> othCds = new List<Card>();
        SysFx sysfx = GameMain.Inst.GetSysModule<SysFx>();
        pfxObj = sysfx.PlayPfx("p_UICard", pCd.CdObj, false);
        foreach (var ocd in cards)
        {
            if (ocd == pCd) continue;

            othCds.Add(ocd);
        }

        FlipCards(true, othCds, FlipOthToFrontCb);
    }

    private void FlipOthToFrontCb(Card pCd)
    {

        flpCnds.Remove(pCd);

        // At the end of a round the lottery returns to ready-to-buy with retry text, while dungeon
        // mode binds OK to OnCancel so the dialog can close.
        if (flpCnds.Count == 0)
        {
            if (rewardShuffle == false)
            {
                this.PrepareBuy(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgLtyshuffle, "UIDlgLtyshuffle_Text_retry"));

                GameMain.Inst.GetSysModule<SysUIEnv>().PauseShowEvent = false;
            }
            else
            {
                btOk.Hide(false);
                btOk.scriptWithMethodToInvoke = this;
                btOk.methodToInvoke = "OnCancel";
                btOk.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgLtyshuffle, "UIDlgLtyshuffle_Text_OK");
                btCancle.Hide(false);
                btCancle.scriptWithMethodToInvoke = this;
                btOk.methodToInvoke = "OnCancel";
            }
        }
    }

    /// <summary>
    /// After the last card's shuffle out, back buttons call OnSelCard; the prompt is shown only in
    /// lottery mode.
    /// </summary>
    private void ShfToDrawCb(Card pCd)
    {
        shfCnds.Remove(pCd);

        if (shfCnds.Count == 0)
        {
            SetCardsEnabled(true);
            SetAllCardsSelCb("OnSelCard");
            if (rewardShuffle == false)
            {
                spPrmpt.Hide(false);
            }
        }
    }

    /// <summary>
    /// Does nothing until fillData reaches 2. Each card gets a random reward index from the
    /// collector, a -1 index blanks it, and every front button is wired to OnClickInforPnl. Cards
    /// are set to the unlit front and flipped face up.
    /// </summary>
    private void TryToShowCardsToDraw()
    {
        fillData++;

        if (fillData < 2) return;

        if (rewardList != null)
        {
            StateCollector sc = new StateCollector();
            sc.Initialize(rewardList.Count);

            foreach (var cd in cards)
            {
               
                int t = sc.RandomAValidState();
                cd.FillData(t == -1 ? null : rewardList[t]);
                OpenAllCardInforCb("OnClickInforPnl");
            }
        }
        else
        {
            foreach (var cd in cards)
            {
                cd.FillData(null);
            }
        }

        foreach (var cd in cards)
        {
            cd.LightFront(false);
        }


        FlipCards(true, cards, FlipAllToFrontCb);
    }

    /// <summary>
    /// Details open only in lottery mode, where the front buttons carry Weapon data set by
    /// FillData.
    /// </summary>
    void OnClickInforPnl(UIButton btn)
    {
        if (rewardShuffle == false)
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgEquipmentInfo>().ShowDialog((Weapon)btn.Data, true);
        }
    }

    /// <summary>
    /// Starting a batch replaces the pending list, so only the latest batch's callbacks can empty
    /// it.
    /// </summary>
    private void FlipCards(bool toFront, List<Card> cds, FlippedCb cb)
    {
        flpCnds.Clear();
        flpCnds.AddRange(cds);

        foreach (var cd in cds)
        {
            cd.Flip(toFront, cb);
        }
    }

    private void ShfCards(List<Card> cds, ShuffledCb cb)
    {
        shfCnds.Clear();
        shfCnds.AddRange(cds);

        foreach (var cd in cds)
        {
            cd.Shuffle(cb);
        }
    }

    /// <summary>
    /// Sets the back button handler on every card; an empty name is used in place of OnSelCard
    /// while picking is not allowed.
    /// </summary>
    private void SetAllCardsSelCb(string mth)
    {
        foreach (var cd in cards)
        {
            cd.SetSelCardCb(mth, this);
        }
    }

    private void OpenAllCardInforCb(string mth)
    {
        foreach (var cd in cards)
        {
            cd.SetInforCardCb(mth, this);
        }
    }
}

/// <summary>
/// Serializable group of three border buttons for male, female and default avatars.
/// </summary>
[Serializable]
public class UIElemAvatarIconBorderTemplate
{
    public UIButton MaleBorder;
    public UIButton FemaleBorder;
    public UIButton DefaultBorder;
}
