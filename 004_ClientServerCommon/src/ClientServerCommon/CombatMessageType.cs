/*
 * Holds the integer codes for kinds of combat message. They are numbered one after another from 1
 * to 20 with no gaps or repeats, so each code stands for exactly one case. By their names, codes 1
 * to 15 cover ordinary fights, followers and cities, and codes 16 to 20 form the tournament group.
 */
namespace ClientServerCommon
{
    public class CombatMessageType
    {
        // 普通战斗
        public const int COMMON_COMBAT = 1;

        // 我主动招募了跟随者
        public const int YOU_RECRUIT_FOLLOWER = 2;

        // 我将别人随从招了一个过来
        public const int MASTER_RECRUIT_YOU = 3;

        // 随从有了一个新的主人
        public const int FOLLOWER_CHOOSE_NEW_MASTER = 4;

        // 我将一个随从从别人那边抓过来了
        public const int YOU_GRAB_FOLLOWER = 5;

        // 我有一个随从被抓走了
        public const int YOU_LOST_FOLLOWER = 6;

        //  我有了新的掌控者
        public const int YOU_HAVA_NEW_MASTER = 7;

        // 我有一个被害者被章鱼抓到异界
        public const int YOU_BE_SAVED_BY_FRIEND = 8;

        // 我是被害者，被章鱼抓到异界的时候遇到了我
        public const int YOU_FOLLOWER_BE_SAVED = 9;

        // 您抢占了别人城市
        public const int YOU_GRAB_CITY = 10;

        // 您的城市被别人抢占了
        public const int YOU_LOST_CITY = 11;

        // 您打下了一个城市，并且抓住了奖励
        public const int YOU_GRAB_CITY_AND_GRAB_FOLLOWER = 12;

        // 你的城市被别人打下，而且跟随者被抓走了
        public const int YOU_LOST_CITY_AND_LOST_FOLLOWER = 13;

        // 你打下一座城市，并且顺便招募了跟随者
        public const int YOU_GRAB_CITY_AND_RECRUIT_FOLLOWER = 14;

        // 你的城市被打下了，同时，招募了您的随从
        public const int YOU_LOST_CITY_AND_MASTER_RECRUIT_YOU = 15;

        // 天下第一战斗记录类型
        public const int TOURNAMENT_COMBAT_WIN = 16; //天下第一战胜利
        /// <summary>
        /// The tournament codes continue the single numbering after 15, so no code here is shared
        /// with the earlier group.
        /// </summary>
        public const int TOURNAMENT_COMBAT_LOSE = 17; //天下第一战失败
        public const int TOURNAMENT_COMBAT_BYE = 18; //天下第一战轮空
        public const int TOURNAMENT_COMBAT_GETREWARD = 19; //天下第一战获得奖励
        /// <summary>
        /// This is the highest code, 20, so a new kind would take 21 to keep every value distinct.
        /// </summary>
        public const int TOURNAMENT_COMBAT_CANCEL=20;//天下第一取消
    }
}
