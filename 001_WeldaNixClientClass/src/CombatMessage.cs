/*
 * Holds a combat notice on the client, filled from the protocol CombatMessage: who started the
 * fight, whom they fought, whether the starter won, the experience and money gained, the message
 * kind, follower and tournament details, and free text. FromProtoBufClass copies each protocol
 * field into a private field, and everything is then read through getters. Of the properties, only
 * ExpGain and MoneyGain have setters.
 */
using System;
using com.weldanix.corgi.protocol;
using WeldaNix.Common;

namespace WeldaNix.ClientClass
{
    public class CombatMessage
    {
        // Codes of ClientServerCommon.CombatMessageType: a follower grabbed in the fight, a follower lost.
        public class _MessageType
        {
            public const int CANFIGHT = 5;
            public const int SLAVE = 6;
        }

        long time;
        Guid combatGuid;
        int sponsorID;
        string sponsorName;

        int opponentID;
        string opponentName;

        bool isSponsorWinner;
        int expGain;
        int moneyGain;

        int combatType;
        int messageType;

        int followerID;
        int tournamentTurn;
        int tournamentScore;

        string followerName;

        string content;

        public long Time
        {
          get { return time; }
        }
        
        public Guid CombatGuid
        {
          get { return combatGuid; }
        }

        public int SponsorID
        {
          get { return sponsorID; }
        }

        public string SponsorName
        {
          get { return sponsorName; }
        }

        public int OpponentID
        {
          get { return opponentID; }
        }

        public string OpponentName
        {
          get { return opponentName; }
        }

        public bool IsSponsorWinner
        {
          get { return isSponsorWinner; }
        }

        /// <summary>
        /// ExpGain and MoneyGain are the only writable properties, so callers can adjust the gains
        /// after the message is loaded.
        /// </summary>
        public int ExpGain
        {
            get { return expGain; }
            set { expGain = value; }
        }

        public int MoneyGain
        {
            get { return moneyGain; }
            set { moneyGain = value; }
        }

        public int CombatType
        {
          get { return combatType; }
        }

        public int MessageType
        {
          get { return messageType; }
        }

        public int TournamentTurn
        {
          get { return tournamentTurn; }
        }

        public int TournamentScore
        {
          get { return tournamentScore;  }
        }

        public string FollowerName
        {
          get { return followerName; }
        }

        public string Content
        {
          get { return content; }
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.CombatMessage combatMessage)
        {
          // A null message leaves every field as it was, so a fresh object keeps its defaults:
          // zero numbers, null strings, false and Guid.Empty.
          if (combatMessage == null)
          {
            return;
          }
          // The GUID is replaced only when the protocol carries one; otherwise the previous
          // combatGuid stays.
          if (combatMessage.guid != null)
          {
            // The bytes come from BigEndianTransfer.GUIDToBytes before the Guid constructor reads
            // them, so that helper decides the byte order.
            combatGuid = new Guid(BigEndianTransfer.GUIDToBytes(combatMessage.guid));
          }
          combatType = combatMessage.combatType;
          expGain = combatMessage.expGain;
          followerID = combatMessage.followerAvatarID;
          followerName = combatMessage.followerAvatarName;
          isSponsorWinner = combatMessage.isWinner;
          // messageType holds a code such as _MessageType.CANFIGHT (5) or _MessageType.SLAVE (6).
          messageType = combatMessage.messageType;
          moneyGain = combatMessage.moneyGain;
          opponentID = combatMessage.opponentAvatarID;
          opponentName = combatMessage.opponentAvatarName;
          sponsorID = combatMessage.sponsorAvatarID;
          sponsorName = combatMessage.sponsorAvatarName;
          time = combatMessage.time;
          content = combatMessage.content;
          tournamentTurn = combatMessage.tournamentTurn;
          tournamentScore = combatMessage.tournamentScore;
        }
    }
}
