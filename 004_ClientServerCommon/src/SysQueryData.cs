/*
 * Runs the query stage of startup. Run starts the LoadingStep coroutine, which shows the loading
 * module and sends the player-data request. OnQueryPlayerDataSuccess then takes one of two paths:
 * with no player it moves to avatar creation, otherwise it fills the player cache and quest
 * module, sends three follow-up requests and switches to the main menu. The IDs of accepted
 * follow-up requests go into a list that OnQueryOtherData empties, and IsQueryOtherDataFinished
 * reports when it is empty. Any failure shows a retry dialog that returns to the connect-server
 * state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;

public class SysQueryData : SysModule
{
    /// <summary>
    /// IDs of follow-up requests that still await a successful answer. Only IDs the request manager
    /// accepted are added, so a rejected request never holds up completion.
    /// </summary>
    private List<int> otherDataRequestList = new List<int>();

    #region SysModule Line

    public SysQueryData()
    {
    }

    public override bool Initialize()
    {
        return true;
    }

    public override void Dispose()
    {
    }

    public override void Run(System.Object userData)
    {
        // The coroutine is started by name, so this string must match the LoadingStep method name;
        // the compiler does not check it.
        StartCoroutine("LoadingStep");
    }

    public override void OnUpdate()
    {           
    }

    public override void OnGUIUpdate()
    {
    }

    #endregion SysModule Line

    #region Public API

    public void OnQueryPlayerDataSuccess(PlayerData plyDt)
    {
        // A null result leads to the avatar-creation state instead of the menu.
        if (null != plyDt)
        {
            PlayerCache.Inst.LoginTimeSinceStartup = (int)(TimeEx.realtimeSinceStartup * 1000);
            // Sets the recovery start back in time so that the time already elapsed equals
            // generate time minus remaining time. With now at 10000, generate at 300 and remaining
            // at 100, the start is 9800, so 200 already count as elapsed. The config and remaining
            // times are subtracted from a millisecond clock value, so they are treated as
            // milliseconds too.
            plyDt.AvatarData.BattlePointRecoverStartTime =
                (long)(TimeEx.realtimeSinceStartup * 1000)
                - (ConfigDatabase.gameConstantsConfig.BattlePointGenerateTime
                    - plyDt.AvatarData.BattlePointRecoverRemainingTime);
            plyDt.AvatarData.QuestPointRecoverStartTime =
                (long)(TimeEx.realtimeSinceStartup * 1000)
                - (ConfigDatabase.gameConstantsConfig.QuestPointGenerateTime
                    - plyDt.AvatarData.QuestPointRecoverRemainingTime);
            PlayerCache.Inst.MyAccountId = plyDt.AccountID;
            PlayerCache.Inst.MyAvatarId = plyDt.AvatarData.AvatarID;
            PlayerCache.Inst.AddPlayer(plyDt);
            // The quest module receives the account ID as its player ID. AddLocalPlayer ignores
            // the call if a player is already registered.
            GameMain.Inst.GetSysModule<SysQuest>().AddLocalPlayer(plyDt.AccountID, plyDt.AvatarData.AvatarAttrib.Level);
            // Clearing first drops IDs left over from an earlier query, so the completion check
            // starts fresh.
            otherDataRequestList.Clear();
            List<Request> requestList = new List<Request>();
            requestList.Add(new QueryFriendListRequest());
            requestList.Add(new QueryInitDataRequest());
            requestList.Add(new QueryGoodsListRequest());

            foreach (Request req in requestList)
            {
                if (RequestMgr.Inst.Request(req))
                {
                    otherDataRequestList.Add(req.ID);
                }
            }
            // The menu state is entered at once, without waiting for the follow-up requests;
            // IsQueryOtherDataFinished is how their progress is read.
            GameMain.Inst.ChangeState(GameState.MN_MENU, null);
        }
        else
        {
            GameMain.Inst.ChangeState(GameState.CRT_AVT, null);
        }

    }

    public void OnQueryPlayerDataFailed(string msg)
    {
        PrcErr(msg);
    }    

    public void OnQueryOtherData(int requestID, bool isErr, string msg)
    {
        if (isErr)
        {
            // On error the ID stays in the list, so IsQueryOtherDataFinished stays false until a
            // later query clears the list.
            PrcErr(msg);
            return;
        }

        // Removing an ID that is not in the list does nothing.
        otherDataRequestList.Remove(requestID);
    }

    public bool IsQueryOtherDataFinished
    {
        get
        {
            // Also true before any query has run, or when no follow-up request was accepted.
            return otherDataRequestList.Count == 0;
        }
    }
    #endregion Public API

    #region Error

    private void PrcErr(string msg)
    {
        UIDlgMessage.ShowData showData = new UIDlgMessage.ShowData();
        showData.title = ConfigDatabase.stringsConfig.GetString(GameDefines.strClientErr, "Error_title_error");
        showData.message = msg;
        showData.OKText = ConfigDatabase.stringsConfig.GetString(GameDefines.strClientErr, "Error_OKText_retry");
        showData.OKCallback = new UIDlgMessage.ShowData.Calback(ErrBoxCb);
        // With the close button hidden, OK (retry) is the only way out of the dialog.
        showData.swClsBtn = false;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(showData);
    }

    private void ErrBoxCb(System.Object data)
    {
        // Retrying returns to the connect-server state, passing true as that state's user data.
        GameMain.Inst.ChangeState(GameState.CNCT_SRV, true);
    }

    #endregion Error

    #region LoadingStep

    IEnumerator LoadingStep()
    {
        SysLoading sysLoading = GameMain.Inst.AddSysModule<SysLoading>(false);
        sysLoading.Load(null);
        sysLoading.SetLoadingStep(0.2f);
        sysLoading.SetLoadingText(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeSysLoadingAndLogin, "SysLoading_Text_Query"));

        RequestMgr.Inst.Request(new QueryMyDataRequest());

        // The coroutine ends after this single yield and does not wait for the request's answer.
        yield return null;
    }

    #endregion LoadingStep
}
