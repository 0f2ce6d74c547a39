/*
 * Shows finished tournament brackets, one tournament and one level group at a time: the winner, a
 * list of players and replay buttons. Arrow buttons step through tournaments by neighbouring ID
 * and through groups by index. Show redraws from the cached TournamentDic, or, when nothing is
 * cached, queries the first entry of TournamentEndList. CurrentTurn, CurrntLevelIndex and
 * LevelGroupCount hold the current position between clicks, and Hide resets them. Buttons reach
 * this class's handlers through method-name strings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;

public class UIPnlArenaPageResult : UIModule
{
    /// <summary>
    /// Serializable so that Unity can fill the list of row slots in the inspector.
    /// </summary>
    [System.Serializable]
    public class PlayerItem
    {
        public SpriteText txLevel;
        public SpriteText txName;
        public UIButton baseBtn;

        public void SetData(MiniSocialUnit playerData, MonoBehaviour script, string methodInfo)
        {
            if (null != playerData)
            {
                txName.Text = PlayerCache.GetPlayerName(playerData);
                txLevel.Text = playerData.Level.ToString();
                baseBtn.scriptWithMethodToInvoke = script;
                baseBtn.methodToInvoke = methodInfo;
                baseBtn.Data = playerData;

            }
            else
            {
                // An empty slot keeps its button wired but sets Data to null, which
                // OnClickPlayerItem ignores.
                txName.Text = string.Empty;
                txLevel.Text = string.Empty;
                baseBtn.scriptWithMethodToInvoke = script;
                baseBtn.methodToInvoke = methodInfo;
                baseBtn.Data = null;
            }
        }
    }
    public List<PlayerItem> playerItemList;
    public List<UIButton> watchButtonList;
    public UIElemAvatarIcon winnerIcon;
    public SpriteText winnerLv;
    public SpriteText winnerName;

    public SpriteText topText;
    public UIButton topLeftBtn;
    public UIButton topRightBtn;

    public UIButton downLeftBtn;
    public UIButton downRightBtn;
    public SpriteText downText;
    public SpriteText midText;

    public GameObject baseObj;

    private Tournament CurrentTurn;
    private int CurrntLevelIndex;
    private int LevelGroupCount;
    private int status;//竞技场状态

    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }
        return true;
    }

    public override void Hide()
    {
        CurrentTurn = null;
        CurrntLevelIndex = 0;
        LevelGroupCount = 0;
        base.Hide();
    }

    public override bool Show()
    {
        if (!base.Show())
        {
            return false;
        }
        // When nothing is cached and the ended list is empty, this returns false after base.Show
        // has already run. Otherwise it queries the first ended tournament and returns true
        // without drawing.
        if (PlayerCache.Inst.TournamentDic.Count == 0)
        {
            if (PlayerCache.Inst.TournamentEndList.Count == 0)
            {
                return false;
            }
            QueryTournamentRequest request = new QueryTournamentRequest(PlayerCache.Inst.TournamentEndList[0]);
            request.QueryRegisterData = false;
            RequestMgr.Inst.Request(request);
        }
        else if (null == CurrentTurn)
        {
            // The first show picks the latest cached tournament. Later shows redraw CurrentTurn
            // until Hide clears it.
            ShowArenaResult(PlayerCache.Inst.GetLatestTournament(PlayerCache.Inst.TournamentDic));
        }
        else
        {
            ShowArenaResult(CurrentTurn);
        }
        return true;
    }

    public void ShowArenaResult(Tournament tournament)
    {
        // A tournament without a group list is skipped, and the previous view and state are kept.
        if (null == tournament.TournamentGroupList)
        {
            return;

        }
        //默认第0局
        CurrntLevelIndex = 0;
        CurrentTurn = tournament;
        LevelGroupCount = tournament.TournamentGroupList.Count;

        // An ID of 0 from PlayerCache means there is no neighbour, which is the same check the
        // turn handlers use before acting.
        topRightBtn.controlIsEnabled = (PlayerCache.Inst.GetTournamentIDLargherThanID(CurrentTurn.TournamentID) != 0);
        topLeftBtn.controlIsEnabled = (PlayerCache.Inst.GetTournamentIDSmallerThanID(CurrentTurn.TournamentID) != 0);

        //比赛第几轮
        topText.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Turn_Tilte"), tournament.TournamentID);

        ShowGroupResult(CurrntLevelIndex, CurrentTurn.TournamentGroupList);
    }

    //显示每组的比赛结果
    private void ShowGroupResult(int idx, List<TournamentGroup> tournamentGroupList)
    {
        // Example with LevelGroupCount 3: idx 2 enables left and disables right, and idx 0 does
        // the reverse.
        TournamentGroup group = tournamentGroupList[idx];
        //缓存组编号
        CurrntLevelIndex = idx;
        //设置左右按钮是否可相应
        downLeftBtn.controlIsEnabled = CurrntLevelIndex > 0;
        downRightBtn.controlIsEnabled = CurrntLevelIndex < LevelGroupCount - 1;
        //显示组信息
        downText.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Result_Group"), group.LevelID);
        //winnerNodeID 结点号则获得优胜者的结点
        TournamentNode winnerNode = GetTournamentNodeByID(group.RootNodeID, group.TournamentNodeList);
        winnerIcon.SetData(winnerNode.MiniSocialUnit);
        winnerName.Text = PlayerCache.GetPlayerName(winnerNode.MiniSocialUnit);
        winnerLv.Text = winnerNode.MiniSocialUnit.Level.ToString();

        //信息进行反序显示
        for (int i = 0; i < playerItemList.Count; ++i)
        {
            // Player slots read the nodes from the end: with 7 nodes and 4 slots, slots 0–3 get
            // nodes 6, 5, 4, 3. The replay buttons that follow read from the front: 3 buttons get
            // the CombatGuid of nodes 2, 1, 0.
            playerItemList[i].SetData(group.TournamentNodeList[group.TournamentNodeList.Count - 1 - i].MiniSocialUnit, this, "OnClickPlayerItem");
        }

        //观看战斗回放
        for (int i = 0; i < watchButtonList.Count; ++i)
        {
            //显示回放按钮
            watchButtonList[i].Data = group.TournamentNodeList[watchButtonList.Count - 1 - i].CombatGuid;
        }
    }

    //查找优胜者节点
    private TournamentNode GetTournamentNodeByID(int nodeID, List<TournamentNode> nodeList)
    {
        foreach (TournamentNode node in nodeList)
        {
            if (nodeID == node.NodeID)
            {
                return node;
            }
        }
        return null;
    }

    //点击玩家显示玩家信息
    private void OnClickPlayerItem(UIButton btn)
    {
        Debug.Log("OnClickPlayerItem");
        if (null == btn.Data)
        {
            return;
        }
        MiniSocialUnit miniSocialUnit = (MiniSocialUnit)btn.Data;
        // Only a non-null slot sends the profile query; the fixed 11 is passed along unexplained.
        RequestMgr.Inst.Request(new QueryPlayerDataRequest(miniSocialUnit.GameAccountID, 11, UIDlgPlayerProfile.Mode.PlayerInfo));
    }

    // 查看对局
    private void OnClickWatch(UIButton btn)
    {
        Debug.Log("OnClickWatch");
        if (null == btn.Data)
        {
            return;
        }
        // Before the combat record is requested, this panel is set as the default main-menu panel.
        Guid guid = (Guid)btn.Data;
        //强制转回选人界面
        PlayerCache.Inst.GameContext.SetDefaultMainMenuPanel(_UIType.UIPnlArenaPageResult);
        //获取战斗
        RequestMgr.Inst.Request(new QueryCombatRecordRequest(guid));
    }

    //左右都是对比赛按钮进行左右点击
    private void OnClickTurnRightBtn(UIButton btn)
    {
        //如果非法则退出
        if (null == CurrentTurn)
        {
            return;
        }
        //获琛测试点击id
        int tournamentID = PlayerCache.Inst.GetTournamentIDLargherThanID(CurrentTurn.TournamentID);
        if (tournamentID == 0)
        {
            return;
        }
        //如果添加再次显示添加 否则 联网获取
        if (PlayerCache.Inst.TournamentDic.ContainsKey(tournamentID))
        {

            // A cached tournament is drawn at once. Otherwise a query is sent and this handler
            // draws nothing.
            ShowArenaResult(PlayerCache.Inst.TournamentDic[tournamentID]);
        }
        else
        {
            QueryTournamentRequest request = new QueryTournamentRequest(tournamentID);
            request.QueryRegisterData = false;
            RequestMgr.Inst.Request(request);
        }

        Debug.Log("OnClickTurnRightBtn");
    }

    private void OnClickTurnLeftBtn(UIButton btn)
    {
        Debug.Log("OnClickTurnLeftBtn");
        //如果非法则退出
        if (null == CurrentTurn)
        {
            return;
        }
        //获琛测试点击id
        int tournamentID = PlayerCache.Inst.GetTournamentIDSmallerThanID(CurrentTurn.TournamentID);
        if (tournamentID == 0)
        {
            return;
        }
        //如果添加再次显示添加
        if (PlayerCache.Inst.TournamentDic.ContainsKey(tournamentID))
        {

            ShowArenaResult(PlayerCache.Inst.TournamentDic[tournamentID]);
        }
        else//否则 联网获取
        {
            QueryTournamentRequest request = new QueryTournamentRequest(tournamentID);
            request.QueryRegisterData = false;
            RequestMgr.Inst.Request(request);
        }
    }

    //比赛组的左右点击
    private void OnClickGroupRightBtn(UIButton btn)
    {
        Debug.Log("OnClickGroupRightBtn");
        // Stops at the last group so that ShowGroupResult never receives an index past the end.
        if (CurrntLevelIndex == LevelGroupCount - 1)
        {
            return;
        }
        //显示数据
        ShowGroupResult(CurrntLevelIndex + 1, CurrentTurn.TournamentGroupList);
    }

    private void OnClickGroupLeftBtn(UIButton btn)
    {
        Debug.Log("OnClickGroupLeftBtn");
        if (CurrntLevelIndex == 0)
        {
            return;
        }
        //显示数据
        ShowGroupResult(CurrntLevelIndex - 1, CurrentTurn.TournamentGroupList);
    }
}
