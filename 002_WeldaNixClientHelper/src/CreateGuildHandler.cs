/*
 * Creates a guild by name and relays the answer. CreateGuild sends the name with the callback
 * value. OnCreateGuild converts the returned guild, when present, to the client Guild class before
 * calling OnCreateGuild on the client helper.
 */
using com.weldanix.corgi.protocol;

using ProtoBuf;


using WeldaNix.ClientClass;
using WeldaNix.Common;

using Guild = WeldaNix.ClientClass.Guild;

namespace WeldaNix.ClientHelper
{
    public class CreateGuildHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;
        public CreateGuildHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool CreateGuild(string name, int callback)
        {
            CreateGuildReq req = new CreateGuildReq();
            req.callback = callback;
            req.name = name;
            bool result = transmitter.Send<CreateGuildReq>(req, (int)Protocol.PROTOCOL_CREATE_GUILD_REQ);
            return result;
        }

        public HandlerAction OnCreateGuild(Message message)
        {
            CreateGuildRes res = (CreateGuildRes)message.Protocol;
            // guild is passed as null when the response omits it, so OnCreateGuild must accept a
            // null guild.
            Guild guild = null;
            if (res.guild != null)
            {
                guild = new Guild();
                guild.FromProtoBufClass(res.guild);
            }
            clientHelper.OnCreateGuild(res.result, guild, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
