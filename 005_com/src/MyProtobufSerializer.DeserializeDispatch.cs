/*
 * Turns protobuf-encoded input into typed objects by mapping an integer type key to the matching
 * strongly typed Read overload, as the protobuf-net TypeModel base class requires. The library
 * supplies the key, an optional existing instance and the ProtoReader positioned on the message.
 * The single switch casts the untyped instance to the type tied to that key and hands both
 * instance and reader to the typed reader. Keys run from 0 to 296 without gaps, so each number
 * stands for one entry in a fixed table. A key outside that range falls through and gives back
 * null rather than throwing.
 */
using ProtoBuf.Meta;
using com.weldanix.corgi.protocol;

public sealed partial class MyProtobufSerializer : TypeModel
{
	/// <summary>
	/// Entry point that protobuf-net calls once it has turned a runtime type into a numeric key.
	/// The key must be the same number the model's key lookup gives that type. If the two tables
	/// differ, a message is read with the wrong overload, or the cast below throws
	/// InvalidCastException because the passed instance is of another type. The method keeps no
	/// state and touches no fields. Its result depends only on the key, the instance and what the
	/// reader yields, so it can be called again for nested members.
	/// </summary>
	protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
	{
		// One flat switch over integer constants gives a direct jump per key instead of a chain of
		// type checks. Every case returns, so no case runs into the next one. Adding a type means
		// adding a case with an unused number. The compiler rejects a repeated constant, but it
		// cannot see whether the number agrees with the key lookup.
		switch (key)
		{
            // Keys 0 through 9 cover shared value types such as the network id, weapon, skill and
            // player data, which larger messages below embed. For example, key 0 with a NetUID
            // instance reaches Read((NetUID)value, source). If value is null, the cast to a class
            // type still succeeds and passes a null reference on. If value holds a Weapon instead,
            // the cast throws InvalidCastException before anything is read.
            case 0: { return Read((NetUID)value, source); }
            case 1: { return Read((Weapon)value, source); }
            case 2: { return Read((Skill)value, source); }
            case 3: { return Read((Consumable)value, source); }
            case 4: { return Read((AvatarAttribute)value, source); }
            case 5: { return Read((AvatarData)value, source); }
            case 6: { return Read((PlayerData)value, source); }
            case 7: { return Read((Goods)value, source); }
            case 8: { return Read((GoodsItem)value, source); }
            case 9: { return Read((MiniSocialUnit)value, source); }
            // From key 10 the table mostly pairs a request with its response on consecutive
            // numbers. Here the request has the even key and the response the odd one. For
            // example, 10 gives QueryPlayerInfoReq and 11 gives QueryPlayerInfoRes. This even/odd
            // pattern holds up to key 65.
            case 10: { return Read((QueryPlayerInfoReq)value, source); }
            case 11: { return Read((QueryPlayerInfoRes)value, source); }
            case 12: { return Read((QueryAvatarInfoReq)value, source); }
            case 13: { return Read((QueryAvatarInfoRes)value, source); }
            case 14: { return Read((QueryOpponentsReq)value, source); }
            case 15: { return Read((QueryOpponentsRes)value, source); }
            // CombatReq sits at 16, but its response CombatRes is far off at key 187. The pairing
            // rule is only a pattern, so each type's number has to be looked up rather than worked
            // out from its partner's number.
            case 16: { return Read((CombatReq)value, source); }
            case 17: { return Read((QueryCombatRecordReq)value, source); }
            case 18: { return Read((QueryCombatRecordRes)value, source); }
            case 19: { return Read((CreateAvatarReq)value, source); }
            case 20: { return Read((CreateAvatarRes)value, source); }
            case 21: { return Read((AddEquipment)value, source); }
            case 22: { return Read((EquipWeaponReq)value, source); }
            case 23: { return Read((EquipWeaponRes)value, source); }
            case 24: { return Read((AddCombatBonusReq)value, source); }
            case 25: { return Read((AddCombatBonusRes)value, source); }
            case 26: { return Read((RaffleWeaponReq)value, source); }
            case 27: { return Read((RaffleWeaponRes)value, source); }
            case 28: { return Read((ReplaceWeaponReq)value, source); }
            case 29: { return Read((ReplaceWeaponRes)value, source); }
            case 30: { return Read((UnequipWeaponReq)value, source); }
            case 31: { return Read((UnequipWeaponRes)value, source); }
            case 32: { return Read((FuseWeaponReq)value, source); }
            case 33: { return Read((FuseWeaponRes)value, source); }
            case 34: { return Read((BuyGoodsReq)value, source); }
            case 35: { return Read((BuyGoodsRes)value, source); }
            case 36: { return Read((ChangeFacadeReq)value, source); }
            case 37: { return Read((ChangeFacadeRes)value, source); }
            case 38: { return Read((UseConsumableReq)value, source); }
            case 39: { return Read((UseConsumableRes)value, source); }
            case 40: { return Read((SetEmailReq)value, source); }
            case 41: { return Read((SetEmailRes)value, source); }
            case 42: { return Read((UpdatePasswordReq)value, source); }
            case 43: { return Read((UpdatePasswordRes)value, source); }
            case 44: { return Read((AddFriendReq)value, source); }
            case 45: { return Read((AddFriendRes)value, source); }
            case 46: { return Read((QueryFriendListReq)value, source); }
            case 47: { return Read((QueryFriendListRes)value, source); }
            case 48: { return Read((QueryRequestedFriendListReq)value, source); }
            case 49: { return Read((QueryRequestedFriendListRes)value, source); }
            case 50: { return Read((AcceptFriendReq)value, source); }
            case 51: { return Read((AcceptFriendRes)value, source); }
            case 52: { return Read((DenyFriendReq)value, source); }
            case 53: { return Read((DenyFriendRes)value, source); }
            case 54: { return Read((RemoveFriendReq)value, source); }
            case 55: { return Read((RemoveFriendRes)value, source); }
            case 56: { return Read((SetReferrerCodeReq)value, source); }
            case 57: { return Read((SetReferrerCodeRes)value, source); }
            case 58: { return Read((QueryFollowerReq)value, source); }
            case 59: { return Read((QueryFollowerRes)value, source); }
            case 60: { return Read((RecruitFollowerReq)value, source); }
            case 61: { return Read((RecruitFollowerRes)value, source); }
            case 62: { return Read((CollectFollowerCoinBonusReq)value, source); }
            case 63: { return Read((CollectFollowerCoinBonusRes)value, source); }
            case 64: { return Read((QueryCombatMessageListReq)value, source); }
            case 65: { return Read((QueryCombatMessageListRes)value, source); }
            // AddCombatMessage stands alone at 66 with no paired response, so the parity flips
            // from here. After it, requests take odd keys and responses even ones:
            // CreateAccountReq is 67 and CreateAccountRes is 68.
            case 66: { return Read((AddCombatMessage)value, source); }
            // Between 67 and 132 the odd-request, even-response pattern holds. For example, key 79
            // reads ApplePurchaseReq and key 80 reads ApplePurchaseRes. Key 131 reads
            // UpdateHelpQuestReq and key 132 reads UpdateHelpQuestRes.
            case 67: { return Read((CreateAccountReq)value, source); }
            case 68: { return Read((CreateAccountRes)value, source); }
            case 69: { return Read((AddSkillReq)value, source); }
            case 70: { return Read((AddSkillRes)value, source); }
            case 71: { return Read((RemoveSkillReq)value, source); }
            case 72: { return Read((RemoveSkillRes)value, source); }
            case 73: { return Read((UpgradeSkillReq)value, source); }
            case 74: { return Read((UpgradeSkillRes)value, source); }
            case 75: { return Read((QueryQuestReq)value, source); }
            case 76: { return Read((QueryQuestRes)value, source); }
            case 77: { return Read((DoQuestReq)value, source); }
            case 78: { return Read((DoQuestRes)value, source); }
            case 79: { return Read((ApplePurchaseReq)value, source); }
            case 80: { return Read((ApplePurchaseRes)value, source); }
            case 81: { return Read((PolishWeaponReq)value, source); }
            case 82: { return Read((PolishWeaponRes)value, source); }
            case 83: { return Read((QueryWeaponCategoryReq)value, source); }
            case 84: { return Read((QueryWeaponCategoryRes)value, source); }
            case 85: { return Read((QueryRankListReq)value, source); }
            case 86: { return Read((QueryRankListRes)value, source); }
            case 87: { return Read((UpdateFacebookInfoReq)value, source); }
            case 88: { return Read((UpdateFacebookInfoRes)value, source); }
            case 89: { return Read((UpdateFacebookFriendsReq)value, source); }
            case 90: { return Read((UpdateFacebookFriendsRes)value, source); }
            case 91: { return Read((AddCombatMessageContentReq)value, source); }
            case 92: { return Read((AddCombatMessageContentRes)value, source); }
            case 93: { return Read((UpdateChallengeMessageReq)value, source); }
            case 94: { return Read((UpdateChallengeMessageRes)value, source); }
            case 95: { return Read((QueryStoryQuestListReq)value, source); }
            case 96: { return Read((QueryStoryQuestListRes)value, source); }
            case 97: { return Read((FinishStoryQuestReq)value, source); }
            case 98: { return Read((FinishStoryQuestRes)value, source); }
            case 99: { return Read((DoStoryQuestReq)value, source); }
            case 100: { return Read((DoStoryQuestRes)value, source); }
            case 101: { return Read((UpdateQuestNewFlagReq)value, source); }
            case 102: { return Read((UpdateQuestNewFlagRes)value, source); }
            case 103: { return Read((AddFollowerSlotReq)value, source); }
            case 104: { return Read((AddFollowerSlotRes)value, source); }
            case 105: { return Read((RemoveFollowerReq)value, source); }
            case 106: { return Read((RemoveFollowerRes)value, source); }
            case 107: { return Read((AddFollowerMoodReq)value, source); }
            case 108: { return Read((AddFollowerMoodRes)value, source); }
            case 109: { return Read((QueryFollowerWorkListReq)value, source); }
            case 110: { return Read((QueryFollowerWorkListRes)value, source); }
            case 111: { return Read((StartFollowerWorkReq)value, source); }
            case 112: { return Read((StartFollowerWorkRes)value, source); }
            case 113: { return Read((EndFollowerWorkReq)value, source); }
            case 114: { return Read((EndFollowerWorkRes)value, source); }
            case 115: { return Read((ComplementFollowerAtWorkReq)value, source); }
            case 116: { return Read((ComplementFollowerAtWorkRes)value, source); }
            case 117: { return Read((RemoveFollowerAtWorkReq)value, source); }
            case 118: { return Read((RemoveFollowerAtWorkRes)value, source); }
            case 119: { return Read((AccelerateFollowerWorkReq)value, source); }
            case 120: { return Read((AccelerateFollowerWorkRes)value, source); }
            case 121: { return Read((CancelFollowerWorkReq)value, source); }
            case 122: { return Read((CancelFollowerWorkRes)value, source); }
            case 123: { return Read((RecoverFollowerWorkLossReq)value, source); }
            case 124: { return Read((RecoverFollowerWorkLossRes)value, source); }
            case 125: { return Read((QueryHelpQuestListReq)value, source); }
            case 126: { return Read((QueryHelpQuestListRes)value, source); }
            case 127: { return Read((QueryAvatarStatisticsReq)value, source); }
            case 128: { return Read((QueryAvatarStatisticsRes)value, source); }
            case 129: { return Read((UpdateAvatarStatisticsReq)value, source); }
            case 130: { return Read((UpdateAvatarStatisticsRes)value, source); }
            case 131: { return Read((UpdateHelpQuestReq)value, source); }
            case 132: { return Read((UpdateHelpQuestRes)value, source); }
            // AddAchievement at 133 is another single entry, which flips the parity back.
            // AddMoneyReq lands on even key 134 and AddMoneyRes on odd key 135. That pattern runs
            // through key 151, where ChatRes sits.
            case 133: { return Read((AddAchievement)value, source); }
            case 134: { return Read((AddMoneyReq)value, source); }
            case 135: { return Read((AddMoneyRes)value, source); }
            case 136: { return Read((SendAPNTokenReq)value, source); }
            case 137: { return Read((SendAPNTokenRes)value, source); }
            case 138: { return Read((ReportAddingQQFriendReq)value, source); }
            case 139: { return Read((ReportAddingQQFriendRes)value, source); }
            case 140: { return Read((ReportSendingMicroblogReq)value, source); }
            case 141: { return Read((ReportSendingMicroblogRes)value, source); }
            case 142: { return Read((UpdateNameReq)value, source); }
            case 143: { return Read((UpdateNameRes)value, source); }
            case 144: { return Read((RefreshWeaponSkillReq)value, source); }
            case 145: { return Read((RefreshWeaponSkillRes)value, source); }
            case 146: { return Read((SaveWeaponSkillReq)value, source); }
            case 147: { return Read((SaveWeaponSkillRes)value, source); }
            case 148: { return Read((SeekSaveHelpReq)value, source); }
            case 149: { return Read((SeekSaveHelpRes)value, source); }
            case 150: { return Read((ChatReq)value, source); }
            case 151: { return Read((ChatRes)value, source); }
            // Keys 152 to 154 are three single message types with no response partner. Counting
            // them moves the next pair to an odd start: SellFacadeReq at 155, SellFacadeRes at
            // 156.
            case 152: { return Read((AddWorldChatMessage)value, source); }
            case 153: { return Read((AddGuildChatMessage)value, source); }
            case 154: { return Read((AddSystemMessage)value, source); }
            case 155: { return Read((SellFacadeReq)value, source); }
            case 156: { return Read((SellFacadeRes)value, source); }
            case 157: { return Read((SynchronizeMoneyReq)value, source); }
            case 158: { return Read((SynchronizeMoneyRes)value, source); }
            // From 155 to 186 requests again take odd keys. For example, key 177 gives
            // AuthTokenReq, key 178 gives AuthTokenRes, key 183 gives LoginReq and key 184 gives
            // LoginRes.
            case 159: { return Read((QueryTournamentReq)value, source); }
            case 160: { return Read((QueryTournamentRes)value, source); }
            case 161: { return Read((ApplyTournamentReq)value, source); }
            case 162: { return Read((ApplyTournamentRes)value, source); }
            case 163: { return Read((GetTournamentWagerReq)value, source); }
            case 164: { return Read((GetTournamentWagerRes)value, source); }
            case 165: { return Read((SellConsumableReq)value, source); }
            case 166: { return Read((SellConsumableRes)value, source); }
            case 167: { return Read((ExchangeGameMoneyReq)value, source); }
            case 168: { return Read((ExchangeGameMoneyRes)value, source); }
            case 169: { return Read((UpdateDailyTaskReq)value, source); }
            case 170: { return Read((UpdateDailyTaskRes)value, source); }
            case 171: { return Read((BuyPointReq)value, source); }
            case 172: { return Read((BuyPointRes)value, source); }
            case 173: { return Read((QueryDungeonOwnerMoneyReq)value, source); }
            case 174: { return Read((QueryDungeonOwnerMoneyRes)value, source); }
            case 175: { return Read((GetDungeonOwnerMoneyReq)value, source); }
            case 176: { return Read((GetDungeonOwnerMoneyRes)value, source); }
            case 177: { return Read((AuthTokenReq)value, source); }
            case 178: { return Read((AuthTokenRes)value, source); }
            case 179: { return Read((EnterWorldChatChannelReq)value, source); }
            case 180: { return Read((EnterWorldChatChannelRes)value, source); }
            case 181: { return Read((EnterGuildChatChannelReq)value, source); }
            case 182: { return Read((EnterGuildChatChannelRes)value, source); }
            case 183: { return Read((LoginReq)value, source); }
            case 184: { return Read((LoginRes)value, source); }
            case 185: { return Read((QueryManifestReq)value, source); }
            case 186: { return Read((QueryManifestRes)value, source); }
            // CombatRes at 187 breaks the run. It is followed by the record types 188 to 195,
            // which are built while reading combat results. With those nine single entries, the
            // request and response pairs that resume at 196 start on an even key again.
            case 187: { return Read((CombatRes)value, source); }
            case 188: { return Read((ActionRecord)value, source); }
            case 189: { return Read((CombatRecord)value, source); }
            case 190: { return Read((CombatResult)value, source); }
            case 191: { return Read((EventRecord)value, source); }
            case 192: { return Read((EventTargetRecord)value, source); }
            case 193: { return Read((RoundRecord)value, source); }
            case 194: { return Read((TurnRecord)value, source); }
            case 195: { return Read((CombatAttribute)value, source); }
            // Keys 196 to 249 return to the even-request, odd-response pattern. For example, 196
            // and 197 give QueryGoodsListReq and QueryGoodsListRes, and 248 and 249 give
            // OpenProtectFollowerReq and OpenProtectFollowerRes.
            case 196: { return Read((QueryGoodsListReq)value, source); }
            case 197: { return Read((QueryGoodsListRes)value, source); }
            case 198: { return Read((QueryAnnouncementListReq)value, source); }
            case 199: { return Read((QueryAnnouncementListRes)value, source); }
            case 200: { return Read((QueryFacadeGoodsListReq)value, source); }
            case 201: { return Read((QueryFacadeGoodsListRes)value, source); }
            case 202: { return Read((QueryInitDataReq)value, source); }
            case 203: { return Read((QueryInitDataRes)value, source); }
            case 204: { return Read((StealFollowerWorkIncomeReq)value, source); }
            case 205: { return Read((StealFollowerWorkIncomeRes)value, source); }
            case 206: { return Read((QueryFollowerWorkInfoReq)value, source); }
            case 207: { return Read((QueryFollowerWorkInfoRes)value, source); }
            case 208: { return Read((ResetDungeonReq)value, source); }
            case 209: { return Read((ResetDungeonRes)value, source); }
            case 210: { return Read((CreateGuildReq)value, source); }
            case 211: { return Read((CreateGuildRes)value, source); }
            case 212: { return Read((QueryGuildReq)value, source); }
            case 213: { return Read((QueryGuildRes)value, source); }
            case 214: { return Read((ApplyJoinGuildReq)value, source); }
            case 215: { return Read((ApplyJoinGuildRes)value, source); }
            case 216: { return Read((InviteJoinGuildReq)value, source); }
            case 217: { return Read((InviteJoinGuildRes)value, source); }
            case 218: { return Read((InitiativeQuitGuildReq)value, source); }
            case 219: { return Read((InitiativeQuitGuildRes)value, source); }
            case 220: { return Read((PassiveQuitGuildReq)value, source); }
            case 221: { return Read((PassiveQuitGuildRes)value, source); }
            case 222: { return Read((AppointPostReq)value, source); }
            case 223: { return Read((AppointPostRes)value, source); }
            case 224: { return Read((ConfirmJoinGuildReq)value, source); }
            case 225: { return Read((ConfirmJoinGuildRes)value, source); }
            case 226: { return Read((ConfirmInviteJoinGuildReq)value, source); }
            case 227: { return Read((ConfirmInviteJoinGuildRes)value, source); }
            case 228: { return Read((EditGuildDeclarationReq)value, source); }
            case 229: { return Read((EditGuildDeclarationRes)value, source); }
            case 230: { return Read((DonateGuildItemReq)value, source); }
            case 231: { return Read((DonateGuildItemRes)value, source); }
            case 232: { return Read((GetGuildMonsterRewardReq)value, source); }
            case 233: { return Read((GetGuildMonsterRewardRes)value, source); }
            case 234: { return Read((TrainPlayerPropertyReq)value, source); }
            case 235: { return Read((TrainPlayerPropertyRes)value, source); }
            case 236: { return Read((ChooseProficientReq)value, source); }
            case 237: { return Read((ChooseProficientRes)value, source); }
            case 238: { return Read((UpgradeEquipmentLevelReq)value, source); }
            case 239: { return Read((UpgradeEquipmentLevelRes)value, source); }
            case 240: { return Read((UpgradeEquipmentQualityReq)value, source); }
            case 241: { return Read((UpgradeEquipmentQualityRes)value, source); }
            case 242: { return Read((InheritEquipmentReq)value, source); }
            case 243: { return Read((InheritEquipmentRes)value, source); }
            case 244: { return Read((SellEquipmentReq)value, source); }
            case 245: { return Read((SellEquipmentRes)value, source); }
            case 246: { return Read((FillUpgradeEquipmentQualityMaterialReq)value, source); }
            case 247: { return Read((FillUpgradeEquipmentQualityMaterialRes)value, source); }
            case 248: { return Read((OpenProtectFollowerReq)value, source); }
            case 249: { return Read((OpenProtectFollowerRes)value, source); }
            // From 250 to the end, the table lists data types with no request or response pairing.
            // They are reached when a larger message holds one of them as a member. The reader's
            // current position decides which bytes belong to such a member, so the same instance
            // key can occur many times in one outer read.
            case 250: { return Read((Facade)value, source); }
            case 251: { return Read((Equipment)value, source); }
            case 252: { return Read((AvatarState)value, source); }
            case 253: { return Read((SocialUnit)value, source); }
            case 254: { return Read((MasterFollowerUnit)value, source); }
            case 255: { return Read((FriendUnit)value, source); }
            case 256: { return Read((CombatTimes)value, source); }
            case 257: { return Read((AvatarStatistics)value, source); }
            case 258: { return Read((AvatarGuild)value, source); }
            case 259: { return Read((AvatarProperty)value, source); }
            case 260: { return Read((WeaponAttribute)value, source); }
            case 261: { return Read((Friend)value, source); }
            case 262: { return Read((FollowerWorkInfo)value, source); }
            case 263: { return Read((CombatMessage)value, source); }
            case 264: { return Read((Quest)value, source); }
            case 265: { return Read((Levelup)value, source); }
            case 266: { return Read((WeaponCategory)value, source); }
            case 267: { return Read((RankUnit)value, source); }
            case 268: { return Read((ChatMessage)value, source); }
            case 269: { return Read((SystemMessage)value, source); }
            case 270: { return Read((Tournament)value, source); }
            case 271: { return Read((TournamentApplyingInfo)value, source); }
            case 272: { return Read((TournamentResult)value, source); }
            case 273: { return Read((DungeonReward)value, source); }
            case 274: { return Read((GuildCombat)value, source); }
            // CombatResult.Result is a type nested inside CombatResult, and it has its own key,
            // 275, apart from CombatResult's 190. Reading the outer type does not pick this case;
            // the key lookup has to map the nested type to 275 on its own.
            case 275: { return Read((CombatResult.Result)value, source); }
            case 276: { return Read((Announcement)value, source); }
            case 277: { return Read((ServerControlParameters)value, source); }
            case 278: { return Read((Dungeon)value, source); }
            case 279: { return Read((ExchangeSetting)value, source); }
            case 280: { return Read((BonusSetting)value, source); }
            case 281: { return Read((DefaultMessage)value, source); }
            case 282: { return Read((Guild)value, source); }
            case 283: { return Read((GuildUnit)value, source); }
            // DeltaValue at 284 is dispatched like any other data type. It gets no special
            // handling here, so any rules about how it changes the values it is read into lie with
            // its Read overload.
            case 284: { return Read((DeltaValue)value, source); }
            case 285: { return Read((StealMessage)value, source); }
            case 286: { return Read((AvatarLevelup)value, source); }
            case 287: { return Read((WeaponLevelup)value, source); }
            case 288: { return Read((GuildRankUnit)value, source); }
            case 289: { return Read((TournamentGroup)value, source); }
            case 290: { return Read((TournamentGroupConfig)value, source); }
            case 291: { return Read((DungeonRewardItem)value, source); }
            case 292: { return Read((CombatCostConsumable)value, source); }
            case 293: { return Read((SkillUpgradeConfig)value, source); }
            case 294: { return Read((GuildApplicantUnit)value, source); }
            // WeaponLevelup.WeaponLevelData is nested inside WeaponLevelup, which has key 287, yet
            // it takes its own key, 295. The outer and inner types are two separate entries, each
            // with its own number.
            case 295: { return Read((WeaponLevelup.WeaponLevelData)value, source); }
            // TournamentNode is the last key, 296. A new type added after it would take 297, and
            // the key lookup would need the same number for both tables to stay aligned.
            case 296: { return Read((TournamentNode)value, source); }
		}
		// The method reaches this line only when no case matched, such as key 297 or a negative
		// key. It then returns null instead of throwing, and nothing is read from source. A caller
		// that treats the result as the decoded object gets a null reference and no hint that the
		// key was unknown.
		return null;
	}
}
