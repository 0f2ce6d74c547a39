/*
 * Client-side handlers for server replies about passwords, profile, referrer codes, rankings,
 * friends, combat and chat messages, and skills. Each class has a success constructor that keeps
 * the payload in fields and an error constructor that logs the message. Execute returns false when
 * base.Execute does; otherwise it writes the payload into the PlayerCache singleton and notifies
 * UI modules, the quest system or SysQueryData through GameMain. Overridden PrcErr methods pick
 * the failure path: some report to SysQueryData or a dialog, some call base.PrcErr and add a step,
 * and one is left empty.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using WeldaNix.ClientClass;
using ClientServerCommon;
using static ClientServerCommon.QuestSystem;

public class UpdatePasswordResponse : Response
{
    public UpdatePasswordResponse(int pRqstID)
        : base(pRqstID)
    {
    }

    public UpdatePasswordResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }
    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }
        // Counts the password change toward SetPassword quest goals for the local avatar, then
        // tells the password dialog it succeeded.
        QuestEvent questEvent = new QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, QuestConfig._QuestFinishType.SetPassword);
        GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(questEvent);
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgChgPassWord>().ChangPWSuccess();
        return true;
    }
    protected override void PrcErr(string pErrMsg)
    {
        // Errors go to the password dialog for display instead of through base.PrcErr.
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgChgPassWord>().CodeChangeErrReport(pErrMsg);
    }
}

public class SetEmailResponse : Response
{
    public SetEmailResponse(int pRqstID)
        : base(pRqstID)
    {
    }

    public SetEmailResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }
        // Only the profile dialog is notified; no cached data changes here.
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgProfile>().OnSetEmailResponse();
        return true;
    }
}

public class UpdateNameResponse : Response
{
    public UpdateNameResponse(int pRqstID)
        : base(pRqstID)
    {
    }

    public UpdateNameResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgProfile>().OnUpdateNameResponse();
        return true;
    }
}

public class RefreshWeaponSkillResponse : Response
{
    public RefreshWeaponSkillResponse(int pRqstID)
        : base(pRqstID)
    {
    }

    public RefreshWeaponSkillResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }

        return true;
    }
}

public class SaveWeaponSkillResponse : Response
{
    public SaveWeaponSkillResponse(int pRqstID)
        : base(pRqstID)
    {
    }

    public SaveWeaponSkillResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }
        return true;
    }
}

public class SetReferrerCodeResponse : Response
{
    private Friend myFriend;

    public SetReferrerCodeResponse(int pRqstID, Friend friend)
        : base(pRqstID)
    {
        this.myFriend = friend;
    }

    public SetReferrerCodeResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }
        // A successful referrer code counts toward AddFriendByReferrerCode quest goals, then the
        // returned friend is shown in the profile dialog.
        QuestEvent questEvent = new QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, QuestConfig._QuestFinishType.AddFriendByReferrerCode);
        GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(questEvent);
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgProfile>().ShowFriendCode(myFriend);
        return true;
    }
}

public class QueryRankListResponse : Response
{
    private List<RankUnit> rankList;
    /// <summary>
    /// Selects which PlayerCache ranking list receives rankList; the mapping is in Execute.
    /// </summary>
    private int type;

    public QueryRankListResponse(int pRqstID, int type, List<RankUnit> rankList)
        : base(pRqstID)
    {
        this.rankList = rankList;
        this.type = type;
    }

    public QueryRankListResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }
        // Mapping: 0 win count, 1 power, 2 PVE, 3 arena, 4 union. For example, type 3 replaces
        // WorldwideArenaRankList. A type outside 0 to 4 stores nothing, yet the type is still
        // logged and the list is still handed to the rank panel below.
        if (this.type == 1)
        {
            PlayerCache.Inst.WorldwidePowerRankList = this.rankList;
        }
        else if (this.type == 0)
        {
            PlayerCache.Inst.WorldwideWinCountRankList = this.rankList;
        }
        else if (this.type == 2)
        {
            PlayerCache.Inst.WorldwidePVERankList = this.rankList;
        }
        else if (this.type == 4)
        {
            PlayerCache.Inst.UnionRankList = this.rankList;
        }
        else if (this.type == 3)
        {
            PlayerCache.Inst.WorldwideArenaRankList = this.rankList;
        }
        Debug.Log("rankType  " + this.type);

        // The panel receives the list directly, so what it shows does not depend on which cache
        // slot was filled.
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlRank>().OnQueryLinkListResponse(rankList);
        return true;
    }
}

public class QueryFriendListResponse : Response
{
    private List<Friend> friendList;
    private List<Friend> pendingFriendList;

    public QueryFriendListResponse(int pRqstID, List<Friend> friendList,List<Friend>pendingFriendList)
        : base(pRqstID)
    {
        this.friendList = friendList;
        this.pendingFriendList = pendingFriendList;
    }

    public QueryFriendListResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log("Error!");
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }
        // Both cached lists are replaced outright, not merged.
        PlayerCache.Inst.FriendList = this.friendList;
        PlayerCache.Inst.PendingFriendList = this.pendingFriendList;

        SysQueryData queryDataModule = GameMain.Inst.GetSysModule<SysQueryData>();
        // The query module is null-checked here, so if it is missing the notification is skipped
        // while the cache is still updated.
        if (queryDataModule != null)
        {
            queryDataModule.OnQueryOtherData(this.ReuqestID, false, string.Empty);
        }
            return true;
    }

    protected override void PrcErr(string pErrMsg)
    {
        GameMain.Inst.GetSysModule<SysQueryData>().OnQueryOtherData(this.ReuqestID, true, pErrMsg);
    }
}

public class AddFriendResponse : Response
{
    private Friend friend;
    public AddFriendResponse(int pRqstID, Friend friend)
        : base(pRqstID)
    {
        this.friend = friend;
    }

    public AddFriendResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }
        // The cache is updated before any UI. The dialog text formats the friend's name from its
        // SocialUnit as the first argument, with the red and white color tags as the second and
        // third.
        PlayerCache.Inst.AddFriend(this.friend);
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkResponse, "Add_Friend_Title"),
            string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkResponse, "Add_Friend_Contents"),
            PlayerCache.GetPlayerName(this.friend.SocialUnit),
            UIUtility.GetTextColorTag(GameDefines.colorAddFriendRed), UIUtility.GetTextColorTag(GameDefines.colorWhite)));

        UIPnlFriends uiPnlFriends = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlFriends>();
        if (uiPnlFriends.IsShown)
        {
            // The friends and fans panels take a list, so each gets its own one-element list
            // holding the new friend, and only while that panel is shown.
            List<Friend> tempFriendList = new List<Friend>();
            tempFriendList.Add(this.friend);
            uiPnlFriends.OnAddFriendResponse(tempFriendList);
        }

		UIPnlFans uiPnlFans = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlFans>();
		if (uiPnlFans.IsShown)
		{
			List<Friend> tempFriendList = new List<Friend>();
			tempFriendList.Add(this.friend);
			uiPnlFans.OnAddFriendResponse(tempFriendList);
		}

        // Adding a friend counts as an AddRival quest event for the local avatar.
        QuestEvent questEvent = new QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, QuestConfig._QuestFinishType.AddRival);
        GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(questEvent);

        return true;
    }
}

public class RemoveFriendResponse : Response
{
    private int removeFriendID;
    public RemoveFriendResponse(int pRqstID, int friendID)
        : base(pRqstID)
    {
        this.removeFriendID = friendID;
    }

    public RemoveFriendResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }
        // The friend is removed from the cache by ID; the friends panel is refreshed only if it is
        // visible.
        PlayerCache.Inst.RemoveFriend(this.removeFriendID);

        UIPnlFriends uiPnlFriends = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlFriends>();
        if (uiPnlFriends.IsShown)
        {
            uiPnlFriends.OnRemoveFriendResponse(removeFriendID);
        }
        return true;
    }

}

public class UpdateFacebookInforResponse : Response
{
    public UpdateFacebookInforResponse(int pRqstID)
        : base(pRqstID)
    {
    }

    public UpdateFacebookInforResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    /// <summary>
    /// Success chains straight into an UpdateFacebookFriendsRequest built with both flags set to
    /// true.
    /// </summary>
    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }

        // Load Facebook friends list
        RequestMgr.Inst.Request(new UpdateFacebookFriendsRequest(true, true));

        return true;
    }

    protected override void PrcErr(string pErrMsg)
    {
        base.PrcErr(pErrMsg);

        // After the base error handling, the Facebook plugin session is logged out.
        FaceBookPlugin.Logout();
    }
}

public class UpdateFacebookFriendsResponse : Response
{
    private List<Friend> friendList;

    public UpdateFacebookFriendsResponse(int pRqstID, List<Friend> friendList)
        : base(pRqstID)
    {
        this.friendList = friendList;
    }

    public UpdateFacebookFriendsResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }

        // The originating request is cast with as to read its ShowResult flag, so Execute expects
        // it to be an UpdateFacebookFriendsRequest.
        UpdateFacebookFriendsRequest req = request as UpdateFacebookFriendsRequest;

        // Each returned friend is added to the cache one at a time.
        foreach (Friend fri in friendList)
        {
            PlayerCache.Inst.AddFriend(fri);
        }

        // Example: with ShowResult true and 3 friends returned, the dialog reads "Add 3 rival from
        // facebook."; an empty list shows no dialog.
        if (req.ShowResult && friendList.Count != 0)
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog("Success", string.Format("Add {0} rival from facebook.", friendList.Count));
        }

        UIPnlFriends uiPnlFriends = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlFriends>();
        // The friends panel gets the whole returned list, and only when the panel exists and is
        // shown.
        if (uiPnlFriends != null && uiPnlFriends.IsShown)
        {
            uiPnlFriends.OnAddFriendResponse(friendList);
        }

        return true;
    }

    /// <summary>
    /// Empty override: an error on this request runs neither a callback nor the base handling.
    /// </summary>
    protected override void PrcErr(string pErrMsg)
    {
    }
}
public class QueryCombatMessageListResponse : Response
{
    private List<CombatMessage> combatMessageList;

    public QueryCombatMessageListResponse(int pRqstID, List<CombatMessage> combatMessageList)
        : base(pRqstID)
    {
        this.combatMessageList = combatMessageList;
    }

    public QueryCombatMessageListResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }

        // Replaces the cached combat message list, then reports success to SysQueryData under this
        // request ID.
        PlayerCache.Inst.CombatMessageList = this.combatMessageList;
        GameMain.Inst.GetSysModule<SysQueryData>().OnQueryOtherData(this.ReuqestID, false, string.Empty);
        return true;
    }

    protected override void PrcErr(string pErrMsg)
    {
        GameMain.Inst.GetSysModule<SysQueryData>().OnQueryOtherData(this.ReuqestID, true, pErrMsg);
    }
}

public class AddCombatMessageResponse : Response
{
    private List<CombatMessage> combatMessageList;
    public AddCombatMessageResponse(int pRqstID, List<CombatMessage> combatMessageList)
        : base(pRqstID)
    {
        this.combatMessageList = combatMessageList;
    }

    public AddCombatMessageResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }
        // A null list is skipped; otherwise each message is appended to the cache in the order
        // received.
        if (this.combatMessageList != null)
        {
            foreach (CombatMessage combatMessage in this.combatMessageList)
            {
				PlayerCache.Inst.AddCombatMessage(combatMessage);
            }
        }
        return true;
    }
}

public class AddWorldChatMessageRsp : Response
{
    private List<ChatMessage> chatMessageList;
    public AddWorldChatMessageRsp(int pRqstID, List<ChatMessage> chatMessageList)
        : base(pRqstID)
    {
        this.chatMessageList = chatMessageList;
    }

    public AddWorldChatMessageRsp(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }
        if (this.chatMessageList != null)
        {
            // Each world chat message is cached and immediately pushed to the world message panel,
            // with no check on whether the panel is shown.
            foreach (ChatMessage chatMessage in this.chatMessageList)
            {
                PlayerCache.Inst.AddWorldChatMessage(chatMessage);
                GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlMessageWorld>().ShowNewMessage(chatMessage);
            }
        }
        return true;
    }
}

public class AddGuildChatMessageRsp : Response
{
    private List<ChatMessage> chatMessageList;
    public AddGuildChatMessageRsp(int pRqstID, List<ChatMessage> chatMessageList)
        : base(pRqstID)
    {
        this.chatMessageList = chatMessageList;
    }

    public AddGuildChatMessageRsp(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }
        if (this.chatMessageList != null)
        {
            // Same per-message flow as world chat, but into the guild cache and the guild message
            // panel.
            foreach (ChatMessage chatMessage in this.chatMessageList)
            {
                PlayerCache.Inst.AddGuildChatMessage(chatMessage);
                GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlMessageGuild>().ShowNewMessage(chatMessage);
            }
        }
        return true;
    }
}

public class AddSystemMessageResponse : Response
{
    private List<SystemMessage> sysMessageList;
    public AddSystemMessageResponse(int pRqstID, List<SystemMessage> sysMessageList)
        : base(pRqstID)
    {
        this.sysMessageList = sysMessageList;
    }

    public AddSystemMessageResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }
        // System messages replace the cached list rather than being appended one by one.
        PlayerCache.Inst.SystemMessageList = this.sysMessageList;
        return true;
    }
}

/// <summary>
/// Without an Execute override, handling is whatever the Response base class does;
/// RemoveSkillResponse below is the same.
/// </summary>
public class AddSkillResponse : Response
{
    public AddSkillResponse(int pRqstID)
        : base(pRqstID)
    {
    }

    public AddSkillResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }
}

public class RemoveSkillResponse : Response
{
    public RemoveSkillResponse(int pRqstID)
        : base(pRqstID)
    {
    }

    public RemoveSkillResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }
}

public class UpgradeSkillResponse : Response
{
    private int skillID;
    private int skillLevel;
    public UpgradeSkillResponse(int pRqstID, int skillID, int skillLevel)
        : base(pRqstID)
    {
        this.skillID = skillID;
        this.skillLevel = skillLevel;
    }

    public UpgradeSkillResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }
        // The comparison must run before mySkill.Level is overwritten. With level 2 cached and 3
        // received, the effect is shown with true; receiving 3 again gives false. Assigning first
        // would make skillLevel greater than itself, which is never true.
        Skill mySkill = PlayerCache.Inst.MyPlayer.AvatarData.GetSkillByID(skillID);
        if (skillLevel > mySkill.Level)
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgSkillInfor>().ShowUpgradeSkillEffect(true);
        }
        else
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgSkillInfor>().ShowUpgradeSkillEffect(false);
        }
        mySkill.Level = skillLevel;
        // The skill dialog is notified only after the cached level holds the new value.
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgSkillInfor>().OnUpgradeSkillResult();
        return true;
    }
}
