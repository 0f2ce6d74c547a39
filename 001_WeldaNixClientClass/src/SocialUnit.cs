/*
 * Converts a player's public profile to and from its protocol message, copying sixteen scalar
 * fields and the display weapon list. The icon has two names, RalrelinIconID and KodIconID, backed
 * by one value, so setting either changes both. The wire field is always kodIconID. Incoming
 * weapons are rebuilt from the wire's entries, while outgoing ones delegate to DisplayWeapon's own
 * conversion. The three constants are values for AccountType and AvatarType.
 */
using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
    /// <summary>
    /// A player's public profile. The icon is the wire's kodIconID; the weapons are display only.
    /// </summary>
    public class SocialUnit
    {
        public const int ACCOUNT_TYPE_QQ = 2;         // the QQ login type
        public const int AVATAR_TYPE_ROBOT = 3;       // ClientServerCommon._AvatarType.NpcPlayer
        public const int AVATAR_TYPE_TUTORIAL = 4;    // ClientServerCommon._AvatarType.Npc

        /// <summary>
        /// Created with the object; FromProtoBufClass clears and refills this same list, while the
        /// setter can swap in another one.
        /// </summary>
        private List<DisplayWeapon> weaponList = new List<DisplayWeapon>();

        public int GameAccountID { get; set; }
        public string KodName { get; set; }
        public int RalrelinIconID { get; set; }
        public string ThirdPartyName { get; set; }
        public string ThirdPartyIcon { get; set; }
        public long BattlePower { get; set; }
        public int Level { get; set; }
        public int WinCount { get; set; }
        public int AccountType { get; set; }
        public int AvatarType { get; set; }
        public long ThirdPartyAccount { get; set; }
        public int CombatCount { get; set; }
        public int FollowerCount { get; set; }
        public int TitleID { get; set; }
        public int DungeonID { get; set; }
        public int PveLevel { get; set; }

        // The wire's kodIconID under its own name; screens read it as RalrelinIconID.
        public int KodIconID
        {
            // Has no storage of its own: reads and writes go straight to RalrelinIconID.
            get { return RalrelinIconID; }
            set { RalrelinIconID = value; }
        }

        public List<DisplayWeapon> WeaponList
        {
            get { return weaponList; }
            set { weaponList = value; }
        }

        public com.weldanix.corgi.protocol.SocialUnit ToProtoBufClass()
        {
            com.weldanix.corgi.protocol.SocialUnit socialUnit = new com.weldanix.corgi.protocol.SocialUnit();
            socialUnit.gameAccountID = GameAccountID;
            socialUnit.kodName = KodName;
            // Written from RalrelinIconID, which KodIconID also reads, so either name gives this
            // value.
            socialUnit.kodIconID = RalrelinIconID;
            socialUnit.thirdPartyName = ThirdPartyName;
            socialUnit.thirdPartyIcon = ThirdPartyIcon;
            socialUnit.battlePower = BattlePower;
            socialUnit.level = Level;
            socialUnit.winCount = WinCount;
            socialUnit.accountType = AccountType;
            socialUnit.avatarType = AvatarType;
            socialUnit.thirdPartyAccount = ThirdPartyAccount;
            socialUnit.combatCount = CombatCount;
            socialUnit.followerCount = FollowerCount;
            socialUnit.titleID = TitleID;
            socialUnit.dungeonID = DungeonID;
            socialUnit.pveLevel = PveLevel;
            // Weapons are added in list order after the scalar fields; an empty list writes none.
            foreach (DisplayWeapon weapon in weaponList)
                socialUnit.weapons.Add(weapon.ToProtoBufClass());
            return socialUnit;
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.SocialUnit socialUnit)
        {
            GameAccountID = socialUnit.gameAccountID;
            KodName = socialUnit.kodName;
            RalrelinIconID = socialUnit.kodIconID;
            ThirdPartyName = socialUnit.thirdPartyName;
            ThirdPartyIcon = socialUnit.thirdPartyIcon;
            BattlePower = socialUnit.battlePower;
            Level = socialUnit.level;
            WinCount = socialUnit.winCount;
            AccountType = socialUnit.accountType;
            AvatarType = socialUnit.avatarType;
            ThirdPartyAccount = socialUnit.thirdPartyAccount;
            CombatCount = socialUnit.combatCount;
            FollowerCount = socialUnit.followerCount;
            TitleID = socialUnit.titleID;
            DungeonID = socialUnit.dungeonID;
            PveLevel = socialUnit.pveLevel;
            // Cleared first, so a reused profile shows only this message's weapons and not an
            // earlier message's as well.
            weaponList.Clear();
            foreach (com.weldanix.corgi.protocol.Weapon weaponData in socialUnit.weapons)
            {
                // Only the weapon ID and quality level are read from each wire Weapon; any other
                // fields on it are not carried over.
                DisplayWeapon weapon = new DisplayWeapon();
                weapon.WeaponID = weaponData.weaponID;
                weapon.WeaponQualityLevel = weaponData.qualityLevel;
                weaponList.Add(weapon);
            }
        }
    }
}
