/*
 * Sends a decision on a guild join and reports the outcome. ConfirmJoinGuild sends the avatar id,
 * the decision flag and the related message id. OnConfirmJoinGuild turns the optional guild unit
 * in the reply into a client GuildUnit and hands it to the client helper with the result code and
 * callback.
 */
using com.weldanix.corgi.protocol;

using ProtoBuf;


using WeldaNix.ClientClass;
using WeldaNix.Common;

using GuildUnit = WeldaNix.ClientClass.GuildUnit;

namespace WeldaNix.ClientHelper
{
    public class ConfirmJoinGuildHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;
        public ConfirmJoinGuildHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool ConfirmJoinGuild(int avatarID, bool isConfirmed, long messageID, int callback)
        {
            ConfirmJoinGuildReq req = new ConfirmJoinGuildReq();
            req.callback = callback;
            req.avatarID = avatarID;
            req.isConfirmed = isConfirmed;
            req.messageID = messageID;
            bool result = transmitter.Send<ConfirmJoinGuildReq>(req, (int)Protocol.PROTOCOL_CONFIRM_JOIN_GUILD_REQ);
            return result;
        }

        public HandlerAction OnConfirmJoinGuild(Message message)
        {
            ConfirmJoinGuildRes res = (ConfirmJoinGuildRes)message.Protocol;
            // Null when the response omits guildUnit; otherwise a new GuildUnit filled from the
            // protobuf object.
            GuildUnit guildUnit = null;
            if (res.guildUnit != null)
            {
                guildUnit = new GuildUnit();
                guildUnit.FromProtoBufClass(res.guildUnit);
            }
            clientHelper.OnConfirmJoinGuild(res.result, guildUnit, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
