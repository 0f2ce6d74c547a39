/*
 * Requests the weapon category list and turns the reply into client-side WeaponCategory objects.
 * QueryWeaponCategoryList sends a request that carries only the callback value through the shared
 * Transmitter. When the reply arrives, OnQueryWeaponCategoryList converts each protocol entry and
 * passes the result code, the list and the echoed callback to the client helper.
 */
using System.Collections.Generic;

namespace WeldaNix.ClientHelper
{
    public class QueryWeaponCategoryListHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public QueryWeaponCategoryListHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        /// <summary>
        /// Returns what Transmitter.Send returns: false when no connection is set or serialization
        /// fails, otherwise the connection's own send result.
        /// </summary>
        public bool QueryWeaponCategoryList(int callback)
        {
            com.weldanix.corgi.protocol.QueryWeaponCategoryReq request = new com.weldanix.corgi.protocol.QueryWeaponCategoryReq();
            request.callback = callback;
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_QUERY_WEAPON_CATEGORY_LIST_REQ);
        }

        public HandlerAction OnQueryWeaponCategoryList(Message message)
        {
            com.weldanix.corgi.protocol.QueryWeaponCategoryRes response = (com.weldanix.corgi.protocol.QueryWeaponCategoryRes)message.Protocol;
            List<WeldaNix.ClientClass.WeaponCategory> weaponCategorys = new List<WeldaNix.ClientClass.WeaponCategory>();

            // A null weaponCategory field leaves the list empty rather than null, so the client
            // helper always receives a list.
            if (response.weaponCategory != null)
            {
                foreach (com.weldanix.corgi.protocol.WeaponCategory protocolWeaponCategory in response.weaponCategory)
                {
                    WeldaNix.ClientClass.WeaponCategory weaponCategory = new WeldaNix.ClientClass.WeaponCategory();
                    weaponCategory.FromProtoBufClass(protocolWeaponCategory);
                    weaponCategorys.Add(weaponCategory);
                }
            }

            clientHelper.OnQueryWeaponCategoryList(response.result, weaponCategorys, response.callback);
            // TERMINAL is returned for every reply, success or failure.
            return HandlerAction.TERMINAL;
        }
    }
}
