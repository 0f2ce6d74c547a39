/*
 * Gathers integer codes for guild messages in three regions: a join request at 1, guild-wide
 * notices from 3 to 15, and messages to one member from 16 to 21. The comments above many codes
 * give a text pattern with numbered placeholders such as {0} and {1], in the style filled by
 * string formatting.
 */
namespace ClientServerCommon
{
    /// <summary>
    /// Plain constants with no base class and no Initialize, so unlike the generated code sets
    /// nothing registers names for these values.
    /// </summary>
    public class GuildMessageType
    {
        #region 申请入会消息
        /// <summary>
        /// Sits in its own region. No constant here uses 2, and the guild-wide group begins at 3.
        /// </summary>
        public const int APPLY_JOIN_GUILD = 1;
        #endregion
        #region 公共消息
        // 加入公会{0}
        public const int GUILDMESSAGE_JOIN_GUILD = 3;
        // 退出公会{0}
        public const int GUILDMESSAGE_QUIT_GUILD = 4;
        // 晋升：{0}晋升为{1}
        public const int Guild_Messgae_Promotion = 5;
        // 调职：{0}调职为{1}
        public const int Guild_Messgae_Demotion = 6;
        // 技能：{0}全面培养{1}
        public const int Guild_Messgae_Skill = 7;
        // BOSS：{0}遭到围攻，全体成员立即支援
        public const int Guild_Messgae_Boss = 8;
        // 升级公会：{0}公会等级提升为{1}，可以为主人提供更加的服务
        public const int Guild_Messgae_Levelup = 9;
        // 升级公告：{0}
        public const int Guild_Messgae_Levelup_notice = 10;
        // 升级左公会：{0}公会升级需要{1}{2}，我方已有{3}{4}
        public const int Guild_Messgae_Levelup_needcontribution = 11;
        // 升级左公会：{0}公会升级需要{1}{2}，我方已有{3}{4}
        public const int Guild_Messgae_Levelup_needProps = 12;
        //捐赠提升公会活跃度：{0}向公会捐赠{1}资源，活跃度增加{2}点
        public const int Guild_Messgae_Donate = 13;
        //公会禁止加入消息  请确认是否有权限踢人
        public const int Guild_Messgae_Kickedout = 14;
        //公共奖励提示：恭喜{0}周公会活跃度排行榜位于公会排行榜第{1}位，获得{2}个战魂奖励
        public const int Guild_Messgae_Boss_Reward = 15;
        #endregion

        #region 个人消息
        //申请加入公会  拒绝到游戏商店
        public const int Guild_PersonalMessage_Guildapply_Refuse = 16;
        //申请卡入公会   同意加入公会
        public const int Guild_PersonalMessage_Guildapply_agree = 17;
        //邀请加入公会被拒绝
        public const int Guild_PersonalMessage_Invite_Refuse = 18;
        //邀请我加入公会   加入公会
        public const int Guild_PersonalMessage_Invite_Ask = 19;
        //被邀请入会成功
        public const int Guild_PersonalMessage_Invite_agree = 20;
        // 踢掉玩家{0},请关闭界面
        public const int Guild_PersonalMessage_Kickedout = 21;
        #endregion
    }

}
