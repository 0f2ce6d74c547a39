/*
 * Fills a player-profile panel from one player's data: the header fields, equipped gear, seven
 * buff slots, and either a statistics list or a list of action buttons. ShowDialog stores the
 * player data and display mode, then RefreshData restarts the DoRefreshData coroutine. That
 * coroutine writes the header and gear, waits one frame, then picks the statistics view for the
 * local player's own profile or the action-button view for anyone else. The info and interactive
 * buttons later swap between those two views, and Hide stops the coroutine and clears all three
 * lists. Handlers are bound by method-name strings, so renaming an OnClick method means updating
 * the matching string too.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIDlgPlayerProfile_Info : UIModule
{
	/// <summary>
	/// Each value picks one button layout in AddActionButton and is stored in that button's Data,
	/// which is how GetActionButton finds the button again.
	/// </summary>
	private enum ActionType
	{
		ChallengePlayer,
		ChallengeDungeonMaster,
		Friend,
		StealSlaveWork,
		ReleaseSlave,
		SendMessage,
		UnionControl,
		InviteToUnion
	}

	public UIChildLayoutControl layoutController;

	public UIElemAvatarIcon avatarIcon;

	public SpriteText nameCtrl;

	public UIBox levelCtrl;

	public UIBox battlePowerCtrl;

	public UIBox hpCtrl;

	public UIBox heaveyProficent;

	public UIBox lightProficent;

	public UIBox remoteProficent;

	public UIBox VipCtrl;

	public UIBox masterIcon;

	public UIElemWeaponIcon[] equipmentIcon_Weapons;

	public UIElemWeaponIcon equipmentIcon_Wristlet;

	public UIElemWeaponIcon equipmentIcon_Necklace;

	public UIElemWeaponIcon equipmentIcon_Ring;

	public UIScrollList statsList;

	public GameObjectPool statsItemPool;

	public UIScrollList buffList;

	public GameObjectPool buffItemPool;

	public GameObjectPool emptyBuffItemPool;

	public UIScrollList buttonList;

	public GameObjectPool smallButtonItemPool;

	public GameObjectPool bigButtonItemPool;

	/// <summary>
	/// Set only by ShowDialog; the refresh code and every click handler read it, so ShowDialog must
	/// run before any of them.
	/// </summary>
	private WeldaNix.ClientClass.PlayerData playerData;

	/// <summary>
	/// Chooses which action buttons ShowButtonList adds for a player who is not the local one.
	/// </summary>
	private UIDlgPlayerProfile.Mode showMode;

	public UIButton infoBtn;

	public UIButton trainingBtn;

	public UIButton interactiveBtn;

	/// <summary>
	/// Binds each gear icon and the three view buttons to handlers on this object by name; each
	/// string must match a method name in this class or the click reaches nothing.
	/// </summary>
	public override bool Initialize()
	{
		if (!base.Initialize())
		{
			return false;
		}
		UIElemWeaponIcon[] array = equipmentIcon_Weapons;
		for (int i = 0; i < array.Length; i++)
		{
			array[i].Initialize(this, "OnClickWeaponButton");
		}
		equipmentIcon_Wristlet.Initialize(this, "OnClickWeaponButton");
		equipmentIcon_Necklace.Initialize(this, "OnClickWeaponButton");
		equipmentIcon_Ring.Initialize(this, "OnClickWeaponButton");
		infoBtn.methodToInvoke = "OnClickInfoButton";
		infoBtn.scriptWithMethodToInvoke = this;
		trainingBtn.methodToInvoke = "OnClickTrainingButton";
		trainingBtn.scriptWithMethodToInvoke = this;
		interactiveBtn.methodToInvoke = "OnClickInteractiveButton";
		interactiveBtn.scriptWithMethodToInvoke = this;
		return true;
	}

	public void ShowDialog(WeldaNix.ClientClass.PlayerData playerData, UIDlgPlayerProfile.Mode mode)
	{
		// When Show fails, neither the player nor the mode is replaced and no refresh runs.
		if (Show())
		{
			this.playerData = playerData;
			showMode = mode;
			RefreshData(playerData.AccountID);
		}
	}

	/// <summary>
	/// Requests for any other account are ignored, so a caller can report a change for any account
	/// and only the profile on screen reloads.
	/// </summary>
	public void RefreshData(int accountID)
	{
		if (accountID == playerData.AccountID)
		{
			// The running refresh is stopped before a new one starts, so two coroutines never fill
			// the same lists at once; the string form is used in both calls because StopCoroutine
			// by name only stops coroutines started by name.
			StopCoroutine("DoRefreshData");
			StartCoroutine("DoRefreshData");
		}
	}

	private IEnumerator DoRefreshData()
	{
		// The master icon is hidden when the player's DungeonID is 0.
		masterIcon.Hide(playerData.AvatarData.SocialUnit.DungeonID == 0);
		avatarIcon.SetData(playerData.AvatarData.SocialUnit);
		nameCtrl.Text = PlayerCache.GetPlayerName(playerData.AvatarData.SocialUnit);
		levelCtrl.Text = playerData.AvatarData.AvatarAttrib.Level.ToString();
		battlePowerCtrl.Text = PlayerCache.GetBattlePowerString(playerData.AvatarData.SocialUnit.BattlePower);
		// HP is display value 1 cast to int, which truncates: 1234.9 shows as 1234.
		hpCtrl.Text = ((int)playerData.AvatarData.AvatarAttrib.GetAttribute(1).DisplayValue).ToString();
		VipCtrl.Text = playerData.AvatarData.Vip.ToString();
		// The VIP box is switched off entirely when the VIP level is 0.
		VipCtrl.gameObject.SetActiveRecursively(playerData.AvatarData.Vip > 0);
		// Each proficiency shown is the base value plus the bonus, e.g. base 10 and bonus 5 shows
		// 15.
		heaveyProficent.Text = (playerData.AvatarData.AvatarProperty.BaseHeavyWeaponProficient + playerData.AvatarData.AvatarProperty.HeavyWeaponProficient).ToString();
		lightProficent.Text = (playerData.AvatarData.AvatarProperty.BaseLightWeaponProficient + playerData.AvatarData.AvatarProperty.LightWeaponProficient).ToString();
		remoteProficent.Text = (playerData.AvatarData.AvatarProperty.BaseRemoteWeaponProficient + playerData.AvatarData.AvatarProperty.RemoteWeaponProficient).ToString();
		UIMainMenuTemplate mainMenuTemplate = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();
		// Every gear slot is emptied first, so a slot with nothing equipped does not keep the
		// previous player's item.
		UIElemWeaponIcon[] array = equipmentIcon_Weapons;
		foreach (UIElemWeaponIcon icon in array)
		{
			icon.SetData(null, mainMenuTemplate.QualityTemplate);
		}
		equipmentIcon_Wristlet.SetData(null, mainMenuTemplate.QualityTemplate);
		equipmentIcon_Necklace.SetData(null, mainMenuTemplate.QualityTemplate);
		equipmentIcon_Ring.SetData(null, mainMenuTemplate.QualityTemplate);
		// Counts type-1 items across the loop; a type-1 item past the last weapon slot is counted
		// but not shown, so with two slots a third weapon is skipped. For types 2 to 4 a later
		// item overwrites an earlier one, and any other type is ignored.
		int weaponCount = 0;
		foreach (WeldaNix.ClientClass.Weapon equipment in playerData.AvatarData.EquippedWeapons)
		{
			ClientServerCommon.EquipmentConfig.Equipment equipmentCfg = ClientServerCommon.ConfigDatabase.equipmentConfig.GetEquipmentByID(equipment.WeaponID);
			switch (equipmentCfg.EquipmentType)
			{
			case 1:
				if (weaponCount < equipmentIcon_Weapons.Length)
				{
					equipmentIcon_Weapons[weaponCount].SetData(equipment, mainMenuTemplate.QualityTemplate);
				}
				weaponCount++;
				break;
			case 2:
				equipmentIcon_Wristlet.SetData(equipment, mainMenuTemplate.QualityTemplate);
				break;
			case 3:
				equipmentIcon_Necklace.SetData(equipment, mainMenuTemplate.QualityTemplate);
				break;
			case 4:
				equipmentIcon_Ring.SetData(equipment, mainMenuTemplate.QualityTemplate);
				break;
			}
		}
		// Waits one frame after the header and gear are set, before the view choice and the buff
		// list are built.
		yield return null;
		// Matching the local player's GameAccountID means the viewer is looking at their own
		// profile: the training button and statistics show. Anyone else sees the info button and
		// the action list.
		if (playerData.AvatarData.SocialUnit.GameAccountID == PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.GameAccountID)
		{
			infoBtn.Hide(true);
			interactiveBtn.Hide(true);
			trainingBtn.Hide(false);
			ShowStatics(true);
			ShowButtonList(false);
		}
		else
		{
			infoBtn.Hide(false);
			interactiveBtn.Hide(true);
			trainingBtn.Hide(true);
			ShowStatics(false);
			ShowButtonList(true);
		}
		// Fills at most seven buff slots, stopping at the first state whose RemainingEffect is 0
		// or less, so states listed after it are not shown. A state whose StateID has no item
		// description logs an error and is skipped; the button allocated for it is never added to
		// the list.
		buffList.ClearList(isDestroy: false);
		foreach (WeldaNix.ClientClass.AvatarState avatarState in playerData.AvatarData.AvatarStates)
		{
			if (buffList.Count < 7)
			{
				if (avatarState.RemainingEffect <= 0)
				{
					break;
				}
				GameObject go = buffItemPool.AllocateItem();
				UIListButton buffButton = go.GetComponent<UIListButton>();
				buffButton.scriptWithMethodToInvoke = this;
				buffButton.methodToInvoke = "OnClickBuffButton";
				buffButton.Data = avatarState;
				ClientServerCommon.ItemDescConfig.Item itemCfg = ClientServerCommon.ConfigDatabase.itemDescConfig.GetItemByID(avatarState.StateID);
				if (itemCfg == null)
				{
					Debug.LogError("Buff ID " + avatarState.StateID + " has no ItemDesc");
					continue;
				}
				buffButton.Hide(isHide: false);
				GameMain.Inst.GetSysModule<SysIconManger>().SetupControlIcon(buffButton, itemCfg.IconTexture, itemCfg.IconPos);
				buffList.AddItem(buffButton);
				continue;
			}
			break;
		}
		// Pads the list with empty items up to exactly seven, e.g. three active buffs get four
		// empty slots.
		while (buffList.Count < 7)
		{
			GameObject go = emptyBuffItemPool.AllocateItem();
			UIListButton buffButton = go.GetComponent<UIListButton>();
			buffButton.Hide(isHide: false);
			buffList.AddItem(buffButton);
		}
	}

	/// <summary>
	/// Clears and shows or hides the statistics list; when hidden it stops there. Otherwise it adds
	/// seven fixed rows, then one row per entry of GetDisplayAttributes in that list's order.
	/// </summary>
	private void ShowStatics(bool show)
	{
		statsList.ClearList(isDestroy: false);
		statsList.gameObject.SetActiveRecursively(show);
		if (!show)
		{
			return;
		}
		int titleID = playerData.AvatarData.SocialUnit.TitleID;
		ClientServerCommon.DungeonConfig.TitleSet.Title title = ClientServerCommon.ConfigDatabase.dungeonConfig.TitleSetProp.GetTitleByTitleID(titleID);
		int winTimes = GetPlayerStatValue(playerData, ClientServerCommon._StatsType.CombatWinCount);
		int playTimes = GetPlayerStatValue(playerData, ClientServerCommon._StatsType.CombatCount);
		// A TitleID with no title entry falls back to the base-master string.
		AddStaticsItem(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("UI", "UIDlgPlayerProfile_Info_PlayerTitle"), (title != null) ? ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Dungeon", title.Text) : ClientServerCommon.ConfigDatabase.stringsConfig.GetString("UI", "UIMaster_Text_Basemaster"), isAttribute2: false);
		// Shown as wins over total combats, e.g. 12 wins in 30 fights reads "12/30"; missing stats
		// count as 0.
		AddStaticsItem(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIDlgPlayerInfor", "UIDlgPlayerInfor_Text_Personal_Information_Wins"), $"{winTimes}/{playTimes}", isAttribute2: false);
		AddStaticsItem(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIDlgPlayerInfor", "UIDlgPlayerInfor_Text_Personal_Information_Achievement"), GetPlayerStatValue(playerData, ClientServerCommon._StatsType.AchievementCount).ToString(), isAttribute2: false);
		AddStaticsItem(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIDlgPlayerInfor", "UIDlgPlayerInfor_Text_Personal_Information_Checkpoints"), GetPlayerStatValue(playerData, ClientServerCommon._StatsType.CompletedPVELevelCount).ToString(), isAttribute2: false);
		AddStaticsItem(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIDlgPlayerInfor", "UIDlgPlayerInfor_Text_Personal_Information_Slave"), GetPlayerStatValue(playerData, ClientServerCommon._StatsType.CatchingFollowerCount).ToString(), isAttribute2: false);
		AddStaticsItem(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIDlgPlayerInfor", "UIDlgPlayerInfor_Text_Personal_Information_city"), GetPlayerStatValue(playerData, ClientServerCommon._StatsType.GetDungeonMasterCount).ToString(), isAttribute2: false);
		AddStaticsItem(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIDlgPlayerInfor", "UIDlgPlayerInfor_Text_Personal_Information_Defend"), GetPlayerStatValue(playerData, ClientServerCommon._StatsType.DefeatDungeonChallengerCount).ToString(), isAttribute2: false);
		// Attribute rows are drawn in the highlight color and their values rounded to the nearest
		// integer, e.g. 12.6 shows 13.
		foreach (WeldaNix.ClientClass.WeaponAttribute attribute in GetDisplayAttributes())
		{
			AddStaticsItem(ClientServerCommon.TypeNameContainer<ClientServerCommon.AvatarAttributeType>.GetDisplayNameByType(attribute.Type), Mathf.RoundToInt(attribute.Value).ToString(), isAttribute2: true);
		}
	}

	/// <summary>
	/// Clears and shows or hides the action list; when hidden it stops there. Buttons appear in the
	/// order AddActionButton is called, and a mode with no case here adds no buttons.
	/// </summary>
	private void ShowButtonList(bool show)
	{
		buttonList.ClearList(isDestroy: false);
		buttonList.gameObject.SetActiveRecursively(show);
		if (!show)
		{
			return;
		}
		// SearchFriend returns -1 when the account is not in the friend list; any other result
		// counts as a friend.
		bool isFriend = PlayerCache.Inst.SearchFriend(playerData.AvatarData.SocialUnit.GameAccountID) != -1;
		switch (showMode)
		{
		case UIDlgPlayerProfile.Mode.PlayerInfo:
			AddActionButton(ActionType.ChallengePlayer);
			if (isFriend)
			{
				AddActionButton(ActionType.StealSlaveWork);
			}
			AddActionButton(ActionType.Friend);
			AddActionButton(ActionType.SendMessage);
			// The invite button appears only when the target meets the minimum guild level and has
			// no guild, the local player has a guild, and the local player's authority value has
			// bit 128 set.
			if (playerData.AvatarData.AvatarAttrib.Level >= ClientServerCommon.ConfigDatabase.guildConfig.MinLevelForJoinGuild && playerData.AvatarData.AvatarGuild == null && PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild != null && (ClientServerCommon.ConfigDatabase.guildConfig.AuthoritySetProp.GetAuthorityByID(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.AuthorityID).Value & 128) != 0)
			{
				AddActionButton(ActionType.InviteToUnion);
			}
			break;
		case UIDlgPlayerProfile.Mode.SlaveInfo:
			AddActionButton(ActionType.ReleaseSlave);
			AddActionButton(ActionType.ChallengePlayer);
			if (isFriend)
			{
				AddActionButton(ActionType.StealSlaveWork);
			}
			AddActionButton(ActionType.Friend);
			AddActionButton(ActionType.SendMessage);
			break;
		case UIDlgPlayerProfile.Mode.DungeonMasterInfo:
			AddActionButton(ActionType.ChallengeDungeonMaster);
			if (isFriend)
			{
				AddActionButton(ActionType.StealSlaveWork);
			}
			AddActionButton(ActionType.Friend);
			break;
		case UIDlgPlayerProfile.Mode.UnionPlayerInfo:
			// Reads the local player's guild authority directly, so this mode needs the viewer to
			// be in a guild; bit 0x400 decides whether the guild control button is added first.
			if ((ClientServerCommon.ConfigDatabase.guildConfig.AuthoritySetProp.GetAuthorityByID(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.AuthorityID).Value & 0x400) != 0)
			{
				AddActionButton(ActionType.UnionControl);
			}
			AddActionButton(ActionType.ChallengePlayer);
			if (isFriend)
			{
				AddActionButton(ActionType.StealSlaveWork);
			}
			AddActionButton(ActionType.Friend);
			AddActionButton(ActionType.SendMessage);
			break;
		}
	}

	public override void Hide()
	{
		// ClearData runs before the base Hide so the refresh coroutine cannot refill the lists
		// after the panel closes.
		ClearData();
		base.Hide();
	}

	private void ClearData()
	{
		// All three lists are cleared with isDestroy false, so their items are not destroyed.
		StopCoroutine("DoRefreshData");
		buffList.ClearList(isDestroy: false);
		statsList.ClearList(isDestroy: false);
		buttonList.ClearList(isDestroy: false);
	}

	/// <summary>
	/// Returns a zero-valued attribute of the requested type when the player lacks it, so callers
	/// can read Value without a null check.
	/// </summary>
	private WeldaNix.ClientClass.WeaponAttribute GetAttribute(int type)
	{
		WeldaNix.ClientClass.WeaponAttribute attribute = playerData.AvatarData.AvatarAttrib.GetAttribute(type);
		if (attribute == null)
		{
			attribute = new WeldaNix.ClientClass.WeaponAttribute();
			attribute.Type = type;
			attribute.Value = 0f;
			attribute.DisplayValue = 0f;
		}
		return attribute;
	}

	/// <summary>
	/// Builds the attribute rows for the statistics view: seven attributes read as they are, then
	/// four combined rows. Each combined row is one attribute plus a second attribute scaled by a
	/// factor from the level config for the player's level. For example, 100 and 20 with a factor
	/// of 1.5 give 100 + 20 × 1.5 = 130.
	/// </summary>
	private List<WeldaNix.ClientClass.WeaponAttribute> GetDisplayAttributes()
	{
		ClientServerCommon.LevelConfig.LevelData data = ClientServerCommon.ConfigDatabase.levelConfig.GetLevelData(playerData.AvatarData.AvatarAttrib.Level);
		List<WeldaNix.ClientClass.WeaponAttribute> attributes = new List<WeldaNix.ClientClass.WeaponAttribute>();
		attributes.Add(GetAttribute(131082));
		attributes.Add(GetAttribute(196618));
		attributes.Add(GetAttribute(65546));
		attributes.Add(GetAttribute(131084));
		attributes.Add(GetAttribute(196620));
		attributes.Add(GetAttribute(65548));
		attributes.Add(GetAttribute(11));
		WeldaNix.ClientClass.WeaponAttribute hp = new WeldaNix.ClientClass.WeaponAttribute();
		hp.Type = 16;
		// DisplayValue is copied from the combined Value because the statistics row shows Value,
		// not the base attribute's display value.
		hp.Value += GetAttribute(16).Value + GetAttribute(17).Value * data.BattleFactor.HR;
		hp.DisplayValue = hp.Value;
		attributes.Add(hp);
		WeldaNix.ClientClass.WeaponAttribute dg = new WeldaNix.ClientClass.WeaponAttribute();
		dg.Type = 18;
		dg.Value += GetAttribute(18).Value + GetAttribute(19).Value * data.BattleFactor.DgR;
		dg.DisplayValue = dg.Value;
		attributes.Add(dg);
		WeldaNix.ClientClass.WeaponAttribute cs = new WeldaNix.ClientClass.WeaponAttribute();
		cs.Type = 21;
		cs.Value += GetAttribute(21).Value + GetAttribute(22).Value * data.BattleFactor.CSR;
		cs.DisplayValue = cs.Value;
		attributes.Add(cs);
		WeldaNix.ClientClass.WeaponAttribute r = new WeldaNix.ClientClass.WeaponAttribute();
		r.Type = 23;
		r.Value += GetAttribute(23).Value + GetAttribute(24).Value * data.BattleFactor.RR;
		r.DisplayValue = r.Value;
		attributes.Add(r);
		return attributes;
	}

	/// <summary>
	/// When isAttribute2 is true, the same color tag is put in front of both the name and the
	/// value. The texts go into the pooled item's child objects named "Text" and "Value", and
	/// ScanChildren runs after they are set and before the item joins the list.
	/// </summary>
	private void AddStaticsItem(string name, string value, bool isAttribute2)
	{
		if (isAttribute2)
		{
			string color = UIUtility.GetTextColorTag(new Color(0.99215686f, 0.6313726f, 0.29803923f, 1f));
			name = color + name;
			value = color + value;
		}
		UIListItemContainer item = statsItemPool.AllocateItem().GetComponent<UIListItemContainer>();
		ObjectUtility.GetComponentInChild<SpriteText>(item.gameObject, "Text").Text = name;
		ObjectUtility.GetComponentInChild<SpriteText>(item.gameObject, "Value").Text = value;
		item.ScanChildren();
		statsList.AddItem(item);
	}

	/// <summary>
	/// Allocates a pooled button and sets its label, handler name, tag and enabled state for the
	/// given type. The guild control and grab-city buttons come from the big-button pool and all
	/// others from the small one. After the switch every button gets this object as target and the
	/// type as Data. That replaces the SocialUnit the message button set earlier, so every button's
	/// Data stays an ActionType for GetActionButton.
	/// </summary>
	private UIButton AddActionButton(ActionType type)
	{
		UIListButton button = null;
		switch (type)
		{
		case ActionType.ChallengePlayer:
			button = smallButtonItemPool.AllocateItem().GetComponent<UIListButton>();
			button.controlIsEnabled = true;
			button.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("UI", "UIPnlMainMenuTemplate_Challenge");
			button.methodToInvoke = "OnClickChallenge";
			button.gameObject.tag = "Untagged";
			button.controlIsEnabled = true;
			break;
		case ActionType.ChallengeDungeonMaster:
			button = bigButtonItemPool.AllocateItem().GetComponent<UIListButton>();
			button.controlIsEnabled = true;
			button.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIDlgPlayerInfor", "UIDlgPlayerInfor_Text_Santo_Button_GrabCity");
			button.methodToInvoke = "OnClickGrabCity";
			button.gameObject.tag = "Untagged";
			button.controlIsEnabled = true;
			break;
		case ActionType.Friend:
		{
			button = smallButtonItemPool.AllocateItem().GetComponent<UIListButton>();
			button.controlIsEnabled = true;
			// The friend button flips between add and remove according to current friendship; only
			// the add form gets the add-rival tag. The remove form is disabled when the friend's
			// FriendType equals the special type constant.
			bool isFriend = PlayerCache.Inst.SearchFriend(playerData.AvatarData.SocialUnit.GameAccountID) != -1;
			button.Text = (isFriend ? ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIDlgOppStart", "UIDlgOppStart_Text_removerival") : ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIDlgOppStart", "UIDlgOppStart_Text_addrival"));
			button.gameObject.tag = ((!isFriend) ? "UI_OPPSTART_PNL_ADDRIVAL_BTN" : string.Empty);
			button.methodToInvoke = (isFriend ? "OnClickRemoveFriend" : "OnClickAddFriend");
			button.controlIsEnabled = (isFriend ? (PlayerCache.Inst.GetFriend(playerData.AvatarData.SocialUnit.GameAccountID).FriendType != WeldaNix.ClientClass.Friend.FRIEND_TYPE_QQ) : true);
			break;
		}
		case ActionType.SendMessage:
			button = smallButtonItemPool.AllocateItem().GetComponent<UIListButton>();
			button.controlIsEnabled = true;
			button.methodToInvoke = "OnClickLeaveMessage";
			button.scriptWithMethodToInvoke = this;
			button.Data = playerData.AvatarData.SocialUnit;
			button.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIDlgMessageSingle", "UIDlgMessageSingle_Text_LeaveMessage");
			button.gameObject.tag = "Untagged";
			button.controlIsEnabled = true;
			break;
		case ActionType.StealSlaveWork:
			button = smallButtonItemPool.AllocateItem().GetComponent<UIListButton>();
			button.controlIsEnabled = true;
			button.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("UI", "UIDlgSlaveInfor_steal");
			button.methodToInvoke = "OnClickSteal";
			button.gameObject.tag = "Untagged";
			button.controlIsEnabled = true;
			break;
		case ActionType.ReleaseSlave:
			button = smallButtonItemPool.AllocateItem().GetComponent<UIListButton>();
			button.controlIsEnabled = true;
			button.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("UI", "UIDlgSlaveInfor_Release");
			button.methodToInvoke = "OnClickReleaseSlave";
			button.gameObject.tag = "Untagged";
			button.controlIsEnabled = true;
			break;
		case ActionType.UnionControl:
			button = bigButtonItemPool.AllocateItem().GetComponent<UIListButton>();
			button.controlIsEnabled = true;
			button.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Text_UnionControl");
			button.methodToInvoke = "OnClickUnionCtr";
			button.gameObject.tag = "Untagged";
			button.controlIsEnabled = true;
			break;
		case ActionType.InviteToUnion:
			button = smallButtonItemPool.AllocateItem().GetComponent<UIListButton>();
			button.controlIsEnabled = true;
			button.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Text_InviteMember");
			button.methodToInvoke = "OnClickInviteMember";
			button.gameObject.tag = "Untagged";
			button.controlIsEnabled = true;
			break;
		}
		if (button != null)
		{
			button.scriptWithMethodToInvoke = this;
			button.Data = type;
			buttonList.AddItem(button);
		}
		return button;
	}

	/// <summary>
	/// Scans the action list in order and returns the first button whose Data unboxes to the
	/// requested type, or null when none matches.
	/// </summary>
	private UIButton GetActionButton(ActionType type)
	{
		for (int i = 0; i < buttonList.Count; i++)
		{
			if (buttonList.GetItem(i) is UIButton btn && (ActionType)btn.Data == type)
			{
				return btn;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the first statistics entry whose ID matches, or 0 when the player has no entry of
	/// that type.
	/// </summary>
	private int GetPlayerStatValue(WeldaNix.ClientClass.PlayerData player, int type)
	{
		foreach (WeldaNix.ClientClass.AvatarStatistics statData in player.AvatarData.AvatarStatisticses)
		{
			if (statData.ID == type)
			{
				return statData.Value;
			}
		}
		return 0;
	}

	/// <summary>
	/// Opens the self-training dialog; only the local player's own profile shows this button.
	/// </summary>
	public void OnClickTrainingButton(UIButton btn)
	{
		GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgSelfTraining>().ShowTrainningDialog();
	}

	/// <summary>
	/// Switches from the action buttons to the statistics view, showing the interactive button so
	/// the user can switch back.
	/// </summary>
	public void OnClickInfoButton(UIButton btn)
	{
		infoBtn.Hide(true);
		interactiveBtn.Hide(false);
		ShowButtonList(show: false);
		ShowStatics(show: true);
	}

	/// <summary>
	/// Switches from the statistics view back to the action buttons, showing the info button again.
	/// </summary>
	public void OnClickInteractiveButton(UIButton btn)
	{
		infoBtn.Hide(false);
		interactiveBtn.Hide(true);
		ShowButtonList(show: true);
		ShowStatics(show: false);
	}

	public void OnClickBuffButton(UIButton button)
	{
		// Only buttons whose Data is an AvatarState open the buff tip; other buttons do nothing
		// here.
		if (button.Data is WeldaNix.ClientClass.AvatarState avatarState)
		{
			UITipBuff.ShowData showData = new UITipBuff.ShowData();
			showData.SetData(avatarState);
			GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UITipBuff>().ShowTip(showData);
		}
	}

	public void OnClickWeaponButton(UIButton button)
	{
		// Returns without action unless the button's Data is a weapon icon.
		if (!(button.Data is UIElemWeaponIcon weaponIcon))
		{
			return;
		}
		// Another player's item opens in view mode; the local player's own item opens with view
		// mode off.
		if (playerData.AvatarData.SocialUnit.GameAccountID != PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.GameAccountID)
		{
			GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgEquipmentInfo>().ShowDialog(weaponIcon.Equipment, viewMode: true);
		}
		else
		{
			GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgEquipmentInfo>().ShowDialog(weaponIcon.Equipment, viewMode: false);
		}
	}

	private void OnClickUnionCtr(UIButton btn)
	{
		// Finds the viewed player among the local player's guild members and opens the guild
		// control dialog for that member.
		WeldaNix.ClientClass.GuildUnit member = PlayerCache.Inst.GetMemberDataFromUnionByID(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members, playerData.AvatarData.SocialUnit.GameAccountID);
		GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgUnionControl>().ShowDlgUnionControl(member);
	}

	private void OnClickInviteMember(UIButton btn)
	{
		RequestMgr.Inst.Request(new InviteJoinGuildRequest(playerData.AvatarData.AvatarID));
		// Disabled after the invite is sent, so the same invite is not sent twice from this
		// button.
		btn.controlIsEnabled = false;
	}

	private void OnClickLeaveMessage(UIButton btn)
	{
		GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessageSingle>().ShowDialog(playerData.AvatarData.SocialUnit);
	}

	private void OnClickGrabCity(UIButton btn)
	{
		// The checks run in order: the master dungeon must be fightable, then the player's level
		// must allow ownership. Only when both pass does it set the dungeon map for the instance's
		// zone as the default panel, hero or normal to match the instance, and open the opponent
		// dialog.
		ClientServerCommon.DungeonConfig.InstanceSet.Instance dungeonInstance = ClientServerCommon.ConfigDatabase.dungeonConfig.InstanceSetProp.GetInstanceByInstanceID(PlayerCache.Inst.MasterDungeonIDCombatWith);
		if (!PlayerCache.Inst.IsDungeonMasterCanFight())
		{
			GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("PVE", "PVE_SnatchSanto_ClearanceCrossing"));
		}
		else if (!PlayerCache.Inst.IsLevelCanBeOwner())
		{
			if (dungeonInstance.IsHero)
			{
				// The hero version of the message includes the instance's MasterLevelMax in its
				// text.
				GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("PVE", "PVE_Hero_SnatchSanto_LessthanSanto"), dungeonInstance.MasterLevelMax));
			}
			else
			{
				GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("PVE", "PVE_SnatchSanto_LessthanSanto"));
			}
		}
		else
		{
			PlayerCache.Inst.GameContext.SetDefaultMainMenuPanel(dungeonInstance.IsHero ? ClientServerCommon._UIType.UIPnlDungeonMap_Hero : ClientServerCommon._UIType.UIPnlDungeonMap_Normal, dungeonInstance.ZoneID);
			GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgOppStart>().ShowDialog(playerData.AvatarData);
		}
	}

	private void OnClickChallenge(UIButton btn)
	{
		GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgOppStart>().ShowDialog(playerData.AvatarData);
	}

	private void OnClickReleaseSlave(UIButton btn)
	{
		// Asks for confirmation first; nothing is sent unless the OK button runs
		// OnConfirmRealeaseSlave.
		UIDlgMessage.ShowData showData = new UIDlgMessage.ShowData();
		showData.title = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIDlgSlaveInfor", "UIDlgSlaveInfor_Slave_Realease");
		showData.message = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIDlgSlaveInfor", "UIDlgSlaveInfor_Sure_Q");
		showData.OKText = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIDlgSlaveInfor", "UIDlgSlaveInfor_Yes");
		showData.button2Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIDlgSlaveInfor", "UIDlgSlaveInfor_No");
		showData.OKCallback = OnConfirmRealeaseSlave;
		showData.swClsBtn = false;
		showData.useButton2 = true;
		GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(showData);
	}

	private void OnConfirmRealeaseSlave(object data)
	{
		RequestMgr.Inst.Request(new RemoveFollowerRequest(playerData.AvatarData.SocialUnit.GameAccountID));
		// Disables the release button found by its ActionType so it cannot be pressed again after
		// the request.
		GetActionButton(ActionType.ReleaseSlave).controlIsEnabled = false;
	}

	private void OnClickSteal(UIButton btn)
	{
		RequestMgr.Inst.Request(new QueryPlayerFollowerWorkRequest(playerData.AvatarData.SocialUnit));
	}

	private void OnClickAddFriend(UIButton btn)
	{
		// The request is only sent when the player is not already a friend. If the list is at
		// MaxFighterListCapability, a message shows and the method returns early, leaving the
		// button enabled.
		if (PlayerCache.Inst.SearchFriend(playerData.AvatarData.SocialUnit.GameAccountID) == -1)
		{
			int friendListLength = PlayerCache.Inst.FriendList.Count;
			if (friendListLength >= ClientServerCommon.ConfigDatabase.gameConstantsConfig.MaxFighterListCapability)
			{
				GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgOppStart, "UIDlgOppStart_Text_rivallist"));
				return;
			}
			RequestMgr.Inst.Request(new AddFriendRequest(PlayerCache.GetPlayerNameID(playerData.AvatarData.SocialUnit)));
			// Adds 1 to the in-game add-friend statistic after each add request.
			GameMain.Inst.GetSysModule<SysStats>().ChangeStatsValue(ClientServerCommon._StatsType.AddFriendCount_InGame, 1);
		}
		// Disabled both after a request and when the player was already a friend.
		btn.controlIsEnabled = false;
	}

	private void OnClickRemoveFriend(UIButton btn)
	{
		RequestMgr.Inst.Request(new RemoveFriendRequest(playerData.AvatarData.SocialUnit.GameAccountID));
		// Disabled after the remove request so it cannot be sent twice from the same button.
		btn.controlIsEnabled = false;
	}
}
