/*
 * Holds the state of a follower's work session: start, end and duration times, steal and gather
 * moments, the master and follower pairing, the reward per turn, the reward stolen, and the
 * messages about steals. It is filled from the protocol FollowerWorkInfo, and most values can also
 * be set directly afterwards.
 */
using System.Collections.Generic;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
    public class FollowerWorkInfo
    {
        long startWorkTime;

        long endWorkTime;

        int followerAccountID;

        long timeDuration;

        long stealMoment;

        long gatherMoment;

        /// <summary>
        /// The master and follower pairing has no setter, so only FromProtoBufClass assigns it.
        /// </summary>
        MasterFollowerUnit masterFollowerUnit;

        int rewardOfTurn;                           // 每轮下标的值

        int stolenReward;                           // 被抢夺的奖励

        List<StealMessage> stealMessageList = new List<StealMessage>();    // 抢夺下标的消息

        public long StartWorkTime
        {
            get { return startWorkTime; }
            set { startWorkTime = value; }
        }

        public long EndWorkTime
        {
            get { return endWorkTime;}
            set { endWorkTime = value; }
        }

        public long TimeDuration
        {
            get { return timeDuration; }
            set { timeDuration = value; }
        }

        public long GatherMoment
        {
            get { return gatherMoment; }
            set { gatherMoment = value; }
        }
        
        public MasterFollowerUnit MasterFollowerUnit
        {
            get { return masterFollowerUnit; }
        }

        public int RewardOfTurn
        {
            get { return rewardOfTurn; }
            set { rewardOfTurn = value; }
        }

        public int StolenReward
        {
            get { return stolenReward; }
            set { stolenReward = value; }
        }

        public List<StealMessage> StealMessageList
        {
            get { return stealMessageList; }
            set { stealMessageList = value; }
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.FollowerWorkInfo followerWorkInfoData)
        {
            // The argument must not be null. The scalar fields are overwritten on every call.
            startWorkTime = followerWorkInfoData.startWorkTime;
            timeDuration = followerWorkInfoData.timeDuration;
            endWorkTime = followerWorkInfoData.endWorkTime;
            followerAccountID = followerWorkInfoData.followerAccountID;
            stealMoment = followerWorkInfoData.stealMoment;
            gatherMoment = followerWorkInfoData.gatherMoment;

            // masterFollowerUnit is rebuilt only when the protocol has one; otherwise the previous
            // object is kept, which is null on a new instance.
            if (followerWorkInfoData.masterFollowerUnit != null)
            {
                masterFollowerUnit = new MasterFollowerUnit();
                masterFollowerUnit.FromProtoBufClass(followerWorkInfoData.masterFollowerUnit);
            }
            // RewardOfTurn and StolenReward are read from capitalised protocol properties, unlike
            // the lower-case fields above.
            rewardOfTurn = followerWorkInfoData.RewardOfTurn;
            stolenReward = followerWorkInfoData.StolenReward;

            // Steal messages are appended to whatever list StealMessageList currently holds, so
            // loading twice keeps the earlier messages.
            if (followerWorkInfoData.stealMessage != null)
            { 
                foreach(var it in followerWorkInfoData.stealMessage)
                {
                    StealMessage stealMessage = new StealMessage();
                    stealMessage.FromProtoBufClass(it);
                    stealMessageList.Add(stealMessage);
                }
            }
        }
    }
}
