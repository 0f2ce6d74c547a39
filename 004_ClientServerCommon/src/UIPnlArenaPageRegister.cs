/*
 * Drives the tournament registration panel, which shows either an uncollected past result (stakes
 * and winnings) or the registration view where the player picks a group, steps gold and coin
 * wagers through per-group configured lists, and applies. Show first makes sure tournament data
 * has been queried, once at the start and once more after the start time, and only then calls
 * ShowArenaPageRegister to choose the view. ShowRegisterType fills texts and button states and
 * calls ShowArenaGroups to build the group list. Each group item adds its OnSetDone to
 * groupItemHandler, so a click sends the chosen level ID to every item. chosenItem, wagerGold and
 * wagerCoin are shared state that Hide and RefreshMontyBtnState reset, and OnApplyTournamentResult
 * finishes the apply flow.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;

/// <summary>
/// 报名界面
/// </summary>
public class UIPnlArenaPageRegister : UIModule
{
    #region 数据定义
    //界面类型
    public enum _RegisterPage
    {
        Type_Unknown = 0,
        Type_Register,
        Type_Result,
    }
    //类型定义
    public delegate void ArenaCb(int idx);
    //回调函数
    private ArenaCb groupItemHandler;
    //已选择报名竞技场组等级
    private UIElemArenaGroupItem chosenItem;
    //登陆报名界面
    //标题
    public UIButton titleBorder;
    //报名界面
    public GameObject registerType;
    //报名按钮
    public UIButton registerBtn;
    //增益使用按钮
    public UIButton buffUseBtn;
    //规则按钮
    public UIButton ruleBtn;
    //金币减少按钮
    public UIButton goldLeftBtn;
    //金币添加按钮
    public UIButton goldRightBtn;
    //红币减少按钮
    public UIButton coinLeftBtn;
    //红币添加按钮
    public UIButton coinRightBtn;
    //金币消耗显示文本
    public SpriteText goldText;
    //红币消耗显示文本
    public SpriteText coinText;
    //退赛通知
    public SpriteText noticeText;
    //说明文本
    public SpriteText stateText;
    //竞技场组等级按钮列表
    public UIScrollList scrollList;
    //缓冲池
    public GameObjectPool groupItemPool;

    //报名结果界面
    public GameObject resultType;
    //上部文本
    public SpriteText upText;
    //中部文本
    public SpriteText midText;
    //下部文本
    public SpriteText downText;
    //关闭按钮
    public UIButton btnOK;
    //金币消费图片
    public AutoSpriteControlBase ctrCoin;
    //红币消费图片
    public AutoSpriteControlBase ctrGold;
    //红币奖励图片
    public AutoSpriteControlBase ctrCoinReward;
    //金币奖励图片
    public AutoSpriteControlBase ctrGoldReward;

    //金币消耗
    private int wagerGold;
    //红币消耗
    private int wagerCoin;
    //是否使用增益
    private bool useBuff = true;
    //报名界面类型
    private _RegisterPage defautRegisterPageType = _RegisterPage.Type_Register;
    //竞技场组等级列表
    private List<UIElemArenaGroupItem> groupItemList = new List<UIElemArenaGroupItem>();
    #endregion

    #region 初始化
    /// <summary>
    /// Adds nothing to the base module and passes on its failure.
    /// </summary>
    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 隐藏报名界面
    /// </summary>
    public override void Hide()
    {//回调函数
        // This reset is required because ShowArenaGroups adds each item's OnSetDone and appends to
        // groupItemList on every show. If the handler and list are not cleared here, a later visit
        // piles new subscriptions on top of the old ones.
        groupItemHandler = null;
        //已选择报名竞技场组等级
        chosenItem = null;
        //清空列表
        scrollList.ClearList(false);
        //清除数据
        groupItemList.Clear();
        //清楚消耗金币
        wagerGold = 0;
        //清楚消耗红币
        wagerCoin = 0;
        // The base hide runs last, after all local selection and wager state is back to empty and
        // zero.
        base.Hide();
    }

    /// <summary>
    /// 显示报名界面
    /// </summary>
    /// <returns></returns>
    public override bool Show()
    {
        // The first call sees a counter of 0, so it only sends a registration-data query and
        // raises the counter to 1. This call does not open the panel.
        if (PlayerCache.Inst.QueryTournamentDataTimes < 1)
        {
            // QueryRegisterData is true here, while the result page sends the same request type
            // with false.
            QueryTournamentRequest request = new QueryTournamentRequest(PlayerCache.Inst.CurrenTournamentID);
            request.QueryRegisterData = true;
            RequestMgr.Inst.Request(request);
            PlayerCache.Inst.QueryTournamentDataTimes++;
        }
        else if (GameDefines.DateTimeToInt64(System.DateTime.UtcNow) >= PlayerCache.Inst.TournamentStartTime
            && PlayerCache.Inst.QueryTournamentDataTimes == 1)
        {
            // The second query happens once, when the current UTC time (converted with
            // DateTimeToInt64) has reached TournamentStartTime while the counter is still 1. The
            // counter then becomes 2, so this branch is never taken again.
            QueryTournamentRequest request = new QueryTournamentRequest(PlayerCache.Inst.CurrenTournamentID);
            request.QueryRegisterData = true;
            RequestMgr.Inst.Request(request);
            PlayerCache.Inst.QueryTournamentDataTimes++;
        }
        else {
            Debug.Log("Show Register");
            // This is reached only when no query was sent: either the counter is 1 before the
            // start time, or it is 2 or more.
            ShowArenaPageRegister();
        }
        // Returns true even when the call only sent a request and showed nothing.
        return true;
    }

    /// <summary>
    /// 显示报名界面
    /// </summary>
    public void ShowArenaPageRegister()
    {
        if (!base.Show())
        {
            return;
        }
        //1. 是否有奖励金币，补金币
        //2. 是否显示结果界面
        //3. 是不报名，报名

        //如果未获得奖励显示显示结果界面
        if (null != PlayerCache.Inst.TournamentResultInst
            && PlayerCache.Inst.TournamentResultInst.TournamentID != PlayerCache.Inst.TournamentApplyInfoInst.TournamentID
            && !PlayerCache.Inst.TournamentResultInst.HasGotten)
        {
            // The result view wins when a result exists for a tournament other than the one in the
            // apply info and its winnings are not yet collected. Example: result ID 7, apply info
            // ID 8, HasGotten false gives Type_Result. A matching ID, or HasGotten true, gives
            // Type_Register.
            defautRegisterPageType = _RegisterPage.Type_Result;
        }
        else
        {
            defautRegisterPageType = _RegisterPage.Type_Register;
        }
        //判断界面
        registerType.SetActiveRecursively(defautRegisterPageType == _RegisterPage.Type_Register);
        // Exactly one of the two roots is active, and it matches the page type just chosen.
        resultType.SetActiveRecursively(defautRegisterPageType == _RegisterPage.Type_Result);

        //如果需要显示比赛结果界面
        if (defautRegisterPageType == _RegisterPage.Type_Result
            && !PlayerCache.Inst.TournamentResultInst.HasGotten)
        {
            // Result status 6 picks the Arena_Group_Cancel text. Otherwise a champion gets
            // Arena_Group_Champion, and everyone else gets Arena_Turn_StopAt formatted with the
            // turn reached.
            if (PlayerCache.Inst.TournamentResultInst.Status == 6)
            {
                upText.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Group_Cancel"));
            }
            else
            {
                if (PlayerCache.Inst.TournamentResultInst.IsChampion)
                {
                    upText.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Group_Champion"));
                }
                else
                {
                    upText.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Turn_StopAt"), PlayerCache.Inst.TournamentResultInst.Turn);
                }
            }
            //标题
            titleBorder.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Title_Tournament"), PlayerCache.Inst.TournamentResultInst.TournamentID);
            //显示数据
            ctrGold.Text = string.Format("X{0}", PlayerCache.Inst.TournamentResultInst.GameMoneyWager);
            // ctrGold shows the game-money stake and ctrCoin the real-money stake. The two reward
            // labels below show the amounts returned, which OnClickOKButton later adds to the
            // balances.
            ctrCoin.Text = string.Format("X{0}", PlayerCache.Inst.TournamentResultInst.RealMoneyWager);
            //显示数据
            ctrCoinReward.Text = string.Format("X{0}", PlayerCache.Inst.TournamentResultInst.RealMoneyWagerGooten);
            ctrGoldReward.Text = string.Format("X{0}", PlayerCache.Inst.TournamentResultInst.GameMoneyWagerGotten);
        }
        else
        {
            // Every case that is not an uncollected result goes straight to the registration
            // setup.
            ShowRegisterType();
        }
    }
    #endregion

    #region 界面事件回调
    // 点击规则按钮
    private void OnClickRuleButton(UIButton btn)
    {
        Debug.Log("OnClickRuleButton");
        UIDlgMessage.ShowData data = new UIDlgMessage.ShowData();
        data.useButton2 = false;
        data.message = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Message_Rule"), 50);
        data.title = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Title_Rule"));
        data.swClsBtn = false;
        // Shows a one-button information dialog with no close button; the rule text is formatted
        // with a fixed argument of 50.
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(data);
    }

    // 点击竞技场按钮
    private void OnClickGroupItemButton(UIButton btn)
    {
        Debug.Log("OnClickGroupItemButton");
        //已经报名不在切换并且不能报名
        if (PlayerCache.Inst.TournamentApplyInfoInst.HasApplied)
        {
            // After applying, group clicks are ignored, so the selection and the wagers cannot
            // change.
            return;
        }
        //获取组等级
        UIElemArenaGroupItem data = (UIElemArenaGroupItem)btn.Data;
        // The clicked item comes from the button's Data. After storing it, the handler sends its
        // levelID to every subscribed item, and RefreshMontyBtnState(true, false) sets both wagers
        // back to 0 and enables the step buttons according to the new group's lists.
        chosenItem = data;
        //是否可以报名
        registerBtn.controlIsEnabled = null != chosenItem ? true : false;
        //设置按钮状态
        groupItemHandler(data.levelID);
        //更新金币按钮
        RefreshMontyBtnState(true, false);
    }

    //点击注册按钮
    private void OnClickRegisterButton(UIButton btn)
    {
        Debug.Log("OnClickRegisterButton");
        //假如钱不够
        if (!CheckCanAffordGoods())
        {
            // CheckCanAffordGoods opens the exchange dialog itself, so returning here is all that
            // is needed.
            return;
        }
        //联网报名
        RequestMgr.Inst.Request(new ApplyTournamentRequest(chosenItem.levelID, wagerGold, wagerCoin, useBuff));
        // Sends the chosen level, both wagers and the buff flag. Balances are not deducted here;
        // OnApplyTournamentResult does that on success.
        QuestSystem.QuestEvent questEvent = new QuestSystem.QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, QuestConfig._QuestFinishType.JoinTournament);
        // The join-tournament quest event is raised as soon as the request is sent, before the
        // apply result is known.
        GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(questEvent);
    }

    // 检查金币是否够用
    protected bool CheckCanAffordGoods()
    {
        // 金币不足
        if (wagerGold > PlayerCache.Inst.MyPlayer.GameMoney)
        {
            // Gold is checked first. If both currencies are short, only this dialog, with argument
            // 1, appears.
            GameMain.Inst.GetSysModule<SysUIEnv>().ShowExchangeCurrencyPreConfirmDialog(1);
            return false;
        }

        // 钻石不足
        if (wagerCoin > PlayerCache.Inst.MyPlayer.RealMoney)
        {
            // Argument 2 is used only when the gold check has passed and real money is short.
            GameMain.Inst.GetSysModule<SysUIEnv>().ShowExchangeCurrencyPreConfirmDialog(2);
            return false;
        }

        return true;
    }

    /// <summary>
    /// 获取报名信息
    /// </summary>
    /// <param name="success"></param>
    public void OnApplyTournamentResult(bool success)
    {
        if (success)
        {
            //报名成功
            stateText.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Apply_Success"));
            //计算相减剩余的金币和红币
            PlayerCache.Inst.MyPlayer.GameMoney -= wagerGold;
            // Subtracts the wagers still held in the fields since the register click, so those
            // fields must not change between the request and this response.
            PlayerCache.Inst.MyPlayer.RealMoney -= wagerCoin;
            //更新报名数据
            PlayerCache.Inst.TournamentApplyInfoInst.HasApplied = true;
            // Setting HasApplied makes OnClickGroupItemButton ignore later clicks. LevelID records
            // the chosen group for ShowArenaGroups to highlight.
            PlayerCache.Inst.TournamentApplyInfoInst.LevelID = chosenItem.levelID;
            //循环设置列表
            foreach (UIElemArenaGroupItem data in groupItemList)
            {
                // Only the applied group keeps the active state, and every item then receives
                // OnSetDone with -1 instead of a real level ID.
                data.SetState(PlayerCache.Inst.TournamentApplyInfoInst.LevelID == data.levelID);
                data.OnSetDone(-1);
            }

            // The title switches from the choose-group prompt to the tournament title with its ID,
            // and ClearBtnState(true) hides the register and buff buttons.
            titleBorder.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Title_Tournament"), PlayerCache.Inst.TournamentApplyInfoInst.TournamentID);
            //清楚登陆界面数据
            ClearBtnState(true);
        }
        else
        {
            //报名失败
            stateText.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Apply_Fail"));
        }
    }
    //点击增益按钮
    private void OnClickUseBuffButton(UIButton btn)
    {
        Debug.Log("OnClickUseBuffButton");
        UIDlgMessage.ShowData data = new UIDlgMessage.ShowData();
        data.useMiddleButton = true;
        data.useOKButton = false;
        data.midButtonCb = SetBuffUseState;
        // The current useBuff is handed to the dialog as callback data. The middle-button callback
        // SetBuffUseState receives data back and stores it.
        data.midCallBackData = useBuff;
        data.swClsBtn = true;
        data.message = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Buff_Message"));
        data.title = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Buff_title"));
        data.midButtonText1 = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Buff_Open"));
        data.midButtonText2 = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Buff_Close"));;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(data);
    }

    //设置使用状态
    private void SetBuffUseState(object data)
    {
        // The cast throws InvalidCastException if the dialog passes back anything other than a
        // boxed bool.
        useBuff = (bool)data;
    }

    //增加按钮被点击
    private void OnClickAddButton(UIButton btn)
    {
        Debug.Log("OnClickAddButton");
        //新增金币
        if (btn.Equals(goldRightBtn))
        {
            // Only the two right-hand buttons act; any other button falls through and does
            // nothing. Gold and coin share SetMoneyText and differ only in the typeGold flag.
            SetMoneyText(chosenItem.levelID, goldText, ref wagerGold, true, true, btn);
        }
        else if (btn.Equals(coinRightBtn))//新增钻石
        {
            SetMoneyText(chosenItem.levelID, coinText, ref wagerCoin, false, true, btn);
        }
    }

    // 设置金币是否显示
    private void SetMoneyText(int groupID, SpriteText moneyText, ref int moneyCount, bool typeGold, bool addMoney, UIButton btn)
    {
        // Looks up the current wager in the group's configured list, moves one step within bounds
        // and writes the new value back through ref. Example: list {0, 100, 500} with current
        // value 100 and add gives index 1→2 and a wager of 500. The pressed right button is then
        // disabled (2 == Count-1) and the left one is enabled.
        if (typeGold)
        {
            int idx = PlayerCache.Inst.TournamentApplyInfoInst.GetTournamentGroupConfig(groupID).GameMoneyWagerConfigList.IndexOf(moneyCount);
            // At the last entry an add keeps the index, so the value is rewritten unchanged. A
            // value missing from the list (IndexOf −1) moves to entry 0 on add.
            if (addMoney && idx < PlayerCache.Inst.TournamentApplyInfoInst.GetTournamentGroupConfig(groupID).GameMoneyWagerConfigList.Count - 1)
                idx++;
            else if (!addMoney && idx > 0)
                idx--;

            moneyCount = PlayerCache.Inst.TournamentApplyInfoInst.GetTournamentGroupConfig(groupID).GameMoneyWagerConfigList[idx];
            moneyText.Text = moneyCount.ToString();

            if (addMoney)
            {
                // After an add, the pressed button is disabled at the last entry and the opposite
                // minus button is enabled unless the index is 0.
                btn.controlIsEnabled = (idx != (PlayerCache.Inst.TournamentApplyInfoInst.GetTournamentGroupConfig(groupID).GameMoneyWagerConfigList.Count - 1));
                goldLeftBtn.controlIsEnabled = (idx != 0);
            }
            else
            {
                // After a subtract, the pressed button is disabled at entry 0 and the plus button
                // is enabled unless the index is at the last entry.
                btn.controlIsEnabled = (idx != 0);
                goldRightBtn.controlIsEnabled = (idx != (PlayerCache.Inst.TournamentApplyInfoInst.GetTournamentGroupConfig(groupID).GameMoneyWagerConfigList.Count - 1));
            }
        }
        else
        {
            // This branch mirrors the gold branch but uses RealMoneyWagerConfigList and the coin
            // buttons.
            int idx = PlayerCache.Inst.TournamentApplyInfoInst.GetTournamentGroupConfig(groupID).RealMoneyWagerConfigList.IndexOf(moneyCount);
            if (addMoney && idx < PlayerCache.Inst.TournamentApplyInfoInst.GetTournamentGroupConfig(groupID).RealMoneyWagerConfigList.Count - 1)
                idx++;
            else if (!addMoney && idx > 0)
                idx--;

            moneyCount = PlayerCache.Inst.TournamentApplyInfoInst.GetTournamentGroupConfig(groupID).RealMoneyWagerConfigList[idx];
            moneyText.Text = moneyCount.ToString();

            if (addMoney)
            {
                btn.controlIsEnabled = (idx != (PlayerCache.Inst.TournamentApplyInfoInst.GetTournamentGroupConfig(groupID).RealMoneyWagerConfigList.Count - 1));
                coinLeftBtn.controlIsEnabled = (idx != 0);
            }
            else
            {
                btn.controlIsEnabled = (idx != 0);
                coinRightBtn.controlIsEnabled = (idx != (PlayerCache.Inst.TournamentApplyInfoInst.GetTournamentGroupConfig(groupID).RealMoneyWagerConfigList.Count - 1));
            }
        }
    }

    //点击减少按钮
    private void OnClickMinusButton(UIButton btn)
    {
        Debug.Log("OnClickMinusButton");
        //减少金币
        if (btn.Equals(goldLeftBtn))
        {
            // Uses the same helper as adding, with addMoney false, so the index moves down by one.
            SetMoneyText(chosenItem.levelID, goldText, ref wagerGold, true, false, btn);
        }
        else if (btn.Equals(coinLeftBtn))//减少钻石
        {
            SetMoneyText(chosenItem.levelID, coinText, ref wagerCoin, false, false, btn);
        }
    }

    //点击确定按钮
    private void OnClickOKButton(UIButton btn)
    {
        // Collecting marks the result as gotten and adds the winnings to the local balances before
        // GetTournamentWagerRequest is sent, without waiting for its reply.
        Debug.Log("OnClickOKButton");
        //修改为为获取
        PlayerCache.Inst.TournamentResultInst.HasGotten = true;
        //增加金币
        PlayerCache.Inst.MyPlayer.GameMoney += PlayerCache.Inst.TournamentResultInst.GameMoneyWagerGotten;
        //增加钻石
        PlayerCache.Inst.MyPlayer.RealMoney += PlayerCache.Inst.TournamentResultInst.RealMoneyWagerGooten;
        //联网获取
        RequestMgr.Inst.Request(new GetTournamentWagerRequest());

        //初始化界面
        registerType.SetActiveRecursively(true);
        // Switches the roots by hand instead of calling ShowArenaPageRegister again, then fills
        // the registration view.
        resultType.SetActiveRecursively(false);

        ShowRegisterType();
    }
    #endregion

    /// <summary>
    /// Status 2 is the open-registration case. Applied players get the success text and hidden step
    /// buttons. Others get empty text and visible step buttons, all disabled because no enabled
    /// flag is passed. ClearBtnState(HasApplied) hides the register and buff buttons only after
    /// applying.
    /// </summary>
    private void ShowRegisterType()
    {
        //尚可报名
        if (PlayerCache.Inst.TournamentStatus == 2)
        {
            if (PlayerCache.Inst.TournamentApplyInfoInst.HasApplied)
            {
                stateText.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Apply_Success"));
                RefreshMontyBtnState(false, true);
            }
            else
            {
                stateText.Text = string.Empty;
                RefreshMontyBtnState(false, false);
            }
            ClearBtnState(PlayerCache.Inst.TournamentApplyInfoInst.HasApplied);
        }
        else
        {
            //未开放，显示
            if (PlayerCache.Inst.TournamentStatus == 1)
            {
                // Statuses 1, 3, 4, 5 and 6 each set their own text. Any other value leaves
                // stateText as it was.
                stateText.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Apply_Not_Open"));
            }
            //报名结束
            if (PlayerCache.Inst.TournamentStatus == 3)
            {
                stateText.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Apply_Time_End"));
            }
            //比赛开始
            if (PlayerCache.Inst.TournamentStatus == 4)
            {
                stateText.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Game_Start"));
            }
            //比赛结束
            if (PlayerCache.Inst.TournamentStatus == 5)
            {
                stateText.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Game_End"));
            }
            //比赛取消
            if (PlayerCache.Inst.TournamentStatus == 6)
            {
                stateText.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Game_Cancel"));
            }
            // Outside registration, the register, buff and all four step buttons are hidden, and
            // the step buttons are also disabled.
            ClearBtnState(true);
            RefreshMontyBtnState(false, true);
        }

        if (PlayerCache.Inst.TournamentApplyInfoInst.HasApplied)
        {
            // After applying, the shown wagers come from the stored apply info. Otherwise the
            // fields keep their current values, which are 0 after Hide.
            wagerCoin = PlayerCache.Inst.TournamentApplyInfoInst.RealMoneyWager;
            wagerGold = PlayerCache.Inst.TournamentApplyInfoInst.GameMoneyWager;
        }
        //报名按钮控制
        registerBtn.controlIsEnabled = null != chosenItem ? true : false;

        //金币消耗
        goldText.Text = wagerGold.ToString();
        //红币消耗
        coinText.Text = wagerCoin.ToString();
        //显示说明文本
        noticeText.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena",
            "Arena_Title_GameAnnouncememt"),
            GameDefines.ToLocalDataTime(PlayerCache.Inst.TournamentApplyInfoInst.StartTime).ToShortTimeString(),
            GameDefines.ToLocalDataTime(PlayerCache.Inst.TournamentApplyInfoInst.EndTime).ToShortTimeString());

        if (PlayerCache.Inst.TournamentApplyInfoInst.HasApplied)
        {
            // The title shows the tournament ID after applying and the choose-group prompt before.
            titleBorder.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Title_Tournament"), PlayerCache.Inst.TournamentApplyInfoInst.TournamentID);
        }
        else
        {
            titleBorder.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Group_ChooseItem"));
        }

        // Relies on Hide having already emptied scrollList, groupItemList and groupItemHandler,
        // because ShowArenaGroups only appends to them.
        ShowArenaGroups();
    }

    /// <summary>
    /// 清楚按钮状态
    /// </summary>
    /// <param name="hide">true 隐藏；false 显示</param>
    private void ClearBtnState(bool hide)
    {
        // Only toggles visibility; enabled states are left as they are.
        registerBtn.Hide(hide);
        buffUseBtn.Hide(hide);
    }

    /// <summary>
    /// 更新按钮
    /// </summary>
    /// <param name="enabled">True 激活 ：False 非激活</param>
    /// <param name="hide">ture 隐藏 ：false 显示</param>
    private void RefreshMontyBtnState(bool enabled, bool hide)
    {
        // Visibility always follows hide. Enabled states are reset to a fresh selection only when
        // an item is chosen and enabled is true.
        goldLeftBtn.Hide(hide);
        coinLeftBtn.Hide(hide);
        goldRightBtn.Hide(hide);
        coinRightBtn.Hide(hide);

        // The wager starts at 0, so both minus buttons start disabled. The wager fields and labels
        // are then set to 0 for the new group.
        if (null != chosenItem && enabled)
        {
            //默认金币初始为0
            goldLeftBtn.controlIsEnabled = false;
            coinLeftBtn.controlIsEnabled = false;
            //默认金币初始为0
            int goldIdx = PlayerCache.Inst.TournamentApplyInfoInst.GetTournamentGroupConfig(chosenItem.levelID).GameMoneyWagerConfigList.IndexOf(0);
            int coinIdx = PlayerCache.Inst.TournamentApplyInfoInst.GetTournamentGroupConfig(chosenItem.levelID).RealMoneyWagerConfigList.IndexOf(0);
            // A plus button is enabled only when its list has more than one entry. Example: {0,
            // 100} has Count 2, so it is enabled; {0} is not.
            goldRightBtn.controlIsEnabled = PlayerCache.Inst.TournamentApplyInfoInst.GetTournamentGroupConfig(chosenItem.levelID).GameMoneyWagerConfigList.Count > 1;
            coinRightBtn.controlIsEnabled = PlayerCache.Inst.TournamentApplyInfoInst.GetTournamentGroupConfig(chosenItem.levelID).RealMoneyWagerConfigList.Count > 1;

            wagerGold = 0;
            wagerCoin = 0;
            goldText.Text = "0";
            coinText.Text = "0";
        }
        else
        {
            // Without a selection, or with enabled false, all four are disabled and the wager
            // values are kept.
            goldLeftBtn.controlIsEnabled = false;
            coinLeftBtn.controlIsEnabled = false;
            goldRightBtn.controlIsEnabled = false;
            coinRightBtn.controlIsEnabled = false;
        }
    }

    /// <summary>
    /// 显示竞技场组列表，并添加
    /// </summary>
    private void ShowArenaGroups()
    {
        GameObject arenaGroup = null;
        // Groups are packed two per pooled row, into children named boxUp and boxDown.
        string[] strNames = { "boxUp", "boxDown" };

        // Trace with 3 groups: i=0 allocates row A and fills boxUp, and i=1 fills boxDown. At i=2
        // the remainder is 0, so A is added to the list and row B is allocated for its boxUp. With
        // no groups, no row is allocated and nothing is added.
        for (int i = 0; i < PlayerCache.Inst.TournamentApplyInfoInst.GroupingConfigList.Count; ++i)
        {
            //如果 余数 == 0
            if (i % strNames.Length == 0)
            {
                //第二次到达这里，是将 boxUp 和boxDown 添加到列表中
                if (arenaGroup != null)
                {
                    scrollList.AddItem(arenaGroup);
                }
                //到达这里的时候都是重缓冲池中获取元素
                arenaGroup = groupItemPool.AllocateItem();
            }
            //获取组件
            UIElemArenaGroupItem arenaItem = arenaGroup.transform.FindChild(strNames[i % strNames.Length]).GetComponent<UIElemArenaGroupItem>();

            // The item's button calls back by method name, so renaming OnClickGroupItemButton
            // breaks the wiring without any compile error.
            arenaItem.SetData(PlayerCache.Inst.TournamentApplyInfoInst.GroupingConfigList[i].GroupID, this, "OnClickGroupItemButton");
            // Subscribes the item so that OnClickGroupItemButton can send the selected level ID to
            // it.
            groupItemHandler += arenaItem.OnSetDone;
            groupItemList.Add(arenaItem);
            if (PlayerCache.Inst.TournamentApplyInfoInst.HasApplied)
            {
                // After applying, only the applied group gets a true state.
                arenaItem.SetState(PlayerCache.Inst.TournamentApplyInfoInst.LevelID == PlayerCache.Inst.TournamentApplyInfoInst.GroupingConfigList[i].GroupID);
            }
            else
            {
                // Before applying, the state is true for GroupID 0 or when the player level is no
                // higher than GroupID. Example at level 25: GroupID 30 is true, 20 is false, 0 is
                // true.
                arenaItem.SetState(PlayerCache.Inst.TournamentApplyInfoInst.GroupingConfigList[i].GroupID == 0 || PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level <= PlayerCache.Inst.TournamentApplyInfoInst.GroupingConfigList[i].GroupID);
            }
        }

        //补齐竞技场组
        for (int i = PlayerCache.Inst.TournamentApplyInfoInst.GroupingConfigList.Count % strNames.Length; i > 0 && i < strNames.Length && arenaGroup != null; ++i)
        {
            // With an odd count, the loop starts at 1 and hides the unused boxDown of the last
            // row. An even count starts at 0, and the i > 0 test skips the loop.
            UIElemArenaGroupItem arenaItem = arenaGroup.transform.FindChild(strNames[i % strNames.Length]).GetComponent<UIElemArenaGroupItem>();
            arenaItem.Hide(true);
            Debug.Log(strNames[i % strNames.Length]);
        }

        if (arenaGroup != null)
        {
            // The last row is added only after padding, because the main loop adds a row only when
            // it starts the next one.
            scrollList.AddItem(arenaGroup);
        }
    }
}
