/*
 * Donates items to the guild and reports the outcome. DonateGuildItem sends the item id and count
 * with the callback value. OnDonateGuildItem converts the reply's guildCombat object to the client
 * Guild class when present and passes it to the client helper.
 */
using com.weldanix.corgi.protocol;

using ProtoBuf;


using WeldaNix.ClientClass;
using WeldaNix.Common;

using Guild = WeldaNix.ClientClass.Guild;

namespace WeldaNix.ClientHelper
{
    public class DonateGuildItemHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;
        public DonateGuildItemHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool DonateGuildItem(int itemID, int itemCount, int callback)
        {
            DonateGuildItemReq req = new DonateGuildItemReq();
            req.itemID = itemID;
            req.itemCount = itemCount;
            req.callback = callback;
            bool result = transmitter.Send<DonateGuildItemReq>(req, (int)Protocol.PROTOCOL_DONATE_GUILD_ITEM_REQ);
            return result;
        }

        public HandlerAction OnDonateGuildItem(Message message)
        {
            DonateGuildItemRes res = (DonateGuildItemRes)message.Protocol;

            // Null when the reply has no guildCombat, and the client helper receives that null as
            // it is.
            Guild guildCombat = null;
            if(res.guildCombat!= null)
            {
                guildCombat = new Guild();
                guildCombat.FromProtoBufClass(res.guildCombat);
            }

            clientHelper.OnDonateGuildItem(res.result, guildCombat, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
