/*
 * Converts account-level player state (money, referral code, email and login streak) to and from
 * its protocol message, with the avatar nested as AvatarData. Both directions treat the avatar as
 * optional: a null avatar is not written, and a message without one leaves AvatarData null.
 */
namespace WeldaNix.ClientClass
{
    public class PlayerData
    {
        private AvatarData avatarData;

        public int AccountID { get; set; }
        public int RealMoney { get; set; }
        public int GameMoney { get; set; }
        public string ReferralCode { get; set; }
        public string Email { get; set; }
        public int ContinuedLoginDays { get; set; }

        /// <summary>
        /// Null when the message carries no avatar.
        /// </summary>
        public AvatarData AvatarData
        {
            get { return avatarData; }
            set { avatarData = value; }
        }

        public com.weldanix.corgi.protocol.PlayerData toProtobufClass()
        {
            com.weldanix.corgi.protocol.PlayerData playerData = new com.weldanix.corgi.protocol.PlayerData();
            playerData.accountID = AccountID;
            playerData.realMoney = RealMoney;
            playerData.gameMoney = GameMoney;
            playerData.referralCode = ReferralCode;
            playerData.email = Email;
            playerData.continuedLoginDays = ContinuedLoginDays;
            // The null check skips conversion for a missing avatar and leaves the wire field
            // unset.
            if (avatarData != null)
                playerData.avatarData = avatarData.toProtobufClass();
            return playerData;
        }

        public void fromProtobufClass(com.weldanix.corgi.protocol.PlayerData playerData)
        {
            AccountID = playerData.accountID;
            RealMoney = playerData.realMoney;
            GameMoney = playerData.gameMoney;
            ReferralCode = playerData.referralCode;
            Email = playerData.email;
            ContinuedLoginDays = playerData.continuedLoginDays;
            // Cleared before the check, so applying a message without an avatar drops any avatar
            // kept from an earlier message.
            avatarData = null;
            if (playerData.avatarData != null)
            {
                avatarData = new AvatarData();
                avatarData.fromProtobufClass(playerData.avatarData);
            }
        }
    }
}
