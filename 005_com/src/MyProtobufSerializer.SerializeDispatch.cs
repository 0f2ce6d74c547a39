/*
 * Writes one protocol object through protobuf-net by turning an integer type key into a typed
 * call. The override receives a key, a boxed object and the caller's ProtoWriter, casts the object
 * to the single type assigned to that key, and passes it with the writer to the Write overload
 * that the cast selects. Keys run without gaps from 0 to 296, one type per key, for 297 cases in
 * all. A key outside that range falls to the default label and writes nothing. The method reads no
 * field, so its result depends only on its three arguments and on the Write overload it reaches.
 */
using ProtoBuf;
using ProtoBuf.Meta;

using com.weldanix.corgi.protocol;
  public sealed partial class MyProtobufSerializer : TypeModel
  {
    /// <summary>
    /// protobuf-net calls this override with the key it resolved for msg's type. The output is
    /// whatever the chosen Write overload emits into writer. The method neither flushes nor closes
    /// writer, so the caller keeps ownership of it and decides when output is complete. Each call
    /// makes exactly one Write call or none.
    /// </summary>
    protected override void Serialize(int index, object msg, ProtoWriter writer)
    {
      // The switch is the only range check on index; nothing tests it beforehand. Every case
      // follows the same three steps: cast, Write, break. No case falls through, because C#
      // requires each case to end in a jump, and a missing break fails compilation rather than
      // chaining two writes.
      switch(index)
      {
        // The default label comes first, but C# matches every case label before using default, so
        // its position does not change which index reaches which type.
        default:
          // An index with no case, such as -1 or 297, leaves the switch here with nothing written
          // and no exception. A caller that passes a stale or wrong key gets silently empty output
          // rather than an error.
          break;
        // Key 0 shows the contract every case keeps: the index decides the cast, and msg must
        // really be that type. If key 0 arrived with a Weapon object, the cast to NetUID would
        // throw InvalidCastException before Write runs, so nothing partial reaches writer.
        case 0:
            // The cast also picks the overload. msg has the static type object, and only after the
            // cast does the call bind to the Write that takes a NetUID. Removing the cast would
            // change which method the compiler binds to, or stop the call from compiling.
            Write((NetUID)msg, writer);
            // Break ends the case right after its single Write, so one call to this method writes
            // at most one object of one type.
            break;
          case 1:
            Write((Weapon)msg, writer);
            break;
          case 2:
            Write((Skill)msg, writer);
            break;
          case 3:
            Write((Consumable)msg, writer);
            break;
          case 4:
            Write((AvatarAttribute)msg, writer);
            break;
          case 5:
            Write((AvatarData)msg, writer);
            break;
          case 6:
            Write((PlayerData)msg, writer);
            break;
          case 7:
            Write((Goods)msg, writer);
            break;
          case 8:
            Write((GoodsItem)msg, writer);
            break;
          case 9:
            Write((MiniSocialUnit)msg, writer);
            break;
          // Keys 0 through 9 carry no Req or Res suffix. From 10 on, a request sits at an even key
          // and its response at the next odd key, as 10 and 11 show here. That parity holds only
          // up to 16.
          case 10:
            Write((QueryPlayerInfoReq)msg, writer);
            break;
          case 11:
            Write((QueryPlayerInfoRes)msg, writer);
            break;
          case 12:
            Write((QueryAvatarInfoReq)msg, writer);
            break;
          case 13:
            Write((QueryAvatarInfoRes)msg, writer);
            break;
          case 14:
            Write((QueryOpponentsReq)msg, writer);
            break;
          case 15:
            Write((QueryOpponentsRes)msg, writer);
            break;
          // CombatReq at 16 has no response at 17, because 17 starts the next pair, so from here
          // requests sit at odd keys. Its CombatRes appears at 187, 171 keys later, so a response
          // key cannot be found by adding one to a request key.
          case 16:
            Write((CombatReq)msg, writer);
            break;
          case 17:
            Write((QueryCombatRecordReq)msg, writer);
            break;
          case 18:
            Write((QueryCombatRecordRes)msg, writer);
            break;
          case 19:
            Write((CreateAvatarReq)msg, writer);
            break;
          case 20:
            Write((CreateAvatarRes)msg, writer);
            break;
          // AddEquipment at 21 carries no suffix and shifts the pairs back: 22 is again a request
          // at an even key. Each lone type like this one flips the parity of every pair after it.
          case 21:
            Write((AddEquipment)msg, writer);
            break;
          case 22:
            Write((EquipWeaponReq)msg, writer);
            break;
          case 23:
            Write((EquipWeaponRes)msg, writer);
            break;
          case 24:
            Write((AddCombatBonusReq)msg, writer);
            break;
          case 25:
            Write((AddCombatBonusRes)msg, writer);
            break;
          case 26:
            Write((RaffleWeaponReq)msg, writer);
            break;
          case 27:
            Write((RaffleWeaponRes)msg, writer);
            break;
          case 28:
            Write((ReplaceWeaponReq)msg, writer);
            break;
          case 29:
            Write((ReplaceWeaponRes)msg, writer);
            break;
          case 30:
            Write((UnequipWeaponReq)msg, writer);
            break;
          case 31:
            Write((UnequipWeaponRes)msg, writer);
            break;
          case 32:
            Write((FuseWeaponReq)msg, writer);
            break;
          case 33:
            Write((FuseWeaponRes)msg, writer);
            break;
          case 34:
            Write((BuyGoodsReq)msg, writer);
            break;
          case 35:
            Write((BuyGoodsRes)msg, writer);
            break;
          case 36:
            Write((ChangeFacadeReq)msg, writer);
            break;
          case 37:
            Write((ChangeFacadeRes)msg, writer);
            break;
          case 38:
            Write((UseConsumableReq)msg, writer);
            break;
          case 39:
            Write((UseConsumableRes)msg, writer);
            break;
          case 40:
            Write((SetEmailReq)msg, writer);
            break;
          case 41:
            Write((SetEmailRes)msg, writer);
            break;
          case 42:
            Write((UpdatePasswordReq)msg, writer);
            break;
          case 43:
            Write((UpdatePasswordRes)msg, writer);
            break;
          case 44:
            Write((AddFriendReq)msg, writer);
            break;
          case 45:
            Write((AddFriendRes)msg, writer);
            break;
          case 46:
            Write((QueryFriendListReq)msg, writer);
            break;
          case 47:
            Write((QueryFriendListRes)msg, writer);
            break;
          case 48:
            Write((QueryRequestedFriendListReq)msg, writer);
            break;
          case 49:
            Write((QueryRequestedFriendListRes)msg, writer);
            break;
          case 50:
            Write((AcceptFriendReq)msg, writer);
            break;
          case 51:
            Write((AcceptFriendRes)msg, writer);
            break;
          case 52:
            Write((DenyFriendReq)msg, writer);
            break;
          case 53:
            Write((DenyFriendRes)msg, writer);
            break;
          case 54:
            Write((RemoveFriendReq)msg, writer);
            break;
          case 55:
            Write((RemoveFriendRes)msg, writer);
            break;
          case 56:
            Write((SetReferrerCodeReq)msg, writer);
            break;
          case 57:
            Write((SetReferrerCodeRes)msg, writer);
            break;
          case 58:
            Write((QueryFollowerReq)msg, writer);
            break;
          case 59:
            Write((QueryFollowerRes)msg, writer);
            break;
          case 60:
            Write((RecruitFollowerReq)msg, writer);
            break;
          case 61:
            Write((RecruitFollowerRes)msg, writer);
            break;
          case 62:
            Write((CollectFollowerCoinBonusReq)msg, writer);
            break;
          case 63:
            Write((CollectFollowerCoinBonusRes)msg, writer);
            break;
          case 64:
            Write((QueryCombatMessageListReq)msg, writer);
            break;
          case 65:
            Write((QueryCombatMessageListRes)msg, writer);
            break;
          // AddCombatMessage at 66 is another lone type, so the next pair starts at an odd key: 67
          // is its request and 68 its response.
          case 66:
            Write((AddCombatMessage)msg, writer);
            break;
          case 67:
            Write((CreateAccountReq)msg, writer);
            break;
          case 68:
            Write((CreateAccountRes)msg, writer);
            break;
          case 69:
            Write((AddSkillReq)msg, writer);
            break;
          case 70:
            Write((AddSkillRes)msg, writer);
            break;
          case 71:
            Write((RemoveSkillReq)msg, writer);
            break;
          case 72:
            Write((RemoveSkillRes)msg, writer);
            break;
          case 73:
            Write((UpgradeSkillReq)msg, writer);
            break;
          case 74:
            Write((UpgradeSkillRes)msg, writer);
            break;
          case 75:
            Write((QueryQuestReq)msg, writer);
            break;
          case 76:
            Write((QueryQuestRes)msg, writer);
            break;
          case 77:
            Write((DoQuestReq)msg, writer);
            break;
          case 78:
            Write((DoQuestRes)msg, writer);
            break;
          case 79:
            Write((ApplePurchaseReq)msg, writer);
            break;
          case 80:
            Write((ApplePurchaseRes)msg, writer);
            break;
          case 81:
            Write((PolishWeaponReq)msg, writer);
            break;
          case 82:
            Write((PolishWeaponRes)msg, writer);
            break;
          case 83:
            Write((QueryWeaponCategoryReq)msg, writer);
            break;
          case 84:
            Write((QueryWeaponCategoryRes)msg, writer);
            break;
          case 85:
            Write((QueryRankListReq)msg, writer);
            break;
          case 86:
            Write((QueryRankListRes)msg, writer);
            break;
          case 87:
            Write((UpdateFacebookInfoReq)msg, writer);
            break;
          case 88:
            Write((UpdateFacebookInfoRes)msg, writer);
            break;
          case 89:
            Write((UpdateFacebookFriendsReq)msg, writer);
            break;
          case 90:
            Write((UpdateFacebookFriendsRes)msg, writer);
            break;
          case 91:
            Write((AddCombatMessageContentReq)msg, writer);
            break;
          case 92:
            Write((AddCombatMessageContentRes)msg, writer);
            break;
          case 93:
            Write((UpdateChallengeMessageReq)msg, writer);
            break;
          case 94:
            Write((UpdateChallengeMessageRes)msg, writer);
            break;
          case 95:
            Write((QueryStoryQuestListReq)msg, writer);
            break;
          case 96:
            Write((QueryStoryQuestListRes)msg, writer);
            break;
          case 97:
            Write((FinishStoryQuestReq)msg, writer);
            break;
          case 98:
            Write((FinishStoryQuestRes)msg, writer);
            break;
          case 99:
            Write((DoStoryQuestReq)msg, writer);
            break;
          case 100:
            Write((DoStoryQuestRes)msg, writer);
            break;
          case 101:
            Write((UpdateQuestNewFlagReq)msg, writer);
            break;
          case 102:
            Write((UpdateQuestNewFlagRes)msg, writer);
            break;
          case 103:
            Write((AddFollowerSlotReq)msg, writer);
            break;
          case 104:
            Write((AddFollowerSlotRes)msg, writer);
            break;
          case 105:
            Write((RemoveFollowerReq)msg, writer);
            break;
          case 106:
            Write((RemoveFollowerRes)msg, writer);
            break;
          case 107:
            Write((AddFollowerMoodReq)msg, writer);
            break;
          case 108:
            Write((AddFollowerMoodRes)msg, writer);
            break;
          case 109:
            Write((QueryFollowerWorkListReq)msg, writer);
            break;
          case 110:
            Write((QueryFollowerWorkListRes)msg, writer);
            break;
          case 111:
            Write((StartFollowerWorkReq)msg, writer);
            break;
          case 112:
            Write((StartFollowerWorkRes)msg, writer);
            break;
          case 113:
            Write((EndFollowerWorkReq)msg, writer);
            break;
          case 114:
            Write((EndFollowerWorkRes)msg, writer);
            break;
          case 115:
            Write((ComplementFollowerAtWorkReq)msg, writer);
            break;
          case 116:
            Write((ComplementFollowerAtWorkRes)msg, writer);
            break;
          case 117:
            Write((RemoveFollowerAtWorkReq)msg, writer);
            break;
          case 118:
            Write((RemoveFollowerAtWorkRes)msg, writer);
            break;
          case 119:
            Write((AccelerateFollowerWorkReq)msg, writer);
            break;
          case 120:
            Write((AccelerateFollowerWorkRes)msg, writer);
            break;
          case 121:
            Write((CancelFollowerWorkReq)msg, writer);
            break;
          case 122:
            Write((CancelFollowerWorkRes)msg, writer);
            break;
          case 123:
            Write((RecoverFollowerWorkLossReq)msg, writer);
            break;
          case 124:
            Write((RecoverFollowerWorkLossRes)msg, writer);
            break;
          case 125:
            Write((QueryHelpQuestListReq)msg, writer);
            break;
          case 126:
            Write((QueryHelpQuestListRes)msg, writer);
            break;
          case 127:
            Write((QueryAvatarStatisticsReq)msg, writer);
            break;
          case 128:
            Write((QueryAvatarStatisticsRes)msg, writer);
            break;
          case 129:
            Write((UpdateAvatarStatisticsReq)msg, writer);
            break;
          case 130:
            Write((UpdateAvatarStatisticsRes)msg, writer);
            break;
          case 131:
            Write((UpdateHelpQuestReq)msg, writer);
            break;
          case 132:
            Write((UpdateHelpQuestRes)msg, writer);
            break;
          // AddAchievement at 133 flips the parity again. The previous pair was 131 and 132, and
          // the next pair starts at 134, an even key.
          case 133:
            Write((AddAchievement)msg, writer);
            break;
          case 134:
            Write((AddMoneyReq)msg, writer);
            break;
          case 135:
            Write((AddMoneyRes)msg, writer);
            break;
          case 136:
            Write((SendAPNTokenReq)msg, writer);
            break;
          case 137:
            Write((SendAPNTokenRes)msg, writer);
            break;
          case 138:
            Write((ReportAddingQQFriendReq)msg, writer);
            break;
          case 139:
            Write((ReportAddingQQFriendRes)msg, writer);
            break;
          case 140:
            Write((ReportSendingMicroblogReq)msg, writer);
            break;
          case 141:
            Write((ReportSendingMicroblogRes)msg, writer);
            break;
          case 142:
            Write((UpdateNameReq)msg, writer);
            break;
          case 143:
            Write((UpdateNameRes)msg, writer);
            break;
          case 144:
            Write((RefreshWeaponSkillReq)msg, writer);
            break;
          case 145:
            Write((RefreshWeaponSkillRes)msg, writer);
            break;
          case 146:
            Write((SaveWeaponSkillReq)msg, writer);
            break;
          case 147:
            Write((SaveWeaponSkillRes)msg, writer);
            break;
          case 148:
            Write((SeekSaveHelpReq)msg, writer);
            break;
          case 149:
            Write((SeekSaveHelpRes)msg, writer);
            break;
          case 150:
            Write((ChatReq)msg, writer);
            break;
          case 151:
            Write((ChatRes)msg, writer);
            break;
          // Three lone types in a row, at 152, 153 and 154, put the next request at 155. Three is
          // odd, so the parity flips: the request at 150 sat at an even key, and the one at 155
          // sits at an odd key.
          case 152:
            Write((AddWorldChatMessage)msg, writer);
            break;
          case 153:
            Write((AddGuildChatMessage)msg, writer);
            break;
          case 154:
            Write((AddSystemMessage)msg, writer);
            break;
          case 155:
            Write((SellFacadeReq)msg, writer);
            break;
          case 156:
            Write((SellFacadeRes)msg, writer);
            break;
          case 157:
            Write((SynchronizeMoneyReq)msg, writer);
            break;
          case 158:
            Write((SynchronizeMoneyRes)msg, writer);
            break;
          case 159:
            Write((QueryTournamentReq)msg, writer);
            break;
          case 160:
            Write((QueryTournamentRes)msg, writer);
            break;
          case 161:
            Write((ApplyTournamentReq)msg, writer);
            break;
          case 162:
            Write((ApplyTournamentRes)msg, writer);
            break;
          case 163:
            Write((GetTournamentWagerReq)msg, writer);
            break;
          case 164:
            Write((GetTournamentWagerRes)msg, writer);
            break;
          case 165:
            Write((SellConsumableReq)msg, writer);
            break;
          case 166:
            Write((SellConsumableRes)msg, writer);
            break;
          case 167:
            Write((ExchangeGameMoneyReq)msg, writer);
            break;
          case 168:
            Write((ExchangeGameMoneyRes)msg, writer);
            break;
          case 169:
            Write((UpdateDailyTaskReq)msg, writer);
            break;
          case 170:
            Write((UpdateDailyTaskRes)msg, writer);
            break;
          case 171:
            Write((BuyPointReq)msg, writer);
            break;
          case 172:
            Write((BuyPointRes)msg, writer);
            break;
          case 173:
            Write((QueryDungeonOwnerMoneyReq)msg, writer);
            break;
          case 174:
            Write((QueryDungeonOwnerMoneyRes)msg, writer);
            break;
          case 175:
            Write((GetDungeonOwnerMoneyReq)msg, writer);
            break;
          case 176:
            Write((GetDungeonOwnerMoneyRes)msg, writer);
            break;
          case 177:
            Write((AuthTokenReq)msg, writer);
            break;
          case 178:
            Write((AuthTokenRes)msg, writer);
            break;
          case 179:
            Write((EnterWorldChatChannelReq)msg, writer);
            break;
          case 180:
            Write((EnterWorldChatChannelRes)msg, writer);
            break;
          case 181:
            Write((EnterGuildChatChannelReq)msg, writer);
            break;
          case 182:
            Write((EnterGuildChatChannelRes)msg, writer);
            break;
          case 183:
            Write((LoginReq)msg, writer);
            break;
          case 184:
            Write((LoginRes)msg, writer);
            break;
          case 185:
            Write((QueryManifestReq)msg, writer);
            break;
          case 186:
            Write((QueryManifestRes)msg, writer);
            break;
          // CombatRes at 187 is the response named after CombatReq at 16. Keys 187 through 195 are
          // nine types without a request before them. Nine is odd, so the pair pattern resumes at
          // 196 with a request at an even key, after the request at 185 sat at an odd one.
          case 187:
            Write((CombatRes)msg, writer);
            break;
          case 188:
            Write((ActionRecord)msg, writer);
            break;
          case 189:
            Write((CombatRecord)msg, writer);
            break;
          case 190:
            Write((CombatResult)msg, writer);
            break;
          case 191:
            Write((EventRecord)msg, writer);
            break;
          case 192:
            Write((EventTargetRecord)msg, writer);
            break;
          case 193:
            Write((RoundRecord)msg, writer);
            break;
          case 194:
            Write((TurnRecord)msg, writer);
            break;
          case 195:
            Write((CombatAttribute)msg, writer);
            break;
          case 196:
            Write((QueryGoodsListReq)msg, writer);
            break;
          case 197:
            Write((QueryGoodsListRes)msg, writer);
            break;
          case 198:
            Write((QueryAnnouncementListReq)msg, writer);
            break;
          case 199:
            Write((QueryAnnouncementListRes)msg, writer);
            break;
          case 200:
            Write((QueryFacadeGoodsListReq)msg, writer);
            break;
          case 201:
            Write((QueryFacadeGoodsListRes)msg, writer);
            break;
          case 202:
            Write((QueryInitDataReq)msg, writer);
            break;
          case 203:
            Write((QueryInitDataRes)msg, writer);
            break;
          case 204:
            Write((StealFollowerWorkIncomeReq)msg, writer);
            break;
          case 205:
            Write((StealFollowerWorkIncomeRes)msg, writer);
            break;
          case 206:
            Write((QueryFollowerWorkInfoReq)msg, writer);
            break;
          case 207:
            Write((QueryFollowerWorkInfoRes)msg, writer);
            break;
          case 208:
            Write((ResetDungeonReq)msg, writer);
            break;
          case 209:
            Write((ResetDungeonRes)msg, writer);
            break;
          case 210:
            Write((CreateGuildReq)msg, writer);
            break;
          case 211:
            Write((CreateGuildRes)msg, writer);
            break;
          case 212:
            Write((QueryGuildReq)msg, writer);
            break;
          case 213:
            Write((QueryGuildRes)msg, writer);
            break;
          case 214:
            Write((ApplyJoinGuildReq)msg, writer);
            break;
          case 215:
            Write((ApplyJoinGuildRes)msg, writer);
            break;
          case 216:
            Write((InviteJoinGuildReq)msg, writer);
            break;
          case 217:
            Write((InviteJoinGuildRes)msg, writer);
            break;
          case 218:
            Write((InitiativeQuitGuildReq)msg, writer);
            break;
          case 219:
            Write((InitiativeQuitGuildRes)msg, writer);
            break;
          case 220:
            Write((PassiveQuitGuildReq)msg, writer);
            break;
          case 221:
            Write((PassiveQuitGuildRes)msg, writer);
            break;
          case 222:
            Write((AppointPostReq)msg, writer);
            break;
          case 223:
            Write((AppointPostRes)msg, writer);
            break;
          case 224:
            Write((ConfirmJoinGuildReq)msg, writer);
            break;
          case 225:
            Write((ConfirmJoinGuildRes)msg, writer);
            break;
          case 226:
            Write((ConfirmInviteJoinGuildReq)msg, writer);
            break;
          case 227:
            Write((ConfirmInviteJoinGuildRes)msg, writer);
            break;
          case 228:
            Write((EditGuildDeclarationReq)msg, writer);
            break;
          case 229:
            Write((EditGuildDeclarationRes)msg, writer);
            break;
          case 230:
            Write((DonateGuildItemReq)msg, writer);
            break;
          case 231:
            Write((DonateGuildItemRes)msg, writer);
            break;
          case 232:
            Write((GetGuildMonsterRewardReq)msg, writer);
            break;
          case 233:
            Write((GetGuildMonsterRewardRes)msg, writer);
            break;
          case 234:
            Write((TrainPlayerPropertyReq)msg, writer);
            break;
          case 235:
            Write((TrainPlayerPropertyRes)msg, writer);
            break;
          case 236:
            Write((ChooseProficientReq)msg, writer);
            break;
          case 237:
            Write((ChooseProficientRes)msg, writer);
            break;
          case 238:
            Write((UpgradeEquipmentLevelReq)msg, writer);
            break;
          case 239:
            Write((UpgradeEquipmentLevelRes)msg, writer);
            break;
          case 240:
            Write((UpgradeEquipmentQualityReq)msg, writer);
            break;
          case 241:
            Write((UpgradeEquipmentQualityRes)msg, writer);
            break;
          case 242:
            Write((InheritEquipmentReq)msg, writer);
            break;
          case 243:
            Write((InheritEquipmentRes)msg, writer);
            break;
          case 244:
            Write((SellEquipmentReq)msg, writer);
            break;
          case 245:
            Write((SellEquipmentRes)msg, writer);
            break;
          case 246:
            Write((FillUpgradeEquipmentQualityMaterialReq)msg, writer);
            break;
          case 247:
            Write((FillUpgradeEquipmentQualityMaterialRes)msg, writer);
            break;
          case 248:
            Write((OpenProtectFollowerReq)msg, writer);
            break;
          // OpenProtectFollowerRes at 249 holds the last key with a Req or Res suffix. Keys 10 to
          // 249 span 240 entries that mix request and response pairs with the lone types noted
          // above.
          case 249:
            Write((OpenProtectFollowerRes)msg, writer);
            break;
          // From 250 to 296, no type name carries a Req or Res suffix, so no parity rule applies
          // in this range. Each key simply names one type, cast and written the same way as the
          // message keys before it.
          case 250:
            Write((Facade)msg, writer);
            break;
          case 251:
            Write((Equipment)msg, writer);
            break;
          case 252:
            Write((AvatarState)msg, writer);
            break;
          case 253:
            Write((SocialUnit)msg, writer);
            break;
          case 254:
            Write((MasterFollowerUnit)msg, writer);
            break;
          case 255:
            Write((FriendUnit)msg, writer);
            break;
          case 256:
            Write((CombatTimes)msg, writer);
            break;
          case 257:
            Write((AvatarStatistics)msg, writer);
            break;
          case 258:
            Write((AvatarGuild)msg, writer);
            break;
          case 259:
            Write((AvatarProperty)msg, writer);
            break;
          case 260:
            Write((WeaponAttribute)msg, writer);
            break;
          case 261:
            Write((Friend)msg, writer);
            break;
          case 262:
            Write((FollowerWorkInfo)msg, writer);
            break;
          case 263:
            Write((CombatMessage)msg, writer);
            break;
          case 264:
            Write((Quest)msg, writer);
            break;
          case 265:
            Write((Levelup)msg, writer);
            break;
          case 266:
            Write((WeaponCategory)msg, writer);
            break;
          case 267:
            Write((RankUnit)msg, writer);
            break;
          case 268:
            Write((ChatMessage)msg, writer);
            break;
          case 269:
            Write((SystemMessage)msg, writer);
            break;
          case 270:
            Write((Tournament)msg, writer);
            break;
          case 271:
            Write((TournamentApplyingInfo)msg, writer);
            break;
          case 272:
            Write((TournamentResult)msg, writer);
            break;
          case 273:
            Write((DungeonReward)msg, writer);
            break;
          case 274:
            Write((GuildCombat)msg, writer);
            break;
          // CombatResult.Result is nested inside CombatResult, yet it has its own key, 275,
          // separate from CombatResult at 190. The qualified name in the cast selects the Write
          // overload for the nested type, not the one for the outer type.
          case 275:
            Write((CombatResult.Result)msg, writer);
            break;
          case 276:
            Write((Announcement)msg, writer);
            break;
          case 277:
            Write((ServerControlParameters)msg, writer);
            break;
          case 278:
            Write((Dungeon)msg, writer);
            break;
          case 279:
            Write((ExchangeSetting)msg, writer);
            break;
          case 280:
            Write((BonusSetting)msg, writer);
            break;
          case 281:
            Write((DefaultMessage)msg, writer);
            break;
          case 282:
            Write((Guild)msg, writer);
            break;
          case 283:
            Write((GuildUnit)msg, writer);
            break;
          case 284:
            Write((DeltaValue)msg, writer);
            break;
          case 285:
            Write((StealMessage)msg, writer);
            break;
          case 286:
            Write((AvatarLevelup)msg, writer);
            break;
          case 287:
            Write((WeaponLevelup)msg, writer);
            break;
          case 288:
            Write((GuildRankUnit)msg, writer);
            break;
          case 289:
            Write((TournamentGroup)msg, writer);
            break;
          case 290:
            Write((TournamentGroupConfig)msg, writer);
            break;
          case 291:
            Write((DungeonRewardItem)msg, writer);
            break;
          case 292:
            Write((CombatCostConsumable)msg, writer);
            break;
          case 293:
            Write((SkillUpgradeConfig)msg, writer);
            break;
          case 294:
            Write((GuildApplicantUnit)msg, writer);
            break;
          // WeaponLevelup.WeaponLevelData has key 295, separate from WeaponLevelup at 287. It
          // follows the same rule as 275: a nested type is dispatched by its own key and its own
          // overload.
          case 295:
            Write((WeaponLevelup.WeaponLevelData)msg, writer);
            break;
          // 296 is the highest key, so 297 is the first free one. Appending a new type there
          // leaves every existing key unchanged. Inserting one in the middle would shift every
          // later key by one, and each shifted key would have to shift the same way in the model's
          // type-to-key lookup, or the casts here would throw InvalidCastException for the moved
          // types.
          case 296:
            Write((TournamentNode)msg, writer);
            break;
        }
    }
  }

