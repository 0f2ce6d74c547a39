/*
 * Plays back a recorded combat result as an animated battle. Run unpacks the result and flags,
 * stops any earlier playback, can save the result to a local file, and starts the LoadingStep
 * coroutine. That coroutine fills the versus panel, queues scene, music, avatar, facade and effect
 * downloads, waits for them, then creates and places the roles. OnLoadingFinished switches to the
 * prelude, and OnUpdate then walks rounds, turns and action records through NextActRcd, NextTrnRcd
 * and NextRndRcd, starting each record only once the roles of the previous one are idle.
 * PlayActRcd either applies a record's events at once or queues them on animation keyframes, which
 * come back through ActRcdEventCallback into PrcEvnRcd. When the records run out, the finale shows
 * the results and the state becomes END, while InputCb lets the player pan the camera sideways
 * within a limit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;
using UnityEngine;
using ProtoBuf;

public class SysBtPlayer : SysModule
{
	#region Constants
	/// <summary>
	/// Each flag is a separate bit of the static logFlag, so the properties below can set or clear
	/// one flag without touching the others.
	/// </summary>
	private class LOG
	{
		public const int ACT_RCD			= 0x00000002;		// Action record
		public const int STEP				= 0x00000004;		// Record step
		public const int EVN				= 0x00000008;		// Event
		public const int RSL				= 0x00000010;		// Result
		public const int SAVE_BT			= 0x00000020;		// Save battle
	}

	/// <summary>
	/// Values held in state; IsPlaying counts PLAYING, PLY_PRELUDE and PLY_FINALE as playing, and
	/// PAUSED as not playing.
	/// </summary>
	private class STATE
	{
		public const int LOADING			= 1;		// Loading instances
		public const int PLAYING			= 2;		// Playing
		public const int PLY_PRELUDE		= 3;		// Playing the prelude
		public const int PLY_FINALE			= 4;		// Playing the finale
		public const int END				= 5;		// Play ended
		public const int STOPPED			= 6;		// Stopped
		public const int PAUSED				= 7;		// Paused
	}
	#endregion

	#region Member variables
	/// <summary>
	/// Filled from the fourth element of Run's argument and handed to the battle summary for each
	/// enemy result.
	/// </summary>
	private List<MasterFollowerUnit> followerList = new List<MasterFollowerUnit>();
	/// <summary>
	/// Set by CmbRslDLPrc when the downloader finishes; LoadingStep waits on it before it creates
	/// roles.
	/// </summary>
	private bool loadingResourceFinished = false;

	/// <summary>
	/// Static, so the log options are shared by every instance; 0 means all logging is off.
	/// </summary>
	private static int	logFlag		= 0;			// Options
	/// <summary>
	/// Starts as STOPPED, so OnUpdate and InputCb do nothing before Run.
	/// </summary>
	private int	state				= STATE.STOPPED;	// Current state

	private bool isRecord			= false;			// 是否是回放
	private bool isFightWithGuildMonster = false;		// 是否是公会副本打小怪

	private List<BattleRole> rolesList = new List<BattleRole>();		// Battle roles
	/// <summary>
	/// Keyed by AvatarID. OnUpdate drops idle roles from it and starts the next action record only
	/// when it is empty, so it holds the roles that are still blocking playback.
	/// </summary>
	private Dictionary<int, BattleRole> actRcdRoles = new Dictionary<int, BattleRole>();// 当前的动作记录涉及的角色（施动者）

	/// <summary>
	/// Positions of the left and right marker objects, read in InitRoles; they serve as footholds
	/// and facing targets.
	/// </summary>
	private Vector3 mkLPs;
	private Vector3 mkRPs;

	/// <summary>
	/// Passed to the battle summary; Stop resets it to Guid.Empty.
	/// </summary>
	private Guid cmbGuid;
	public CombatResult cmbResult;				// Whole record

	/// <summary>
	/// The indices start at -1 because the Next methods increment before reading, so the first
	/// record read is index 0.
	/// </summary>
	private int rndRcdIndex				= -1;	// Current round record index
	private int trnRcdIndex				= -1;	// Current tern record index
	private int actRcdIndex				= -1;	// Current action record index
	/// <summary>
	/// A null here makes the matching Next method fetch the next record; a Next method leaves it
	/// null once its records are exhausted.
	/// </summary>
	private RoundRecord curRndRcd		= null;	// Current round record
	private TurnRecord curTrnRcd		= null;	// Current tern record
	private ActionRecord curActRcd		= null;	// Current action record

	private SysCamera sysCam			= null;
	/// <summary>
	/// Captured the first time InputCb runs with sysCam unset; panning is limited to 3 units either
	/// side of its x.
	/// </summary>
	private Vector3 camInitPos			= Vector3.zero;
	/// <summary>
	/// Becomes true once a drag moves more horizontally than vertically, and is cleared when the
	/// pointer is released.
	/// </summary>
	private bool camPan					= false;
	private float camPanTmp				= 0f;
	/// <summary>
	/// The first touchpad pointer pressed; only this pointer can pan, while mouse input does not
	/// use it.
	/// </summary>
	private TouchPoint ptFirst			= null;

	/// <summary>
	/// If this is not empty when loading finishes, it is played looping and then cleared, so it
	/// plays once per assignment.
	/// </summary>
	public string bgMsc					= string.Empty;

	/// <summary>
	/// Sum of gold counts reported by PickObjectCb; credited to the player in GetPickedItem.
	/// </summary>
	private int pickedGolds				= 0;
	/// <summary>
	/// Lists handed out one per call of GetDamageGolds, in order, using curGoldsIdx. Stays null in
	/// replays, because InitBattle fills it only when not replaying.
	/// </summary>
	private List<List<int>> droppedGolds;
	private int curGoldsIdx				= 0;

	/// <summary>
	/// Skill stone counterparts of the gold fields above, handed out by GetDamageSkillStone.
	/// </summary>
	private int pickedSkillStones		= 0;
	private List<List<int>> droppedSkillStones;
	private int curSkillStoneIdx		= 0;

	/// <summary>
	/// Once set, NextActRcd yields no more records, so OnUpdate moves on to the finale after the
	/// current roles become idle.
	/// </summary>
	private bool skipped				= false;

	/// <summary>
	/// Filled during loading; OnLoadingFinished unloads the panel and sets this to null.
	/// </summary>
	private UIPnlVS uiVSPnl;
	#endregion

	#region Utilities
	public static bool LogActRcd
	{
		get { return ((LOG.ACT_RCD & logFlag) != 0); }
		// Example: with logFlag 0xA, setting false clears bit 0x2 and leaves 0x8; setting true
		// again gives 0xA.
		set { logFlag = value? logFlag|LOG.ACT_RCD : logFlag&~LOG.ACT_RCD; }
	}

	public static bool LogStep
	{
		get { return ((LOG.STEP & logFlag) != 0); }
		set { logFlag = value? logFlag|LOG.STEP : logFlag&~LOG.STEP; }
	}

	public static bool LogEvent
	{
		get { return ((LOG.EVN & logFlag) != 0); }
		set { logFlag = value? logFlag|LOG.EVN : logFlag&~LOG.EVN; }
	}

	public static bool LogResult
	{
		get { return ((LOG.RSL & logFlag) != 0); }
		set { logFlag = value? logFlag|LOG.RSL : logFlag&~LOG.RSL; }
	}

	public static bool SaveBattle
	{
		get { return ((LOG.SAVE_BT & logFlag) != 0); }
		set { logFlag = value ? logFlag | LOG.SAVE_BT : logFlag & ~LOG.SAVE_BT; }
	}

	public bool IsLoading()
	{
		return (STATE.LOADING == state);
	}

	public bool IsStopped()
	{
		return (STATE.STOPPED == state);
	}

	public bool IsEnd()
	{
		return( STATE.END == state );
	}

	public bool IsPaused()
	{
		return (STATE.PAUSED == state);
	}

	/// <summary>
	/// A paused player is not playing, so OnUpdate still updates the roles but does not advance
	/// records or states.
	/// </summary>
	public bool IsPlaying()
	{
		return (STATE.PLAYING == state || STATE.PLY_PRELUDE == state || STATE.PLY_FINALE == state);
	}

	// 是否是战报回放
	public bool IsRecord()
	{
		return isRecord;
	}

	// 是否是公会副本小怪
	public bool IsFightWithGuildMonster()
	{
		return isFightWithGuildMonster;
	}
	#endregion

	#region Base class methods
	/// <summary>
	/// usd must be a List&lt;object&gt; holding the CombatResult, the replay flag, the Guid and the
	/// follower list, in that order; any other types throw on the casts. The guild monster flag is
	/// read from the game context, not from this list.
	/// </summary>
	public override void Run(System.Object usd)
	{
		// Releases the roles and resets the indices of any earlier playback before the new result
		// is read.
		Stop();

		List<object> cmbRlsAndIsRcd = (List<object>) usd;
		cmbResult = (CombatResult) cmbRlsAndIsRcd[0];
		isRecord = (bool) cmbRlsAndIsRcd[1];
		isFightWithGuildMonster = PlayerCache.Inst.GameContext.CurrentCombatType == _CombatType.COMBAT_WITH_GUILD_MONSTER;
		cmbGuid = (Guid) cmbRlsAndIsRcd[2];
		this.followerList = (List<MasterFollowerUnit>) cmbRlsAndIsRcd[3];

		// Runs after cmbResult is assigned, because SaveBattleToLocal serializes it.
		if( SaveBattle )	SaveBattleToLocal();

		// The coroutine is started by its name, so renaming LoadingStep needs this string changed
		// too.
		StartCoroutine("LoadingStep");
	}

	public void Pause()
	{
		// Only the state changes; the record position is kept.
		state = STATE.PAUSED;
	}

	/// <summary>
	/// Releases every role and resets records, indices, drop counters and the skip flag, then sets
	/// STOPPED. followerList, isRecord, bgMsc and the input callback are left as they are.
	/// </summary>
	public void Stop()
	{
		foreach(BattleRole role in this.rolesList)
		{
			role.Release();
		}
		this.rolesList.Clear();

		cmbResult =				null;

		curRndRcd =				null;
		curTrnRcd =				null;
		curActRcd =				null;

		cmbGuid =				Guid.Empty;

		rndRcdIndex =			-1;
		trnRcdIndex =			-1;
		actRcdIndex =			-1;

		state =					STATE.STOPPED;

		actRcdRoles.Clear( );

		pickedGolds =			0;
		droppedGolds =			null;
		curGoldsIdx =			0;

		pickedSkillStones =		0;
		droppedSkillStones =	null;
		curSkillStoneIdx =		0;

		this.skipped =			false;
	}

	public override bool Initialize()
	{
		sysCam = null;

		// Registers InputCb here; Dispose removes it again.
		GameMain.Inst.GetSysModule<SysInput>().AddInputCb(InputCb);

		SysUIEnv sysUIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();

		uiVSPnl = sysUIEnv.GetUIModule<UIPnlVS>();

		return true;
	}

	/// <summary>
	/// Unregisters input, stops playback and resumes the time scale.
	/// </summary>
	public override void Dispose()
	{
		GameMain.Inst.GetSysModule<SysInput>().DelInputCb(InputCb);

		Stop();

		GameMain.Inst.GetSysModule<SysFx>().ResumeTimeScale();
	}

	// Drive states, acts...
	public override void OnUpdate()
	{
		// Only a stopped player is skipped. While loading, rolesList is empty until CreateRoles
		// runs, and after END the roles still get updated.
		if (IsStopped())	return;

		foreach(BattleRole role in this.rolesList)
		{
			role.Update();
		}

		if (IsPlaying())
		{
			// Check this action record
			if (STATE.PLY_PRELUDE == state)
			{
				if(LogActRcd)	LogMsg("Prelude starts.");

				// The prelude lasts one frame: it logs and switches straight to PLAYING.
				state = STATE.PLAYING;
			}
			else if (STATE.PLAYING == state)
			{
				// Ids are collected first and removed afterwards, because removing from the
				// dictionary while enumerating its Values would throw.
				List<int> idleRoles = new List<int>();

				foreach (BattleRole role in actRcdRoles.Values)
				{
					if (role.IsIdle())
					{
						idleRoles.Add(role.AvatarID);
					}
				}

				foreach(int id in idleRoles)
				{
					actRcdRoles.Remove(id);
				}

				// Example: a record for role 0 is played and role 0 is added to the set; frames
				// pass until role 0 is idle, it is removed, the count reaches 0, and the next
				// record is fetched.
				if (actRcdRoles.Count == 0)
				{
					// curActRcd may still be set from an earlier frame whose actor was busy; a new
					// record is fetched only when it is null.
					if (null == curActRcd)	NextActRcd();
					if (null == curActRcd)
					{
						state = STATE.PLY_FINALE;
					}
					else
					{
						if (LogActRcd)
						{
							LogMsg("Action record starts. srcIndex:" + curActRcd.SrcAvatarIndex +
								", dstIndex:" + curActRcd.TargetAvatarIndex + ", actID:" + curActRcd.ActionID.ToString("X") + ".");
						}

						BattleRole actRole = FindRoleByIndex(curActRcd.SrcAvatarIndex);
						if (null != actRole)
						{
							// If the actor of the new record is still busy, it is added to the
							// waiting set and curActRcd is kept, so the same record is tried again
							// on a later frame.
							if (!actRole.IsIdle())
							{
								if (!actRcdRoles.ContainsKey(actRole.AvatarID))
								{
									actRcdRoles[actRole.AvatarID] = actRole;
								}
							}
							else
							{
								// Passing true adds the actor to actRcdRoles, so the next record
								// waits for this action to finish.
								PlayActRcd(curActRcd, true);

								curActRcd = null;
							}
						}
						else
						{
							// A record whose source index matches no role is dropped, and the next
							// record is fetched on a later frame.
							Debug.LogWarning("Wrong action record. srcIndex:" + curActRcd.SrcAvatarIndex +
								", dstIndex:" + curActRcd.TargetAvatarIndex + ", actID:" + curActRcd.ActionID.ToString("X") + ".");

							curActRcd = null;
						}
					}
				}
			}
			else if (STATE.PLY_FINALE == state)
			{
				if(LogActRcd)	LogMsg("Final starts.");

				// The finale block runs once, because state becomes END at its end.
				SysUIEnv sysUIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();

				sysUIEnv.GetUIModule<UIPnlBattleBottomRight>().Hide();

				for (int r = 0; r < cmbResult.GetResultCount(); r++)
				{
					CombatResult.Result rsl = cmbResult.GetResult(r);
					// The win or lose mark is shown only for the result whose player avatar
					// matches the local player's avatar.
					if( cmbResult.GetPlayerData(rsl.PlayerIndex).AvatarData.AvatarID == PlayerCache.Inst.MyPlayer.AvatarData.AvatarID )
					{
						sysUIEnv.GetUIModule<UITipBattleResult>().ShowMark(rsl.IsWinner);
					}
					
					if (false == IsRecord() && false == IsFightWithGuildMonster())
					{
						// Result 0 fills the summary with its own info and updates stats, unless
						// the avatar type of player data 1 is 3 or 4; every other result fills
						// enemy info.
						if (0 == r)
						{
							sysUIEnv.GetUIModule<UIDlgBattleSummary>().SetResInfo(cmbGuid, rsl, cmbResult);

							int playerType = cmbResult.PlayerDatas[1].AvatarData.AvatarType;
							if (playerType != 4 && playerType != 3)
							{
								updateCombatResultStatsData(rsl);
							}
						}
						else
						{
							sysUIEnv.GetUIModule<UIDlgBattleSummary>().SetEnemyInfo(cmbResult.GetResult(r),
                                cmbResult.GetPlayerData(r), followerList);
						}
					}

					// Each result's end action is played without blocking, after its summary data
					// is set.
					PlayResult(rsl);
				}

				// Normal battles show the summary after 3 seconds; replays and guild monster
				// fights only show the back button.
				if (false == IsRecord() && false == IsFightWithGuildMonster())
				{
					sysUIEnv.GetUIModule<UIDlgBattleSummary>().DelayShow(3.0f);
				}
				else
				{
					sysUIEnv.GetUIModule<UIPnlBattleBottomRight>().ShowWithBackButton();
				}

				state = STATE.END;
			}
		}
	}

	/// <summary>
	/// Each call adds one to CombatCount and one to either the win count or the lose count.
	/// </summary>
	private void updateCombatResultStatsData(CombatResult.Result resultData)
	{
		// recode fight times and win times
		SysStats sysStats = GameMain.Inst.GetSysModule<SysStats>();
		if (resultData.IsWinner)
		{
			sysStats.ChangeStatsValue(_StatsType.CombatWinCount, 1);
		}
		else
		{
			sysStats.ChangeStatsValue(_StatsType.CombatLoseCount, 1);
		}
		sysStats.ChangeStatsValue(_StatsType.CombatCount, 1);
	}

	// Update UIs.
	public override void OnGUIUpdate()
	{
	}
	#endregion

	#region SysBtPlayer methods
	public void SetSkip(bool skip)
	{
		skipped = skip;
	}

	// Set character actions
	public bool PlayActRcd(ActionRecord actRcd, bool blockRcd)
	{
		// Returns false only when no role matches the source index. When the action cannot be
		// animated, its events are applied at once and the result is still true.
		if (LogActRcd)
		{
			LogMsg("PlayActRcd srcIndex:" + actRcd.SrcAvatarIndex +
				", dstIndex:" + actRcd.TargetAvatarIndex + ", actID:" + actRcd.ActionID.ToString("X") + ".");
		}

		BattleRole actRole, trgRole;

		actRole = FindRoleByIndex(actRcd.SrcAvatarIndex);
		trgRole = FindRoleByIndex(actRcd.TargetAvatarIndex);

		if (null == actRole)	return false;

		// OnUpdate passes true so later records wait for this actor; PlayResult passes false.
		if (blockRcd)
		{
			if(!actRcdRoles.ContainsKey(actRole.AvatarID))
			{
				actRcdRoles[actRole.AvatarID] = actRole;
			}
		}

		ActionConfig actCfg = ConfigDatabase.actionConfig;
		// The action config supplies the event definitions that the recorded EventIndex values
		// point into.
		AvatarAction avtActCfg = actCfg.GetActionByID(actRcd.ActionID);

		bool	normalFail = false;

		// Buff actions and normal actions that fail to play share one path: every recorded event
		// is applied now, in record order, without animation timing.
		if (AvatarAction.IsBuffActionID(avtActCfg.ID))
		{
			// Buff. Events are processed directly.
			normalFail = true;

			if (LogActRcd)
			{
				LogMsg("PlayActRcd ActRole:" + actRole.AvatarID + ", DstRole:" + (null == trgRole? -1 : trgRole.AvatarID) + ", Buff action:" +
					actRcd.ActionID.ToString("X" ) + " EventNum:" + actRcd.GetRecordCount() + ".");
			}
		}
		else
		{
			if (!actRole.PlayAction(actRcd.ActionID))
			{
				normalFail = true;

				if (LogActRcd)
				{
					LogErrorMsg("PlayActRcd ActRole:" + actRole.AvatarID + ", DstRole:" + (null == trgRole? -1 : trgRole.AvatarID) +
					", Failed to play normal action:" + actRcd.ActionID.ToString("X" ) + ".");
				}
			}
		}

		if (normalFail)
		{
			// Process action event
			for (int r = 0; r < actRcd.GetRecordCount(); r++)
			{
				EventRecord evnRcd = actRcd.GetRecord(r);
				ActionEvent actEvn = avtActCfg.GetEvent(evnRcd.EventIndex);

				PrcEvnRcd(avtActCfg.ID, evnRcd, actEvn, actRole);
			}

			return true;
		}

		// Otherwise events are queued on the avatar's animation keyframes, and the callback gets
		// the queued list together with the action ID.
		actRole.Avt.SetAnimEventCb(ActRcdEventCallback);

		// For skill start event
		for (int e = 0; e < avtActCfg.GetEventCount(); e++)
		{
			ActionEvent avtActEvn = avtActCfg.GetEvent(e);

			// A record built from the config, not from the action record, and aimed at the
			// action's target. Its target entry carries event type 241, which has no case in
			// PrcEvnRcd, so it is processed as a base AIEvent.
			if (avtActEvn.EventType == 241)
			{
				EventRecord eventRecord = new EventRecord();

				eventRecord.EventIndex = e;

				EventTargetRecord evnTrgRcd = new EventTargetRecord();
				evnTrgRcd.EventType = avtActEvn.EventType;
				evnTrgRcd.TargetIndex = actRcd.TargetAvatarIndex;

				eventRecord.AddRecord(evnTrgRcd, false);

				// The order record, event, role must match the casts in ActRcdEventCallback.
				List<System.Object> usDt = new List<System.Object>();
				usDt.Add(eventRecord);
				usDt.Add(avtActEvn);
				usDt.Add(actRole);

				actRole.Avt.AddAnimEvent(avtActEvn.KeyFrameID, avtActEvn.IsLogicEvent(), usDt, avtActCfg.ID);
			}
		}
		// Add action event
		for (int e = 0; e < actRcd.GetRecordCount(); e++)
		{
			EventRecord evnRcd = actRcd.GetRecord(e);
			ActionEvent avtActEvn = avtActCfg.GetEvent(evnRcd.EventIndex);

			List<object> usDt = new List<object>();
			usDt.Add(evnRcd);
			usDt.Add(avtActEvn);
			usDt.Add(actRole);

			actRole.Avt.AddAnimEvent(avtActEvn.KeyFrameID, avtActEvn.IsLogicEvent(), usDt, avtActCfg.ID);
		}

		// Check target role
		if (null != trgRole)
		{
			// When there is a target, the two roles face each other and become each other's Target
			// before the action moves anyone.
			actRole.Forward = trgRole.Position - actRole.Position;
			trgRole.Forward = actRole.Position - trgRole.Position;

			actRole.Target = trgRole;
			trgRole.Target = actRole;
		}

		// Example: actor at (0,0,0) and target at (10,0,0) give a distance of 10 and a direction
		// of (1,0,0), so the actor moves at speed 18 to (7.3,0,0), stopping 2.7 units short.
		if (13 == avtActCfg.ActionType && null != trgRole)
		{
			Vector3 dst = trgRole.Position - actRole.Position;
			float magnitude = dst.magnitude;
			dst.Normalize();
			dst = actRole.Position + dst * (magnitude - 2.7f);
			actRole.MoveTo(dst, 18f);
		}
		else if (14 == avtActCfg.ActionType)
		{
			// Action type 14 sends the actor back to its foothold at the same speed.
			actRole.MoveTo(actRole.Foothold, 18f);
		}

	if (LogActRcd)
		{
			LogMsg("PlayActRcd ActRole:" + actRole.AvatarID + ", DstRole:" + (null == trgRole? -1 : trgRole.AvatarID) + ", Normal action:" +
				actRcd.ActionID.ToString("X") + " EventNum:" + actRcd.GetRecordCount() + ".");
		}

		return true;
	}

	public void BackToMenu()
	{
		GameMain.Inst.ChangeState(GameState.MN_MENU, null);
	}

	public List<int> GetDamageGolds()
	{
		// Each call returns the next list and advances the index; once the lists run out, or in
		// replays where the field is null, a new empty list is returned. Example: with 3 lists,
		// the fourth call returns an empty list.
		if (null == droppedGolds || curGoldsIdx >= droppedGolds.Count)  return new List<int>();

		return droppedGolds[curGoldsIdx++];
	}

	public List<int> GetDamageSkillStone()
	{
		if (null == droppedSkillStones || curSkillStoneIdx >= droppedSkillStones.Count)	return new List<int>();

		return droppedSkillStones[curSkillStoneIdx++];
	}

	public void GetPickedItem(out int goldCount, out int skillStoneCount)
	{
		// Adds the picked gold to the player's money, adds the stones as consumables of the skill
		// stone item type, reports both counts, and sends both to the server. The counters are
		// reset only by Stop and InitBattle.
		PlayerCache.Inst.MyPlayer.GameMoney += pickedGolds;
		goldCount = pickedGolds;

		ItemConfig.Item itemCfg = ConfigDatabase.itemConfig.GetItemByType(ItemConfig.Item._Type.SkillStone);
		PlayerCache.AddConsumbleToPlayer(PlayerCache.Inst.MyPlayer, itemCfg.ID, pickedSkillStones);

		skillStoneCount = pickedSkillStones;

		RequestMgr.Inst.Request(new AddCombatBonusRequest(pickedGolds, pickedSkillStones));
	}
	#endregion

	#region Private methods
	private void CreateRoles()
	{
		// Creates one role per player data, loaded and hidden at InvisiblePos. Odd indices get a
		// negated x scale, so r=1 is mirrored. rolesList keeps player data order, which InitRoles
		// uses to pick sides.
		for (int r = 0; r < cmbResult.GetPlayerDataCount(); r++)
		{
			BattleRole role = new BattleRole(cmbResult.GetPlayerData(r), cmbResult.GetPlayerCombatAttibute(r));
			role.Load(true);
			role.Position = Defines.InvisiblePos;
			ObjectUtility.SetObjectLayer(role.ScnObj, GameDefines.battlePlayerLayer);

			Vector3 btRoleScale = GameDefines.btRoleScale;
			btRoleScale.x *= (r%2==1)? -1 : 1;
			role.ScnObj.transform.localScale = btRoleScale;

			rolesList.Add(role);
		}
	}

	private void InitBattle()
	{
		// Roles are placed first, because the result lookup below goes through FindRoleByIndex.
		InitRoles();

		CombatResult.Result rlt = null;

		for (int r = 0; r < cmbResult.GetResultCount(); r++)
		{
			CombatResult.Result rsl = cmbResult.GetResult(r);
			BattleRole role = FindRoleByIndex(rsl.PlayerIndex);
			if (role.AvatarID == PlayerCache.Inst.MyAvatarId)
			{
				rlt = rsl;
				break;
			}
		}

		// Uses the result of the local player's avatar when one is found, otherwise the first
		// result.
		if (null == rlt)	rlt = cmbResult.GetResult(0);

		if (false == IsRecord())
		{
			// Splits the chosen result's drop money and skill stones by its valid damage count
			// into the lists handed out later; the pick callback is registered only outside
			// replays.
			droppedGolds = CombatAlgorithm.CalcuateCombatCoins(rlt.ValidDamageCount, rlt.DropMoney);
			droppedSkillStones = CombatAlgorithm.CalcuateCombatCoins(rlt.ValidDamageCount, rlt.DropSkillStone);

			// Pick item
			SysFx sysFx = GameMain.Inst.GetSysModule<SysFx>();
			sysFx.SetAllDropPosFlag(true);
			sysFx.SetPickObjectCb(PickObjectCb, 0);
		}

		// Both indices and both pick counters restart at 0 for every battle, replays included.
		curGoldsIdx = 0;
		curSkillStoneIdx = 0;

		pickedGolds = 0;
		pickedSkillStones = 0;
	}

	private void InitRoles()
	{
		mkLPs = GameObject.Find("Player_left").transform.position;
		mkRPs = GameObject.Find("Player_right").transform.position;

		for (int r = 0; r < rolesList.Count; r++)
		{
			BattleRole role = rolesList[r];

			// Even indices stand on the left marker facing the right one, and odd indices the
			// reverse.
			role.IsLeft = (r % 2 == 0);

			role.Foothold = role.IsLeft? mkLPs : mkRPs;

			role.Position = role.Foothold;
			role.Forward = (role.IsLeft? mkRPs : mkLPs) - role.Position;

			// Init HP
			role.HP = role.CombatAttrib.MaxHP;

			// Init HP changed in prelude stage
			if (role.CombatAttrib.OriginalHP != -1)
			{
				role.HP = role.CombatAttrib.OriginalHP;
			}
			Debug.Log("role.CombatAttrib.OriginalHP " + role.CombatAttrib.OriginalHP);
			Debug.Log("role.CombatAttrib.MaxHP " + role.CombatAttrib.MaxHP);

			role.InitUI();
		}
	}

	private void NextActRcd()
	{
		// Flattens rounds, turns and actions into one sequence. Example: for a turn of 2 actions,
		// the index goes from -1 to 0 and 1; at 2 it equals the count, so the next turn is fetched
		// and the index resets to 0.
		curActRcd = null;

		// When skipped, curActRcd stays null, which OnUpdate reads as the end of the records.
		if(skipped)	return;

		if (null == curTrnRcd)	NextTrnRcd();
		if (null == curTrnRcd)	return;

		actRcdIndex++;

		if (actRcdIndex == curTrnRcd.GetRecordCount())
		{
			NextTrnRcd();
			if (null == curTrnRcd)	return;

			actRcdIndex = 0;
		}

		curActRcd = curTrnRcd.GetRecord(actRcdIndex);

		if (LogStep)	LogMsg("NextActRcd " + actRcdIndex);
	}

	private void NextTrnRcd()
	{
		// Works like NextActRcd one level up; a null result means every round is exhausted.
		curTrnRcd = null;

		if (null == curRndRcd)	NextRndRcd();
		if (null == curRndRcd)	return;

		trnRcdIndex++;

		if (trnRcdIndex == curRndRcd.GetRecordCount())
		{
			NextRndRcd();
			if (null == curRndRcd)	return;

			trnRcdIndex = 0;
		}

		curTrnRcd = curRndRcd.GetRecord(trnRcdIndex);

		if (LogStep)	LogMsg("NextTrnRcd " + trnRcdIndex);
	}

	private void NextRndRcd()
	{
		curRndRcd = null;

		rndRcdIndex++;

		// Reaching the round count leaves curRndRcd null, and that null passes up through
		// NextTrnRcd and NextActRcd to end playback.
		if (rndRcdIndex == cmbResult.CombatRecord.GetRecordCount())
		{
			return;
		}

		curRndRcd = cmbResult.CombatRecord.GetRecord(rndRcdIndex);

		if (LogStep)	LogMsg("NextRndRcd " + rndRcdIndex);
	}

	private void UpdateBattleCamera()
	{
	}

	// Last action
	private void PlayResult(CombatResult.Result rsl)
	{
		// For a loser, the role at the end action's source index gets HP forced to 0 if still
		// positive; for a winner, that role's HP is set to LeftHP. The end action is then played
		// without blocking.
		ActionRecord endRcd = rsl.EndAction;

		if (!rsl.IsWinner)
		{
			// Let the end action to kill the defender
			BattleRole trgRole = FindRoleByIndex(endRcd.SrcAvatarIndex);
			if (null != trgRole && trgRole.HP > 0)	trgRole.HP = 0;
		}
		else
		{
			// Show left HP
			BattleRole actRole = FindRoleByIndex(endRcd.SrcAvatarIndex);
			if( actRole != null )
				actRole.HP = rsl.LeftHP; 
		}

		PlayActRcd(endRcd, false);
	}

	private void ActRcdEventCallback(System.Object userData0, System.Object userData1)
	{
		// Unpacks the list queued in PlayActRcd in the same order; userData1 carries the action
		// ID.
		List<object> usDt = (List<object>) userData0;

		int actID = (int) userData1;
		EventRecord evnRcd = (EventRecord) usDt[0];
		ActionEvent actEvn = (ActionEvent) usDt[1];
		BattleRole actRcdRole = (BattleRole) usDt[2];

		PrcEvnRcd(actID, evnRcd, actEvn, actRcdRole);
	}

	private void PrcEvnRcd(int actID, EventRecord evnRcd, ActionEvent actEvn, BattleRole actRcdRole)
	{
		// Creates one AIEvent per target entry whose index maps to a role, choosing the subclass
		// by event type; types with no case get a base AIEvent, and targets with no role are
		// skipped.
		for (int t = 0; t < evnRcd.GetRecordCount(); t++)
		{
			EventTargetRecord evtTrgRcd = evnRcd.GetRecord(t);
			BattleRole trgRole = FindRoleByIndex(evtTrgRcd.TargetIndex);

			if (null != trgRole)
			{
				AIEvent	evn = null;

				if (11 == evtTrgRcd.EventType)			evn = new AIEvn_EnterState();
				else if (12 == evtTrgRcd.EventType)		evn = new AIEvn_LeaveState();
				else if (1 == evtTrgRcd.EventType)		evn = new AIEvn_Damage();
				else if (14 == evtTrgRcd.EventType)		evn = new AIEvn_CheckRepulse();
				else if (5 == evtTrgRcd.EventType)		evn = new AIEvn_DrawWeapon();
				else if (6 == evtTrgRcd.EventType)		evn = new AIEvn_ThrowWeapon();
				else if (2 == evtTrgRcd.EventType)		evn = new AIEvn_ThrowDamage();
				else if (7 == evtTrgRcd.EventType)		evn = new AIEvn_AddBuff();
				else if (10 == evtTrgRcd.EventType)		evn = new AIEvn_RemoveBuff();
				else if (9 == evtTrgRcd.EventType)		evn = new AIEvn_BuffTimeUp();
				else if (4 == evtTrgRcd.EventType)		evn = new AIEvn_Disarm();
				else if (15 == evtTrgRcd.EventType)		evn = new AIEvent_SkillStart();
				else if (3 == evtTrgRcd.EventType)		evn = new AIEvn_Heal();

				if (null == evn)	evn = new AIEvent();

				evn.actRole = actRcdRole;
				evn.trgRole = trgRole;
				evn.evnTrg = evtTrgRcd;
				evn.actEvn = actEvn;

				evn.Process();

				if (LogEvent)
				{
					LogMsg("PrcEvnRcd EvnTrgIndex:" + t + " EvnTrgAvtID:" + trgRole.AvatarID + " EnvTrgType:" + evtTrgRcd.EventType + " AIEvn:" + evn.ToString());
				}
			}
		}

		if (LogEvent)
		{
			LogMsg("PrcEvnRcd EvnIndex:" + evnRcd.EventIndex + " EvnTrgNum:" + evnRcd.GetRecordCount() + " EvnAvtID:" + actRcdRole.AvatarID + " EvnType:" + actEvn.EventType +
				" ActID:" + actID.ToString("X" ));
		}
	}

	/// <summary>
	/// Indexes into player data, then looks the role up by AvatarID; an index out of range returns
	/// null.
	/// </summary>
	private BattleRole FindRoleByIndex(int index)
	{
		BattleRole role = null;

		if (index >= 0 && index < cmbResult.GetPlayerDataCount())
		{
			PlayerData playerData = cmbResult.GetPlayerData(index);
			role = FindRole(playerData.AvatarData.AvatarID);
		}

		return role;
	}

	private BattleRole FindRole(int avtID)
	{
		// Returns the first role with that AvatarID, or null when none has it.
		foreach(BattleRole role in this.rolesList)
		{
			if (role.AvatarID == avtID)
			{
				return role;
			}
		}

		return null;
	}

	// Resource downloader delegates
	private void CmbRslDLPrg(float prog, System.Object ud)
	{
	}

	private void CmbRslDLPrc(ResDL dl, System.Object ud)
	{
		// Only completion matters; CmbRslDLPrg ignores the progress values.
		loadingResourceFinished = true;
	}

	private void DLActionFx(ResDL dl, AvatarAction act)
	{
		// Queues every effect of every event of the action.
		for (int c = 0; c < act.GetEventCount(); c++)
		{
			ActionEvent ae = act.GetEvent(c);
			for (int f = 0; f < ae.GetEffectCount(); f++)
			{
				DLEffect(dl, ae.GetEffectByIndex(f));
			}
		}
	}

	private void DLEffect(ResDL dl, ActionEffect fx)
	{
		// Only particle and sound effects are queued, both under pfxPath; other effect types are
		// ignored.
		if (fx is ActionEffect_Pfx)
		{
			ActionEffect_Pfx pfx = (ActionEffect_Pfx) fx;
			dl.AddTask(ResWrapper.PreloadGameObject(PathUtility.CmbPath(GameDefines.pfxPath, pfx.Model)));
		}
		else if (fx is ActionEffect_Sfx)
		{
			ActionEffect_Sfx sfx = (ActionEffect_Sfx) fx;
			dl.AddTask(ResWrapper.PreloadAudioClip(PathUtility.CmbPath(GameDefines.pfxPath, sfx.Sound)));
		}
	}

	private IEnumerator LoadingStep()
	{
		// The loading bar goes through 0.1, 0.8, 0.9 and 1.0. OnLoadingFinished, passed to Load
		// here, is what moves playback to the prelude.
		SysLoading sysLoad = GameMain.Inst.AddSysModule<SysLoading>(true);
		sysLoad.Load(OnLoadingFinished);
		sysLoad.ShowLoadingBar(false);
		sysLoad.SetLoadingText(string.Empty);
		state = STATE.LOADING;

		sysLoad.SetLoadingStep(0.1f);
		GameMain.Inst.GetSysModule<SysFx>().StopAllMusic();

		for (int d = 0; d < cmbResult.GetPlayerDataCount(); d++ )
		{
			PlayerData plyDt = cmbResult.GetPlayerData(d);
			AvatarData avtDt = plyDt.AvatarData;
			uiVSPnl.SetData(d, avtDt);
			// Even indices go on the left side of the panel, matching the left side used in
			// InitRoles.
			uiVSPnl.SetIcon( (d%2)==0, avtDt.SocialUnit);
			uiVSPnl.SetMessage((d%2)==0, avtDt.ChallengeMessage);
		}

		sysLoad.SetLoadingStep(0.8f);

		// Downloader
		ResDL dl = GameMain.Inst.gameObject.AddComponent<ResDL>();
		dl.SetProgressDelegate(CmbRslDLPrg, 0);
		dl.SetSetProcessDelegate(CmbRslDLPrc, 0);

		loadingResourceFinished = false;

		// Load scene
		SceneConfig.Scene scnCfg = ConfigDatabase.sceneConfig.GetSceneByID(cmbResult.MapID);

		// The scene level and music come from the scene config entry of the combat's MapID.
		dl.AddTask(ResWrapper.PreloadLevel(GameDefines.levPath + "/" + scnCfg.SceneName));
		dl.AddTask(ResWrapper.PreloadAudioClip(PathUtility.CmbPath(GameDefines.audioPath, scnCfg.SceneMusic)));
		Avatar.DLAvtRes(dl);

		for (int c = 0; c < cmbResult.GetPlayerDataCount(); c++)
		{
			AvatarData avtDt = cmbResult.GetPlayerData(c).AvatarData;

			// facade
			List<Facade> fcds = avtDt.getEquippedFacades();
			foreach (Facade fcd in fcds)
			{
				FacadeConfig.Facade fcdCfg = ConfigDatabase.facadeConfig.GetFacadeByID(fcd.FacadeID);
				for (int k = 0; k < fcdCfg.GetResourceIDCount(); k++)
				{
					AvtCmp.DLStyleRes(dl, fcdCfg.GetResourceID(k));
				}
			}
		}

		// Action effect
		ActionConfig actCfg = ConfigDatabase.actionConfig;
		for (int c = 0; c < actCfg.GetActionCount(); c++)
		{
			DLActionFx(dl, actCfg.GetActionByIndex(c));
		}

		// Buff effect
		for (int c = 0; c < actCfg.GetBuffCount(); c++)
		{
			Buff bf = actCfg.GetBuffByIndex(c);

			for (int a = 0; a < bf.GetActionCount(); a++)
			{
				DLActionFx(dl, bf.GetActionByIndex(a));
			}

			for(int e = 0; e < bf.GetEffectCount(); e++)
			{
				DLEffect(dl, bf.GetEffect(e));
			}
		}

		uiVSPnl.Show();

		// At least one frame passes before the download flag is polled.
		yield return null;

		while( !loadingResourceFinished )
		{
			yield return null;
		}
		// Roles are created only after loadingResourceFinished is set.
		CreateRoles();

		// Load battle roles
		yield return null;

		sysLoad.SetLoadingStep(0.9f);

		// Waits for the versus animation; if the panel is null the loop ends at once.
		while (null != uiVSPnl && !uiVSPnl.IsAnimOver())
		{
			yield return null;
		}

		// Runs after CreateRoles, because InitRoles walks rolesList.
		InitBattle();

		sysLoad.SetLoadingStep(1f);
	}

	private void OnLoadingFinished()
	{
		// The versus panel is no longer needed, so it is unloaded and the reference dropped.
		GameMain.Inst.GetSysModule<SysUIEnv>().UnloadUIModule(typeof(UIPnlVS));
		uiVSPnl = null;

		GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlBattleBar>().Show();
		GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlBattleBottomRight>().ShowWithSkipButton();

		// From here OnUpdate starts walking the records.
		state = STATE.PLY_PRELUDE;

		if (bgMsc != string.Empty )
		{
			GameMain.Inst.GetSysModule<SysFx>().PlayMusic( bgMsc, true, 1f );
			bgMsc = string.Empty;
		}
	}

	// Save battle to local storage
	private void SaveBattleToLocal()
	{
		try
		{
			// Any exception is logged and swallowed, so playback continues. FileMode.Create
			// overwrites an earlier saved battle.
			Debug.Log("Save: " + GameDefines.lclBattle());

			com.weldanix.corgi.protocol.CombatResult pb = this.cmbResult.ToProtoBufClass();
			using (System.IO.FileStream stream = System.IO.File.Open(GameDefines.lclBattle(), System.IO.FileMode.Create))
			{
				ProtoBuf.Serializer.Serialize<com.weldanix.corgi.protocol.CombatResult>(stream, pb);
			}
		}
		catch (System.Exception e)
		{
			Debug.LogError(e.Message);
		}
	}
	#endregion

	#region Users' input
	private void InputCb(POINTER_INFO ptr)
	{
		// Input is ignored while stopped or loading; the camera is fetched once, on the first
		// input after Initialize.
		if (IsStopped() || IsLoading())	return;

		if (null == sysCam)
		{
			sysCam = GameMain.Inst.GetSysModule<SysCamera>();
			camInitPos = sysCam.MainCamTrans.position;
			camPan = false;
		}

		switch (ptr.evt)
		{
			// Pressing into the collider
			case POINTER_INFO.INPUT_EVENT.PRESS:
				// Only the first touch is recorded; later touches cannot pan until it is released.
				if (ptFirst == null && ptr.type == POINTER_INFO.POINTER_TYPE.TOUCHPAD)
				{
					ptFirst = new TouchPoint();
					ptFirst.id = ptr.id;
					ptFirst.pos = ptr.devicePos;
				}
				break;
			case POINTER_INFO.INPUT_EVENT.DRAG:
				if (camPan)
				{
					if (ptr.type == POINTER_INFO.POINTER_TYPE.MOUSE)
					{
						// Each unit of horizontal input delta pans 0.025 units.
						camPanTmp = ptr.inputDelta.x * 0.025f;
					}
					else if (ptr.type == POINTER_INFO.POINTER_TYPE.TOUCHPAD && ptFirst.id == ptr.id)
					{
						camPanTmp = ptr.inputDelta.x * 0.025f;
					}

					// Clamps the pan to 3 units either side of the start x. Example: start 0,
					// current 2.8, delta 0.5 gives 3.3, so the delta becomes 0.2.
					if (sysCam.MainCamTrans.position.x + camPanTmp < camInitPos.x - 3f)
					{
						camPanTmp = camInitPos.x - 3f - sysCam.MainCamTrans.position.x;
					}
					else if (sysCam.MainCamTrans.position.x + camPanTmp > camInitPos.x + 3f)
					{
						camPanTmp = camInitPos.x + 3f - sysCam.MainCamTrans.position.x;
					}

					sysCam.Pan(Vector3.right, camPanTmp);
				}
				else
				{
					if (ptr.type == POINTER_INFO.POINTER_TYPE.MOUSE)
					{
						// Panning starts once a drag moves more horizontally than vertically, and
						// the camera is unfocused then.
						camPan = Mathf.Abs(ptr.inputDelta.x) > Mathf.Abs(ptr.inputDelta.y);
					}
					else if (ptr.type == POINTER_INFO.POINTER_TYPE.TOUCHPAD && ptFirst != null && ptFirst.id == ptr.id)
					{
						camPan = Mathf.Abs(ptr.inputDelta.x) > Mathf.Abs(ptr.inputDelta.y);
					}
					
					if (camPan)
					{
						sysCam.Unfocus();
					}
				}
				break;
				// Lift up the pointer
			case POINTER_INFO.INPUT_EVENT.RELEASE:
			case POINTER_INFO.INPUT_EVENT.TAP:
			case POINTER_INFO.INPUT_EVENT.RELEASE_OFF:
				// A mouse release, or a release of the first touch, ends panning and refocuses the
				// camera on its start position over 0.5.
				bool remPt = false;
				if (POINTER_INFO.POINTER_TYPE.MOUSE == ptr.type)
				{
					remPt = true;
				}
				else if (POINTER_INFO.POINTER_TYPE.TOUCHPAD == ptr.type && null != ptFirst && ptFirst.id == ptr.id)
				{
					ptFirst = null;
					remPt = true;
				}

				if (remPt && camPan)
				{
					camPan = false;

					// Focus camera to the start position
					sysCam.Focus(camInitPos, sysCam.MainCamTrans.transform.rotation, 0.5f);
				}
				break;
		}
	}

	private void PickObjectCb(PickableObject pickedObject, object usd)
	{
		// Only gold and skill stones are counted; other item types are ignored.
		switch (pickedObject.ItemType)
		{
			case PickableObject._ItemType.Gold:
				pickedGolds += pickedObject.Count;
				break;
			case PickableObject._ItemType.SkillStone:
				pickedSkillStones += pickedObject.Count;
				break;
		}
	}
	#endregion

	#region Log
	private static void LogMsg(string msg)
	{
		// Every message gets the same prefix so playback logs can be filtered.
		Debug.Log("BattlePlayer " + msg);
	}

	private static void LogErrorMsg(string msg)
	{
		Debug.LogError("BattlePlayer " + msg);
	}
	#endregion
}
