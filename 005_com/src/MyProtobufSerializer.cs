/*
 * Converts a set of game protocol message types to and from the protobuf wire format by hand, as a
 * custom protobuf-net type model. The constructor fills a fixed array of the message types the
 * model knows about. Each type then gets a static Write/Read pair: Write emits numbered Variant
 * fields from the object's members, and Read walks the field headers of an incoming message and
 * assigns the matching members. Read may start from a null object, creates it lazily on the first
 * field or at the end, and skips field numbers it does not recognise, so readers tolerate newer
 * senders.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MyProtobufSerializer : TypeModel
{
    /// <summary>
    /// Types this model handles, filled once by the constructor. Being readonly, the array
    /// reference cannot be replaced after construction, and no shown code changes its entries.
    /// </summary>
    readonly Type[] knownTypes;
    /// <summary>
    /// Builds the known-type list; no serializer state beyond this array is set up here, so the
    /// static Write/Read methods below do not depend on an instance.
    /// </summary>
    public MyProtobufSerializer()
    {
        // Nested types such as CombatResult.Result and WeaponLevelup.WeaponLevelData are listed as
        // separate entries. Every message class that is sent on its own or as a member of another
        // message appears here.
        knownTypes = new Type[] {
            typeof(com.weldanix.corgi.protocol.NetUID),
            typeof(com.weldanix.corgi.protocol.Weapon),
            typeof(com.weldanix.corgi.protocol.Skill),
            typeof(com.weldanix.corgi.protocol.Consumable),
            typeof(com.weldanix.corgi.protocol.AvatarAttribute),
            typeof(com.weldanix.corgi.protocol.AvatarData),
            typeof(com.weldanix.corgi.protocol.PlayerData),
            typeof(com.weldanix.corgi.protocol.Goods),
            typeof(com.weldanix.corgi.protocol.GoodsItem),
            typeof(com.weldanix.corgi.protocol.MiniSocialUnit),
            typeof(com.weldanix.corgi.protocol.QueryPlayerInfoReq),
            typeof(com.weldanix.corgi.protocol.QueryPlayerInfoRes),
            typeof(com.weldanix.corgi.protocol.QueryAvatarInfoReq),
            typeof(com.weldanix.corgi.protocol.QueryAvatarInfoRes),
            typeof(com.weldanix.corgi.protocol.QueryOpponentsReq),
            typeof(com.weldanix.corgi.protocol.QueryOpponentsRes),
            typeof(com.weldanix.corgi.protocol.CombatReq),
            typeof(com.weldanix.corgi.protocol.QueryCombatRecordReq),
            typeof(com.weldanix.corgi.protocol.QueryCombatRecordRes),
            typeof(com.weldanix.corgi.protocol.CreateAvatarReq),
            typeof(com.weldanix.corgi.protocol.CreateAvatarRes),
            typeof(com.weldanix.corgi.protocol.AddEquipment),
            typeof(com.weldanix.corgi.protocol.EquipWeaponReq),
            typeof(com.weldanix.corgi.protocol.EquipWeaponRes),
            typeof(com.weldanix.corgi.protocol.AddCombatBonusReq),
            typeof(com.weldanix.corgi.protocol.AddCombatBonusRes),
            typeof(com.weldanix.corgi.protocol.RaffleWeaponReq),
            typeof(com.weldanix.corgi.protocol.RaffleWeaponRes),
            typeof(com.weldanix.corgi.protocol.ReplaceWeaponReq),
            typeof(com.weldanix.corgi.protocol.ReplaceWeaponRes),
            typeof(com.weldanix.corgi.protocol.UnequipWeaponReq),
            typeof(com.weldanix.corgi.protocol.UnequipWeaponRes),
            typeof(com.weldanix.corgi.protocol.FuseWeaponReq),
            typeof(com.weldanix.corgi.protocol.FuseWeaponRes),
            typeof(com.weldanix.corgi.protocol.BuyGoodsReq),
            typeof(com.weldanix.corgi.protocol.BuyGoodsRes),
            typeof(com.weldanix.corgi.protocol.ChangeFacadeReq),
            typeof(com.weldanix.corgi.protocol.ChangeFacadeRes),
            typeof(com.weldanix.corgi.protocol.UseConsumableReq),
            typeof(com.weldanix.corgi.protocol.UseConsumableRes),
            typeof(com.weldanix.corgi.protocol.SetEmailReq),
            typeof(com.weldanix.corgi.protocol.SetEmailRes),
            typeof(com.weldanix.corgi.protocol.UpdatePasswordReq),
            typeof(com.weldanix.corgi.protocol.UpdatePasswordRes),
            typeof(com.weldanix.corgi.protocol.AddFriendReq),
            typeof(com.weldanix.corgi.protocol.AddFriendRes),
            typeof(com.weldanix.corgi.protocol.QueryFriendListReq),
            typeof(com.weldanix.corgi.protocol.QueryFriendListRes),
            typeof(com.weldanix.corgi.protocol.QueryRequestedFriendListReq),
            typeof(com.weldanix.corgi.protocol.QueryRequestedFriendListRes),
            typeof(com.weldanix.corgi.protocol.AcceptFriendReq),
            typeof(com.weldanix.corgi.protocol.AcceptFriendRes),
            typeof(com.weldanix.corgi.protocol.DenyFriendReq),
            typeof(com.weldanix.corgi.protocol.DenyFriendRes),
            typeof(com.weldanix.corgi.protocol.RemoveFriendReq),
            typeof(com.weldanix.corgi.protocol.RemoveFriendRes),
            typeof(com.weldanix.corgi.protocol.SetReferrerCodeReq),
            typeof(com.weldanix.corgi.protocol.SetReferrerCodeRes),
            typeof(com.weldanix.corgi.protocol.QueryFollowerReq),
            typeof(com.weldanix.corgi.protocol.QueryFollowerRes),
            typeof(com.weldanix.corgi.protocol.RecruitFollowerReq),
            typeof(com.weldanix.corgi.protocol.RecruitFollowerRes),
            typeof(com.weldanix.corgi.protocol.CollectFollowerCoinBonusReq),
            typeof(com.weldanix.corgi.protocol.CollectFollowerCoinBonusRes),
            typeof(com.weldanix.corgi.protocol.QueryCombatMessageListReq),
            typeof(com.weldanix.corgi.protocol.QueryCombatMessageListRes),
            typeof(com.weldanix.corgi.protocol.AddCombatMessage),
            typeof(com.weldanix.corgi.protocol.CreateAccountReq),
            typeof(com.weldanix.corgi.protocol.CreateAccountRes),
            typeof(com.weldanix.corgi.protocol.AddSkillReq),
            typeof(com.weldanix.corgi.protocol.AddSkillRes),
            typeof(com.weldanix.corgi.protocol.RemoveSkillReq),
            typeof(com.weldanix.corgi.protocol.RemoveSkillRes),
            typeof(com.weldanix.corgi.protocol.UpgradeSkillReq),
            typeof(com.weldanix.corgi.protocol.UpgradeSkillRes),
            typeof(com.weldanix.corgi.protocol.QueryQuestReq),
            typeof(com.weldanix.corgi.protocol.QueryQuestRes),
            typeof(com.weldanix.corgi.protocol.DoQuestReq),
            typeof(com.weldanix.corgi.protocol.DoQuestRes),
            typeof(com.weldanix.corgi.protocol.ApplePurchaseReq),
            typeof(com.weldanix.corgi.protocol.ApplePurchaseRes),
            typeof(com.weldanix.corgi.protocol.PolishWeaponReq),
            typeof(com.weldanix.corgi.protocol.PolishWeaponRes),
            typeof(com.weldanix.corgi.protocol.QueryWeaponCategoryReq),
            typeof(com.weldanix.corgi.protocol.QueryWeaponCategoryRes),
            typeof(com.weldanix.corgi.protocol.QueryRankListReq),
            typeof(com.weldanix.corgi.protocol.QueryRankListRes),
            typeof(com.weldanix.corgi.protocol.UpdateFacebookInfoReq),
            typeof(com.weldanix.corgi.protocol.UpdateFacebookInfoRes),
            typeof(com.weldanix.corgi.protocol.UpdateFacebookFriendsReq),
            typeof(com.weldanix.corgi.protocol.UpdateFacebookFriendsRes),
            typeof(com.weldanix.corgi.protocol.AddCombatMessageContentReq),
            typeof(com.weldanix.corgi.protocol.AddCombatMessageContentRes),
            typeof(com.weldanix.corgi.protocol.UpdateChallengeMessageReq),
            typeof(com.weldanix.corgi.protocol.UpdateChallengeMessageRes),
            typeof(com.weldanix.corgi.protocol.QueryStoryQuestListReq),
            typeof(com.weldanix.corgi.protocol.QueryStoryQuestListRes),
            typeof(com.weldanix.corgi.protocol.FinishStoryQuestReq),
            typeof(com.weldanix.corgi.protocol.FinishStoryQuestRes),
            typeof(com.weldanix.corgi.protocol.DoStoryQuestReq),
            typeof(com.weldanix.corgi.protocol.DoStoryQuestRes),
            typeof(com.weldanix.corgi.protocol.UpdateQuestNewFlagReq),
            typeof(com.weldanix.corgi.protocol.UpdateQuestNewFlagRes),
            typeof(com.weldanix.corgi.protocol.AddFollowerSlotReq),
            typeof(com.weldanix.corgi.protocol.AddFollowerSlotRes),
            typeof(com.weldanix.corgi.protocol.RemoveFollowerReq),
            typeof(com.weldanix.corgi.protocol.RemoveFollowerRes),
            typeof(com.weldanix.corgi.protocol.AddFollowerMoodReq),
            typeof(com.weldanix.corgi.protocol.AddFollowerMoodRes),
            typeof(com.weldanix.corgi.protocol.QueryFollowerWorkListReq),
            typeof(com.weldanix.corgi.protocol.QueryFollowerWorkListRes),
            typeof(com.weldanix.corgi.protocol.StartFollowerWorkReq),
            typeof(com.weldanix.corgi.protocol.StartFollowerWorkRes),
            typeof(com.weldanix.corgi.protocol.EndFollowerWorkReq),
            typeof(com.weldanix.corgi.protocol.EndFollowerWorkRes),
            typeof(com.weldanix.corgi.protocol.ComplementFollowerAtWorkReq),
            typeof(com.weldanix.corgi.protocol.ComplementFollowerAtWorkRes),
            typeof(com.weldanix.corgi.protocol.RemoveFollowerAtWorkReq),
            typeof(com.weldanix.corgi.protocol.RemoveFollowerAtWorkRes),
            typeof(com.weldanix.corgi.protocol.AccelerateFollowerWorkReq),
            typeof(com.weldanix.corgi.protocol.AccelerateFollowerWorkRes),
            typeof(com.weldanix.corgi.protocol.CancelFollowerWorkReq),
            typeof(com.weldanix.corgi.protocol.CancelFollowerWorkRes),
            typeof(com.weldanix.corgi.protocol.RecoverFollowerWorkLossReq),
            typeof(com.weldanix.corgi.protocol.RecoverFollowerWorkLossRes),
            typeof(com.weldanix.corgi.protocol.QueryHelpQuestListReq),
            typeof(com.weldanix.corgi.protocol.QueryHelpQuestListRes),
            typeof(com.weldanix.corgi.protocol.QueryAvatarStatisticsReq),
            typeof(com.weldanix.corgi.protocol.QueryAvatarStatisticsRes),
            typeof(com.weldanix.corgi.protocol.UpdateAvatarStatisticsReq),
            typeof(com.weldanix.corgi.protocol.UpdateAvatarStatisticsRes),
            typeof(com.weldanix.corgi.protocol.UpdateHelpQuestReq),
            typeof(com.weldanix.corgi.protocol.UpdateHelpQuestRes),
            typeof(com.weldanix.corgi.protocol.AddAchievement),
            typeof(com.weldanix.corgi.protocol.AddMoneyReq),
            typeof(com.weldanix.corgi.protocol.AddMoneyRes),
            typeof(com.weldanix.corgi.protocol.SendAPNTokenReq),
            typeof(com.weldanix.corgi.protocol.SendAPNTokenRes),
            typeof(com.weldanix.corgi.protocol.ReportAddingQQFriendReq),
            typeof(com.weldanix.corgi.protocol.ReportAddingQQFriendRes),
            typeof(com.weldanix.corgi.protocol.ReportSendingMicroblogReq),
            typeof(com.weldanix.corgi.protocol.ReportSendingMicroblogRes),
            typeof(com.weldanix.corgi.protocol.UpdateNameReq),
            typeof(com.weldanix.corgi.protocol.UpdateNameRes),
            typeof(com.weldanix.corgi.protocol.RefreshWeaponSkillReq),
            typeof(com.weldanix.corgi.protocol.RefreshWeaponSkillRes),
            typeof(com.weldanix.corgi.protocol.SaveWeaponSkillReq),
            typeof(com.weldanix.corgi.protocol.SaveWeaponSkillRes),
            typeof(com.weldanix.corgi.protocol.SeekSaveHelpReq),
            typeof(com.weldanix.corgi.protocol.SeekSaveHelpRes),
            typeof(com.weldanix.corgi.protocol.ChatReq),
            typeof(com.weldanix.corgi.protocol.ChatRes),
            typeof(com.weldanix.corgi.protocol.AddWorldChatMessage),
            typeof(com.weldanix.corgi.protocol.AddGuildChatMessage),
            typeof(com.weldanix.corgi.protocol.AddSystemMessage),
            typeof(com.weldanix.corgi.protocol.SellFacadeReq),
            typeof(com.weldanix.corgi.protocol.SellFacadeRes),
            typeof(com.weldanix.corgi.protocol.SynchronizeMoneyReq),
            typeof(com.weldanix.corgi.protocol.SynchronizeMoneyRes),
            typeof(com.weldanix.corgi.protocol.QueryTournamentReq),
            typeof(com.weldanix.corgi.protocol.QueryTournamentRes),
            typeof(com.weldanix.corgi.protocol.ApplyTournamentReq),
            typeof(com.weldanix.corgi.protocol.ApplyTournamentRes),
            typeof(com.weldanix.corgi.protocol.GetTournamentWagerReq),
            typeof(com.weldanix.corgi.protocol.GetTournamentWagerRes),
            typeof(com.weldanix.corgi.protocol.SellConsumableReq),
            typeof(com.weldanix.corgi.protocol.SellConsumableRes),
            typeof(com.weldanix.corgi.protocol.ExchangeGameMoneyReq),
            typeof(com.weldanix.corgi.protocol.ExchangeGameMoneyRes),
            typeof(com.weldanix.corgi.protocol.UpdateDailyTaskReq),
            typeof(com.weldanix.corgi.protocol.UpdateDailyTaskRes),
            typeof(com.weldanix.corgi.protocol.BuyPointReq),
            typeof(com.weldanix.corgi.protocol.BuyPointRes),
            typeof(com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyReq),
            typeof(com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyRes),
            typeof(com.weldanix.corgi.protocol.GetDungeonOwnerMoneyReq),
            typeof(com.weldanix.corgi.protocol.GetDungeonOwnerMoneyRes),
            typeof(com.weldanix.corgi.protocol.AuthTokenReq),
            typeof(com.weldanix.corgi.protocol.AuthTokenRes),
            typeof(com.weldanix.corgi.protocol.EnterWorldChatChannelReq),
            typeof(com.weldanix.corgi.protocol.EnterWorldChatChannelRes),
            typeof(com.weldanix.corgi.protocol.EnterGuildChatChannelReq),
            typeof(com.weldanix.corgi.protocol.EnterGuildChatChannelRes),
            typeof(com.weldanix.corgi.protocol.LoginReq),
            typeof(com.weldanix.corgi.protocol.LoginRes),
            typeof(com.weldanix.corgi.protocol.QueryManifestReq),
            typeof(com.weldanix.corgi.protocol.QueryManifestRes),
            typeof(com.weldanix.corgi.protocol.CombatRes),
            typeof(com.weldanix.corgi.protocol.ActionRecord),
            typeof(com.weldanix.corgi.protocol.CombatRecord),
            typeof(com.weldanix.corgi.protocol.CombatResult),
            typeof(com.weldanix.corgi.protocol.EventRecord),
            typeof(com.weldanix.corgi.protocol.EventTargetRecord),
            typeof(com.weldanix.corgi.protocol.RoundRecord),
            typeof(com.weldanix.corgi.protocol.TurnRecord),
            typeof(com.weldanix.corgi.protocol.CombatAttribute),
            typeof(com.weldanix.corgi.protocol.QueryGoodsListReq),
            typeof(com.weldanix.corgi.protocol.QueryGoodsListRes),
            typeof(com.weldanix.corgi.protocol.QueryAnnouncementListReq),
            typeof(com.weldanix.corgi.protocol.QueryAnnouncementListRes),
            typeof(com.weldanix.corgi.protocol.QueryFacadeGoodsListReq),
            typeof(com.weldanix.corgi.protocol.QueryFacadeGoodsListRes),
            typeof(com.weldanix.corgi.protocol.QueryInitDataReq),
            typeof(com.weldanix.corgi.protocol.QueryInitDataRes),
            typeof(com.weldanix.corgi.protocol.StealFollowerWorkIncomeReq),
            typeof(com.weldanix.corgi.protocol.StealFollowerWorkIncomeRes),
            typeof(com.weldanix.corgi.protocol.QueryFollowerWorkInfoReq),
            typeof(com.weldanix.corgi.protocol.QueryFollowerWorkInfoRes),
            typeof(com.weldanix.corgi.protocol.ResetDungeonReq),
            typeof(com.weldanix.corgi.protocol.ResetDungeonRes),
            typeof(com.weldanix.corgi.protocol.CreateGuildReq),
            typeof(com.weldanix.corgi.protocol.CreateGuildRes),
            typeof(com.weldanix.corgi.protocol.QueryGuildReq),
            typeof(com.weldanix.corgi.protocol.QueryGuildRes),
            typeof(com.weldanix.corgi.protocol.ApplyJoinGuildReq),
            typeof(com.weldanix.corgi.protocol.ApplyJoinGuildRes),
            typeof(com.weldanix.corgi.protocol.InviteJoinGuildReq),
            typeof(com.weldanix.corgi.protocol.InviteJoinGuildRes),
            typeof(com.weldanix.corgi.protocol.InitiativeQuitGuildReq),
            typeof(com.weldanix.corgi.protocol.InitiativeQuitGuildRes),
            typeof(com.weldanix.corgi.protocol.PassiveQuitGuildReq),
            typeof(com.weldanix.corgi.protocol.PassiveQuitGuildRes),
            typeof(com.weldanix.corgi.protocol.AppointPostReq),
            typeof(com.weldanix.corgi.protocol.AppointPostRes),
            typeof(com.weldanix.corgi.protocol.ConfirmJoinGuildReq),
            typeof(com.weldanix.corgi.protocol.ConfirmJoinGuildRes),
            typeof(com.weldanix.corgi.protocol.ConfirmInviteJoinGuildReq),
            typeof(com.weldanix.corgi.protocol.ConfirmInviteJoinGuildRes),
            typeof(com.weldanix.corgi.protocol.EditGuildDeclarationReq),
            typeof(com.weldanix.corgi.protocol.EditGuildDeclarationRes),
            typeof(com.weldanix.corgi.protocol.DonateGuildItemReq),
            typeof(com.weldanix.corgi.protocol.DonateGuildItemRes),
            typeof(com.weldanix.corgi.protocol.GetGuildMonsterRewardReq),
            typeof(com.weldanix.corgi.protocol.GetGuildMonsterRewardRes),
            typeof(com.weldanix.corgi.protocol.TrainPlayerPropertyReq),
            typeof(com.weldanix.corgi.protocol.TrainPlayerPropertyRes),
            typeof(com.weldanix.corgi.protocol.ChooseProficientReq),
            typeof(com.weldanix.corgi.protocol.ChooseProficientRes),
            typeof(com.weldanix.corgi.protocol.UpgradeEquipmentLevelReq),
            typeof(com.weldanix.corgi.protocol.UpgradeEquipmentLevelRes),
            typeof(com.weldanix.corgi.protocol.UpgradeEquipmentQualityReq),
            typeof(com.weldanix.corgi.protocol.UpgradeEquipmentQualityRes),
            typeof(com.weldanix.corgi.protocol.InheritEquipmentReq),
            typeof(com.weldanix.corgi.protocol.InheritEquipmentRes),
            typeof(com.weldanix.corgi.protocol.SellEquipmentReq),
            typeof(com.weldanix.corgi.protocol.SellEquipmentRes),
            typeof(com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialReq),
            typeof(com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialRes),
            typeof(com.weldanix.corgi.protocol.OpenProtectFollowerReq),
            typeof(com.weldanix.corgi.protocol.OpenProtectFollowerRes),
            typeof(com.weldanix.corgi.protocol.Facade),
            typeof(com.weldanix.corgi.protocol.Equipment),
            typeof(com.weldanix.corgi.protocol.AvatarState),
            typeof(com.weldanix.corgi.protocol.SocialUnit),
            typeof(com.weldanix.corgi.protocol.MasterFollowerUnit),
            typeof(com.weldanix.corgi.protocol.FriendUnit),
            typeof(com.weldanix.corgi.protocol.CombatTimes),
            typeof(com.weldanix.corgi.protocol.AvatarStatistics),
            typeof(com.weldanix.corgi.protocol.AvatarGuild),
            typeof(com.weldanix.corgi.protocol.AvatarProperty),
            typeof(com.weldanix.corgi.protocol.WeaponAttribute),
            typeof(com.weldanix.corgi.protocol.Friend),
            typeof(com.weldanix.corgi.protocol.FollowerWorkInfo),
            typeof(com.weldanix.corgi.protocol.CombatMessage),
            typeof(com.weldanix.corgi.protocol.Quest),
            typeof(com.weldanix.corgi.protocol.Levelup),
            typeof(com.weldanix.corgi.protocol.WeaponCategory),
            typeof(com.weldanix.corgi.protocol.RankUnit),
            typeof(com.weldanix.corgi.protocol.ChatMessage),
            typeof(com.weldanix.corgi.protocol.SystemMessage),
            typeof(com.weldanix.corgi.protocol.Tournament),
            typeof(com.weldanix.corgi.protocol.TournamentApplyingInfo),
            typeof(com.weldanix.corgi.protocol.TournamentResult),
            typeof(com.weldanix.corgi.protocol.DungeonReward),
            typeof(com.weldanix.corgi.protocol.GuildCombat),
            typeof(com.weldanix.corgi.protocol.CombatResult.Result),
            typeof(com.weldanix.corgi.protocol.Announcement),
            typeof(com.weldanix.corgi.protocol.ServerControlParameters),
            typeof(com.weldanix.corgi.protocol.Dungeon),
            typeof(com.weldanix.corgi.protocol.ExchangeSetting),
            typeof(com.weldanix.corgi.protocol.BonusSetting),
            typeof(com.weldanix.corgi.protocol.DefaultMessage),
            typeof(com.weldanix.corgi.protocol.Guild),
            typeof(com.weldanix.corgi.protocol.GuildUnit),
            typeof(com.weldanix.corgi.protocol.DeltaValue),
            typeof(com.weldanix.corgi.protocol.StealMessage),
            typeof(com.weldanix.corgi.protocol.AvatarLevelup),
            typeof(com.weldanix.corgi.protocol.WeaponLevelup),
            typeof(com.weldanix.corgi.protocol.GuildRankUnit),
            typeof(com.weldanix.corgi.protocol.TournamentGroup),
            typeof(com.weldanix.corgi.protocol.TournamentGroupConfig),
            typeof(com.weldanix.corgi.protocol.DungeonRewardItem),
            typeof(com.weldanix.corgi.protocol.CombatCostConsumable),
            typeof(com.weldanix.corgi.protocol.SkillUpgradeConfig),
            typeof(com.weldanix.corgi.protocol.GuildApplicantUnit),
            typeof(com.weldanix.corgi.protocol.WeaponLevelup.WeaponLevelData),
            typeof(com.weldanix.corgi.protocol.TournamentNode)
        };

    }
    /// <summary>
    /// Serializes a NetUID as five Variant fields: 1 type, 2 accountID and 3 sequenceID are always
    /// written, while 4 data1 and 5 data2 are written only when non-zero. Example: type=1,
    /// accountID=300, sequenceID=0, data1=0, data2=7 gives the bytes 08 01 10 AC 02 18 00 28 07.
    /// Each tag byte is (field &lt;&lt; 3) | 0, and 300 becomes the two-byte varint AC 02. Field 4
    /// is absent from that output because data1 is 0.
    /// </summary>
    static void Write(com.weldanix.corgi.protocol.NetUID obj, ProtoWriter writer)
    {
        // An exact type match is required, so an instance of a class derived from NetUID is
        // rejected rather than written as its base. A null obj fails here with a
        // NullReferenceException from GetType, before anything is written.
        if (obj.GetType() != typeof(com.weldanix.corgi.protocol.NetUID))
        {
            // Throws through the library helper, so the writer is left with nothing from this
            // object.
            TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.NetUID), obj.GetType());
        }
        int num;
        // Fields 1 to 3 carry no default check, so zero values are still put on the wire and a
        // reader always sees them explicitly.
        num = obj.type;
        // The header must come before its value; writing the value first would misalign every
        // field after it. WriteInt32 under Variant encodes a negative value as a ten-byte varint,
        // per the protobuf standard.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        int num2;
        num2 = obj.accountID;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        int num3;
        num3 = obj.sequenceID;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num3, writer);
        int num4;
        num4 = obj.data1;
        // A zero data1 is left out entirely; on Read an absent field leaves the target member as
        // it was, so zero and "not sent" look the same to the receiver.
        if (num4 != default(int))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num4, writer);
        }
        int num5;
        num5 = obj.data2;
        // Same rule as data1: only a non-zero data2 produces field 5.
        if (num5 != default(int))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num5, writer);
        }
    }
    /// <summary>
    /// Deserializes a NetUID, either into the given obj or into a new instance when obj is null.
    /// Fields may arrive in any order, and a repeated field number simply overwrites the earlier
    /// value, so the last occurrence wins. Members whose field is absent keep whatever value obj
    /// already had, which matters when reading into an existing object. The result is never null,
    /// even for an empty message.
    /// </summary>
    static com.weldanix.corgi.protocol.NetUID Read(com.weldanix.corgi.protocol.NetUID obj, ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 when the current message has no more fields, which ends the
        // loop; any positive number is a field number to dispatch on.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                // Creation is deferred until a field is actually seen, so a caller-supplied obj is
                // reused and only a null one is replaced. The same check repeats in every branch
                // because any field could be the first to arrive.
                if (object.ReferenceEquals(obj, null))
                {
                    com.weldanix.corgi.protocol.NetUID newObj;
                    newObj = new com.weldanix.corgi.protocol.NetUID();
                    // The new instance is noted with the reader straight after construction,
                    // before its members are filled.
                    ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                // Plain assignment, so if field 1 appears twice, e.g. first 5 then 9, type ends as
                // 9.
                obj.type = reader.ReadInt32();
            }
            else
            {
                if (fieldNumber == 2)
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        com.weldanix.corgi.protocol.NetUID newObj;
                        newObj = new com.weldanix.corgi.protocol.NetUID();
                        ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // Field 2 fills accountID; the always-written fields 1 to 3 from Write land
                    // here and in the neighbouring branches.
                    obj.accountID = reader.ReadInt32();
                }
                else
                {
                    if (fieldNumber == 3)
                    {
                        if (object.ReferenceEquals(obj, null))
                        {
                            com.weldanix.corgi.protocol.NetUID newObj;
                            newObj = new com.weldanix.corgi.protocol.NetUID();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        obj.sequenceID = reader.ReadInt32();
                    }
                    else
                    {
                        if (fieldNumber == 4)
                        {
                            if (object.ReferenceEquals(obj, null))
                            {
                                com.weldanix.corgi.protocol.NetUID newObj;
                                newObj = new com.weldanix.corgi.protocol.NetUID();
                                ProtoReader.NoteObject(newObj, reader);
                                obj = newObj;
                            }
                            // data1 is only reached when the sender wrote a non-zero value,
                            // matching the default check in Write.
                            obj.data1 = reader.ReadInt32();
                        }
                        else
                        {
                            if (fieldNumber == 5)
                            {
                                if (object.ReferenceEquals(obj, null))
                                {
                                    com.weldanix.corgi.protocol.NetUID newObj;
                                    newObj = new com.weldanix.corgi.protocol.NetUID();
                                    ProtoReader.NoteObject(newObj, reader);
                                    obj = newObj;
                                }
                                // Field 5 is the last known NetUID field; any higher or unexpected
                                // number falls through to the skip branch.
                                obj.data2 = reader.ReadInt32();
                            }
                            else
                            {
                                // Even an unknown field forces the object into existence, so a
                                // message made only of unrecognised fields still yields an
                                // instance.
                                if (object.ReferenceEquals(obj, null))
                                {
                                    com.weldanix.corgi.protocol.NetUID newObj;
                                    newObj = new com.weldanix.corgi.protocol.NetUID();
                                    ProtoReader.NoteObject(newObj, reader);
                                    obj = newObj;
                                }
                                // Skips the field's payload by its wire type, keeping the reader
                                // aligned for the next header instead of failing on data this
                                // version does not model.
                                reader.SkipField();
                            }
                        }
                    }
                }
            }
        }
        // An empty message (zero fields) never entered the loop body, so a null obj is created
        // here to keep the non-null return guarantee.
        if (object.ReferenceEquals(obj, null))
        {
            com.weldanix.corgi.protocol.NetUID newObj_;
            newObj_ = new com.weldanix.corgi.protocol.NetUID();
            ProtoReader.NoteObject(newObj_, reader);
            obj = newObj_;
        }
        // Returns either the caller's object, now updated, or the instance created above.
        return obj;
    }
    /// <summary>
    /// Serializes a Weapon as two Variant fields, 1 weaponID and 2 qualityLevel, both written even
    /// when zero. Example: weaponID=3, qualityLevel=0 gives 08 03 10 00.
    /// </summary>
    static void Write(com.weldanix.corgi.protocol.Weapon obj, ProtoWriter writer)
    {
        // Same exact-type rule as for NetUID: a subclass instance throws instead of being written
        // as a Weapon.
        if (obj.GetType() != typeof(com.weldanix.corgi.protocol.Weapon))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.Weapon), obj.GetType());
        }
        int num;
        num = obj.weaponID;
        // No default check here, unlike NetUID's data fields, so a zero weaponID still costs two
        // bytes on the wire.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        int num2;
        num2 = obj.qualityLevel;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
    }
    /// <summary>
    /// Deserializes a Weapon with the same lazy-creation, last-value-wins and skip-unknown rules as
    /// the NetUID reader. Only field numbers 1 and 2 are mapped; a reader built this way ignores
    /// any additional fields a sender adds.
    /// </summary>
    static com.weldanix.corgi.protocol.Weapon Read(com.weldanix.corgi.protocol.Weapon obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            // Field 1 maps to weaponID, field 2 to qualityLevel; the check order does not
            // constrain the order fields arrive in.
            if (fieldNumber == 1)
            {
                if (object.ReferenceEquals(obj, null))
                {
                    com.weldanix.corgi.protocol.Weapon newObj;
                    newObj = new com.weldanix.corgi.protocol.Weapon();
                    ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                obj.weaponID = reader.ReadInt32();
            }
            else
            {
                if (fieldNumber == 2)
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        com.weldanix.corgi.protocol.Weapon newObj;
                        newObj = new com.weldanix.corgi.protocol.Weapon();
                        ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    obj.qualityLevel = reader.ReadInt32();
                }
                else
                {
                    // Any field number other than 1 or 2 is consumed here after making sure obj
                    // exists.
                    if (object.ReferenceEquals(obj, null))
                    {
                        com.weldanix.corgi.protocol.Weapon newObj;
                        newObj = new com.weldanix.corgi.protocol.Weapon();
                        ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    reader.SkipField();
                }
            }
        }
        // Covers the empty-message case so a zero-length Weapon payload still returns a fresh
        // instance rather than null.
        if (object.ReferenceEquals(obj, null))
        {
            com.weldanix.corgi.protocol.Weapon newObj_;
            newObj_ = new com.weldanix.corgi.protocol.Weapon();
            ProtoReader.NoteObject(newObj_, reader);
            obj = newObj_;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a Skill where every field is optional: 1 skillID, 2 level and 3 skillPoint as
    /// Int32 Variants, and 4 isOpen as a Boolean Variant. Each is written only when it differs from
    /// its default, so a Skill with all members at zero and false produces no bytes at all.
    /// Example: skillID=12, level=0, skillPoint=0, isOpen=true gives 08 0C 20 01.
    /// </summary>
    static void Write(com.weldanix.corgi.protocol.Skill obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.weldanix.corgi.protocol.Skill))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.Skill), obj.GetType());
        }
        int num;
        num = obj.skillID;
        // A zero skillID is omitted, so a receiver cannot tell skill 0 from an unset skill.
        if (num != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        int num2;
        num2 = obj.level;
        if (num2 != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }
        int num3;
        num3 = obj.skillPoint;
        if (num3 != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
        }
        bool num4;
        num4 = obj.isOpen;
        // false is the default for bool, so only true is ever written for field 4.
        if (num4 != default(bool))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            // WriteBoolean puts the value on the wire as a one-byte varint, 01 for true.
            ProtoWriter.WriteBoolean(num4, writer);
        }
    }
    /// <summary>
    /// Deserializes a Skill using the same pattern as the other readers: lazy creation, overwrite
    /// on repeats and skipping of unknown fields. Because Write omits defaults, an absent field
    /// here usually means zero or false was sent, but the member keeps its existing value when
    /// reading into a caller-supplied object.
    /// </summary>
    static com.weldanix.corgi.protocol.Skill Read(com.weldanix.corgi.protocol.Skill obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (object.ReferenceEquals(obj, null))
                {
                    com.weldanix.corgi.protocol.Skill newObj;
                    newObj = new com.weldanix.corgi.protocol.Skill();
                    ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                obj.skillID = reader.ReadInt32();
            }
            else
            {
                if (fieldNumber == 2)
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        com.weldanix.corgi.protocol.Skill newObj;
                        newObj = new com.weldanix.corgi.protocol.Skill();
                        ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    obj.level = reader.ReadInt32();
                }
                else
                {
                    if (fieldNumber == 3)
                    {
                        if (object.ReferenceEquals(obj, null))
                        {
                            com.weldanix.corgi.protocol.Skill newObj;
                            newObj = new com.weldanix.corgi.protocol.Skill();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        obj.skillPoint = reader.ReadInt32();
                    }
                    else
                    {
                        if (fieldNumber == 4)
                        {
                            if (object.ReferenceEquals(obj, null))
                            {
                                com.weldanix.corgi.protocol.Skill newObj;
                                newObj = new com.weldanix.corgi.protocol.Skill();
                                ProtoReader.NoteObject(newObj, reader);
                                obj = newObj;
                            }
                            // ReadBoolean turns the varint into a bool for isOpen; this is the
                            // only non-Int32 member read in these Skill branches.
                            obj.isOpen = reader.ReadBoolean();
                        }
                        else
                        {
                            // Unknown Skill fields are skipped after ensuring obj exists, so extra
                            // fields from a newer sender are dropped, not rejected.
                            if (object.ReferenceEquals(obj, null))
                            {
                                com.weldanix.corgi.protocol.Skill newObj;
                                newObj = new com.weldanix.corgi.protocol.Skill();
                                ProtoReader.NoteObject(newObj, reader);
                                obj = newObj;
                            }
                            reader.SkipField();
                        }
                    }
                }
            }
        }
        // Reached with obj still null only when the message had no fields, which is exactly what
        // Write produces for an all-default Skill; a new instance stands in for it.
        if (object.ReferenceEquals(obj, null))
        {
            com.weldanix.corgi.protocol.Skill newObj_;
            newObj_ = new com.weldanix.corgi.protocol.Skill();
            ProtoReader.NoteObject(newObj_, reader);
            obj = newObj_;
        }
        // Always non-null: either the caller's Skill with the fields that arrived applied, or a
        // newly created one.
        return obj;
    }
}
