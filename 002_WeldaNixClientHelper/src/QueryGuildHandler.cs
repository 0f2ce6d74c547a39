/*
 * Looks up guilds by name and returns the matches to IClientHelper. QueryGuild sends the name and
 * callback. OnQueryGuild converts every protobuf Guild into a ClientClass.Guild and reports
 * result, list and echoed callback.
 */
using System.Collections.Generic;
using WeldaNix.Network;

namespace WeldaNix.ClientHelper
{
    public class QueryGuildHandler
    {
        private IClientHelper clientHelper = null;
        private Transmitter transmitter = null;

        public QueryGuildHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool QueryGuild(string name, int callback)
        {
            com.weldanix.corgi.protocol.QueryGuildReq req = new com.weldanix.corgi.protocol.QueryGuildReq();
            req.callback = callback;
            // The name is copied as given; no trimming or empty check happens before sending.
            req.name = name;

            return transmitter.Send(req, (int)(com.weldanix.corgi.protocol.Protocol.QUERY_GUILD_REQ));
        }

        public HandlerAction OnQueryGuild(Message message)
        {
            com.weldanix.corgi.protocol.QueryGuildRes res = (com.weldanix.corgi.protocol.QueryGuildRes)message.Protocol;
            List<ClientClass.Guild> guildList = new List<ClientClass.Guild>();
            ClientClass.Guild guild;
            // Every guild in the response is converted, so several matches arrive as several list
            // entries; none gives an empty list.
            foreach (com.weldanix.corgi.protocol.Guild guildProtobufClass in res.guild)
            {
                guild = new ClientClass.Guild();
                guild.FromProtoBufClass(guildProtobufClass);
                guildList.Add(guild);
            }

            clientHelper.OnQueryGuild(res.result, guildList, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
