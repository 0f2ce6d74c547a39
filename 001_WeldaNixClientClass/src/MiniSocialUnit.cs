/*
 * Holds a short player profile whose fields can only be changed by FromProtoBufClass, which copies
 * the protocol message into private storage. The properties have getters only, so outside code can
 * read the profile but changes it only by reapplying a whole message.
 */
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
    /// <summary>
    /// Client copy of a player's short profile (guild members, applicants, tournament nodes).
    /// ThirdPartyAccount is not carried on the wire and stays 0.
    /// </summary>
    public class MiniSocialUnit
    {
        int gameAccountID;
        /// <summary>
        /// Strings start empty, not null, so a profile read before any conversion shows blanks.
        /// </summary>
        string kodName = string.Empty;
        int ralrelinIconID;
        string thirdPartyName = string.Empty;
        string thirdPartyIcon = string.Empty;
        long thirdPartyAccount;
        int level;
        long battlePower;

        public int GameAccountID
        {
            get { return gameAccountID; }
        }

        public string KodName
        {
            get { return kodName; }
        }

        public int RalrelinIconID
        {
            get { return ralrelinIconID; }
        }

        public string ThirdPartyName
        {
            get { return thirdPartyName; }
        }

        public string ThirdPartyIcon
        {
            get { return thirdPartyIcon; }
        }

        public long ThirdPartyAccount
        {
            get { return thirdPartyAccount; }
        }

        public int Level
        {
            get { return level; }
        }

        public long BattlePower
        {
            get { return battlePower; }
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.MiniSocialUnit socialUnit)
        {
            gameAccountID = socialUnit.gameAccountID;
            // KodName is filled from the wire's ralrelinName, not from a field of its own name.
            kodName = socialUnit.ralrelinName;
            ralrelinIconID = socialUnit.ralrelinIconID;
            thirdPartyName = socialUnit.thirdPartyName;
            thirdPartyIcon = socialUnit.thirdPartyIcon;
            level = socialUnit.level;
            // thirdPartyAccount is not among the copied fields, so it keeps whatever it held
            // before this call.
            battlePower = socialUnit.battlePower;
        }
    }
}
