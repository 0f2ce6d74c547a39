/*
 * Represents one friend entry: a social unit, a friend unit, and a friend type whose known codes
 * are the static FRIEND_TYPE values. All three are read from the protocol Friend.
 */
using com.weldanix.corgi.protocol;
using WeldaNix.ClientClass;

namespace WeldaNix.ClientClass
{
    public class Friend
    {
        /// <summary>
        /// These are static fields, not constants, so they can be reassigned at run time.
        /// </summary>
        public static int FRIEND_TYPE_KOD = 1;       //  好友类型：游戏内
        public static int FRIEND_TYPE_QQ = 2;        //  好友类型：QQ
        public static int FRIEND_TYPE_FACEBOOK = 3;  //  好友类型：Facebook

        SocialUnit socialUnit;

        FriendUnit friendUnit;

        int friendType;

        public SocialUnit SocialUnit
        {
            get { return socialUnit; }
        }

        public FriendUnit FriendUnit
        {
            get { return friendUnit; }
        }

        public int FriendType
        {
            get { return friendType; }
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.Friend friendData)
        {
            if (friendData == null)
            {
                return;
            }
            // Each unit is created only when the protocol includes it, so either one may remain
            // null after loading.
            if (friendData.socialUnit != null)
            {
                socialUnit = new SocialUnit();
                socialUnit.FromProtoBufClass(friendData.socialUnit);
            }

            if (friendData.friendUnit != null)
            {
                friendUnit = new FriendUnit();
                friendUnit.FromProtoBufClass(friendData.friendUnit);
            }

            friendType = friendData.friendType;
        }
    }
}
