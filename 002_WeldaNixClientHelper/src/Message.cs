/*
 * Carries one received message from deserialization to the handler chain: the protocol ID that
 * selects the chain in ProtoBufController, and the decoded protobuf object.
 */
using System;
using WeldaNix.Common;

using WeldaNix.ClientClass;

namespace WeldaNix.ClientHelper
{
    public class Message
    {
        private int protocolID;
        private Object protocol;
        private int callback;
        public Message()
        {
        }

        public int ProtocolID
        {
            get
            {
                return protocolID;
            }
            set
            {
                this.protocolID = value;
            }
        }

        /// <summary>
        /// Handlers cast this straight to their response type, so it must match ProtocolID.
        /// </summary>
        public Object Protocol
        {
            get
            {
                return protocol;
            }
            set
            {
                this.protocol = value;
            }
        }
    }
}
