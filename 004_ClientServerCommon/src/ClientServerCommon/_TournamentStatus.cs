namespace ClientServerCommon
{
    /// <summary>
    /// Tournament stages numbered in the order an event moves through them, from 1 to 5. Cancel (6)
    /// can end the event outside that sequence, and 0 means the stage is not known.
    /// </summary>
    public class _TournamentStatus
    {
        /// <summary>
        /// 未知活动阶段
        /// </summary>
        public const int Unknown = 0;
        /// <summary>
        /// 报名前
        /// </summary>
        public const int beforeApplying = 1;
        /// <summary>
        /// 报名中
        /// </summary>
        public const int inApplying = 2;
        /// <summary>
        /// 报名结束
        /// </summary>
        public const int endApplying = 3;
        /// <summary>
        /// 活动开始
        /// </summary>
        public const int startCombat = 4;
        /// <summary>
        /// 活动结束
        /// </summary>
        public const int endCombat = 5;
        /// <summary>
        /// 活动取消
        /// </summary>
        public const int cancel = 6;
    }
}
