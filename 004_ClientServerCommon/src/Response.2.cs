/// <summary>
/// Holds four response types. GenericResponse adds nothing to Response, and CreateAccountResponse
/// sends success or its error message to the normal login module. QueryMyDataResponse records the
/// account and display names, passes the player data to the query module and sorts guild members.
/// QueryInitDataResponse copies the initial game data into the player cache and into the quest,
/// tutorial and stats modules, then tells the query module the request has finished.
/// </summary>
public class GenericResponse : Response
{
	public GenericResponse(int pRqstID)
		: base(pRqstID)
	{
	}

	public GenericResponse(int pRqstID, string err)
		: base(pRqstID, err)
	{
	}
}

public class CreateAccountResponse : Response
{
	public CreateAccountResponse(int pRqstID)
		: base(pRqstID)
	{
	}

	public CreateAccountResponse(int pRqstID, string err)
		: base(pRqstID, err)
	{
	}

	public override string ToString()
	{
		// Formatting with a lone {0} yields exactly the base string.
		return string.Format("{0}", base.ToString());
	}

	public override bool Execute(Request request)
	{
		if (!base.Execute(request))
		{
			return false;
		}
		GameMain.Inst.GetSysModule<SysLogin_Normal>().OnCreateAccountSuccess();
		return true;
	}

	protected override void PrcErr(string pErrMsg)
	{
		GameMain.Inst.GetSysModule<SysLogin_Normal>().OnCreateAccountFalied(pErrMsg);
	}
}

public class QueryMyDataResponse : Response
{
	private WeldaNix.ClientClass.PlayerData plyDt;

	public QueryMyDataResponse(int pRqstID, string acc, string thirdPartyName, WeldaNix.ClientClass.PlayerData pPlyDt)
		: base(pRqstID)
	{
		// The names are written to the cache when the response is constructed, before Execute or
		// PrcErr runs, and only by the success constructor.
		PlayerCache.Inst.MyAccountName = acc;
		PlayerCache.Inst.MyDisplayName = thirdPartyName;
		plyDt = pPlyDt;
	}

	public QueryMyDataResponse(int pRqstID, string err)
		: base(pRqstID, err)
	{
	}

	public override bool Execute(Request request)
	{
		if (!base.Execute(request))
		{
			return false;
		}
		GameMain.Inst.GetSysModule<SysQueryData>().OnQueryPlayerDataSuccess(plyDt);
		// Runs after OnQueryPlayerDataSuccess, so the sort applies to the guild data that call
		// leaves in the cache; the checks skip it when there is no player, avatar data or guild.
		if (PlayerCache.Inst.MyPlayer != null && PlayerCache.Inst.MyPlayer.AvatarData != null && PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild != null)
		{
			PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members.Sort(PlayerCache.Inst.UnionMemberSortByAuthority);
		}
		return true;
	}

	protected override void PrcErr(string pErrMsg)
	{
		GameMain.Inst.GetSysModule<SysQueryData>().OnQueryPlayerDataFailed(pErrMsg);
	}
}

public class QueryInitDataResponse : Response
{
	private WeldaNix.ClientClass.InitData initData;

	public QueryInitDataResponse(int pRqstID, WeldaNix.ClientClass.InitData initData)
		: base(pRqstID)
	{
		this.initData = initData;
	}

	public QueryInitDataResponse(int pRqstID, string err)
		: base(pRqstID, err)
	{
	}

	public override bool Execute(Request request)
	{
		if (!base.Execute(request))
		{
			return false;
		}
		PlayerCache.Inst.FollowerList = initData.FollowerWorkInfos;
		PlayerCache.Inst.CombatMessageList = initData.CombatMessages;
		PlayerCache.Inst.ChatMessageDict = initData.ChatMessageDict;
		PlayerCache.Inst.WorldChatTimes = initData.WorldChatRemainingFreeTimes;
		PlayerCache.Inst.SelfWorldChatTimes = initData.WorldChatRemainingPaidTimes;
		SysQuest sysModule = GameMain.Inst.GetSysModule<SysQuest>();
		sysModule.SetFinishedGoalQuestList(initData.FinishedStoryQuests);
		// Reads MyPlayer.AvatarData.DailyTaskStep, so the player's own data must already be in the
		// cache when this executes.
		sysModule.SetActiveGoalQuestList(initData.StoryQuests, PlayerCache.Inst.MyPlayer.AvatarData.DailyTaskStep);
		sysModule.SetActiveJobQuestList(initData.JobQuests);
		GameMain.Inst.GetSysModule<SysTutorial>().SetQuestList(initData.HelpQuests, initData.FinishedHelpQuests);
		PlayerCache.Inst.AnnouncementList = initData.Announcements;
		// An AnnouncementsPopupTimes of 1 queues the billboard to show, 2 only turns on the
		// announcement tip, and any other value does neither.
		if (initData.AnnouncementsPopupTimes == 1)
		{
			SysUIEnv sysModule2 = GameMain.Inst.GetSysModule<SysUIEnv>();
			sysModule2.AddShowEvent(new ShowBillboardUIEvent(null));
		}
		PlayerCache.Inst.ShowAnnouncementTip = (initData.AnnouncementsPopupTimes == 2);
		PlayerCache.Inst.DungeonList = initData.DungeonList;
		PlayerCache.Inst.DungeonMasterList = initData.DungeonMasterList;
		PlayerCache.Inst.UnionMsgList = initData.GuildMessage;
		PlayerCache.Inst.PrivateStatuesList = initData.StatusMessage;
		PlayerCache.Inst.ApplicantList = initData.GuildEvent;
		// With a guild whose BossID is nonzero, the boss text comes from the cached message of
		// type 8; otherwise the configured go-to-boss string is used.
		if (PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild != null && PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.BossID != 0)
		{
			PlayerCache.Inst.CombatWithBossString = PlayerCache.Inst.GetMessageByType(8);
		}
		else
		{
			PlayerCache.Inst.CombatWithBossString = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Text_GoToFightWithBoss");
		}
		PlayerCache.Inst.AppDownloadUrl = initData.DownloadURL;
		GameMain.Inst.GetSysModule<SysStats>().InitializeStatsData(initData.AvatarStatisticses);
		PlayerCache.Inst.WeaponCategoryList = initData.WeaponCategories;
		// Reports success to the query module with this request's ID; the tournament fields below
		// are assigned only after that call returns.
		GameMain.Inst.GetSysModule<SysQueryData>().OnQueryOtherData(ReuqestID, false, string.Empty);
		PlayerCache.Inst.CurrenTournamentID = initData.CurrentTournamentID;
		PlayerCache.Inst.TournamentStartTime = initData.TournamentStartTime;
		PlayerCache.Inst.TournamentEndTime = initData.TournamentEndTime;
		PlayerCache.Inst.TournamentEndList = initData.TournamentIDList;
		return true;
	}

	protected override void PrcErr(string pErrMsg)
	{
		// Failures are reported through the same call, with the error flag true and the message.
		GameMain.Inst.GetSysModule<SysQueryData>().OnQueryOtherData(ReuqestID, true, pErrMsg);
	}
}
