/*
 * Answers a guild invitation and relays the server's reply. ConfirmInviteJoinGuild packs the guild
 * id, the accept flag, the message id and the avatar id into a request and sends it.
 * OnConfirmInviteJoinGuild converts the returned guild, if any, to the client Guild class and
 * passes it to the client helper with the result code and callback.
 */
using com.weldanix.corgi.protocol;

using ProtoBuf;


using WeldaNix.ClientClass;
using WeldaNix.Common;

using Guild = WeldaNix.ClientClass.Guild;

namespace WeldaNix.ClientHelper
{
    public class ConfirmInviteJoinGuildHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;
        public ConfirmInviteJoinGuildHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool ConfirmInviteJoinGuild(int guildID, bool isConfirmed, long messageID, int avatarID, int callback)
        {
            ConfirmInviteJoinGuildReq req = new ConfirmInviteJoinGuildReq();
            req.callback = callback;
            req.guildID = guildID;
            req.isConfirmed = isConfirmed;
            req.messageID = messageID;
            req.avatarID = avatarID;
            bool result = transmitter.Send<ConfirmInviteJoinGuildReq>(req, (int)Protocol.PROTOCOL_CONFIRM_INVITE_JOIN_GUILD_REQ);
            return result;
        }

        public HandlerAction OnConfirmInviteJoinGuild(Message message)
        {
            ConfirmInviteJoinGuildRes res = (ConfirmInviteJoinGuildRes)message.Protocol;
            // guild stays null when the response has no guild, and that null is what
            // OnConfirmInviteJoinGuild receives.
            Guild guild = null;
            if (res.guild != null)
            {
                guild = new Guild();
                guild.FromProtoBufClass(res.guild);
            }
            clientHelper.OnConfirmInviteJoinGuild(res.result, guild, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
