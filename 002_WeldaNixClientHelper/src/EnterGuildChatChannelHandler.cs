/*
 * Enters or leaves a guild chat channel and delivers the chat messages in the reply.
 * EnterGuildChatChannel sends the entered flag with the guild id. OnEnterGuildChatChannel converts
 * every protobuf chat message to the client ChatMessage class, keeping their order, and passes the
 * list to the client helper.
 */
using System.Collections.Generic;

using com.weldanix.corgi.protocol;

using ProtoBuf;


using WeldaNix.ClientClass;

using ChatMessage = WeldaNix.ClientClass.ChatMessage;

namespace WeldaNix.ClientHelper
{
    public  class EnterGuildChatChannelHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public EnterGuildChatChannelHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool EnterGuildChatChannel(bool entered,int guildID ,int callback)
        {
            EnterGuildChatChannelReq req = new EnterGuildChatChannelReq();
            req.entered = entered;
            req.guildID = guildID;
            req.callback = callback;
            bool result = transmitter.Send<EnterGuildChatChannelReq>(req, (int)Protocol.PROTOCOL_ENTER_GUILD_CHAT_CHANNEL_REQ);
            return result;
        }

        public HandlerAction OnEnterGuildChatChannel(Message message)
        {
            EnterGuildChatChannelRes res = (EnterGuildChatChannelRes)message.Protocol;
            // The list is created before the loop, so the client helper gets an empty list rather
            // than null when there are no messages. Conversion uses fromProtobufClass, spelled
            // with a lower-case f and b, unlike the other client classes here.
            List<ChatMessage> chatMessages = new List<ChatMessage>();
            foreach (com.weldanix.corgi.protocol.ChatMessage protoMsg in res.chatMessage)
            {
                ChatMessage newMessage = new ChatMessage();
                newMessage.fromProtobufClass(protoMsg);
                chatMessages.Add(newMessage);
            }
            clientHelper.OnEnterGuildChatChannel(res.result, chatMessages, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
