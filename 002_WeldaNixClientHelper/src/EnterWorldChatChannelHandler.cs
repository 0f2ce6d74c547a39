/*
 * Enters or leaves the world chat channel. EnterWorldChatChannel sends the entered flag and
 * callback. OnEnterWorldChatChannel turns each protobuf chat message in the reply into a client
 * ChatMessage, in reply order, and hands the list to the client helper.
 */
using System.Collections.Generic;

using com.weldanix.corgi.protocol;

using ProtoBuf;


using WeldaNix.ClientClass;

using ChatMessage = WeldaNix.ClientClass.ChatMessage;

namespace WeldaNix.ClientHelper
{
    class EnterWorldChatChannelHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public EnterWorldChatChannelHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        /// <summary>
        /// Unlike the guild channel request, no channel id is sent, only the flag and callback.
        /// </summary>
        public bool EnterWorldChatChannel(bool entered, int callback)
        {
            EnterWorldChatChannelReq req = new EnterWorldChatChannelReq();
            req.entered = entered;
            req.callback = callback;
            bool result = transmitter.Send<EnterWorldChatChannelReq>(req, (int)Protocol.PROTOCOL_ENTER_WORLD_CHAT_CHANNEL_REQ);
            return result;
        }

        public HandlerAction OnEnterWorldChatChannel(Message message)
        {
            EnterWorldChatChannelRes res = (EnterWorldChatChannelRes)message.Protocol;
            // Created before the loop, so a reply with no messages yields an empty list, not null.
            List<ChatMessage> chatMessages = new List<ChatMessage>();
            foreach (com.weldanix.corgi.protocol.ChatMessage protoMsg in res.chatMessage)
            {
                ChatMessage newMessage = new ChatMessage();
                newMessage.fromProtobufClass(protoMsg);
                chatMessages.Add(newMessage);
            }
            clientHelper.OnEnterWorldChatChannel(res.result, chatMessages, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
