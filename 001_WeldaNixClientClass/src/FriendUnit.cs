/*
 * Carries one flag, whether the friend has asked to be rescued, and converts it to and from the
 * protocol FriendUnit.
 */
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
    public class FriendUnit
    {
        bool isSeekSaveHelp;     //  是否请求营救
        
        /// <summary>
        /// The property has only a setter; the flag is read back only through ToProtoBufClass.
        /// </summary>
        public bool IsSeekSaveHelp
        {
            set
            {
                isSeekSaveHelp = value;
            }
        }

        #region protobuf
        public com.weldanix.corgi.protocol.FriendUnit ToProtoBufClass()
        {
            com.weldanix.corgi.protocol.FriendUnit friendUnitData = new com.weldanix.corgi.protocol.FriendUnit();
            friendUnitData.isSeekSaveHelp = isSeekSaveHelp;
            return friendUnitData;
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.FriendUnit friendUnitData)
        {
            // A null argument keeps the current flag.
            if (friendUnitData == null)
            {
                return;
            }

            isSeekSaveHelp = friendUnitData.isSeekSaveHelp;
        }
        #endregion
    }
}
