/*
 * Serializes outgoing protocol messages into a reusable byte buffer and writes them to a
 * connection. The Connection setter must be called before Send, or Send returns false. Both send
 * methods serialize with SerializeWithTXHeader and then call IConnection.Send, and every handler
 * in this document passes its requests through Send.
 */
using WeldaNix.Common;
using WeldaNix.Network;

namespace WeldaNix.ClientHelper
{
    public class Transmitter
    {
        private byte[] buffer;
        private IConnection connection = null;
        private IClientHelper clientHelper;

        public Transmitter()
        {
            // The buffer is allocated once at the maximum message size and reused for every send.
            // The serializer receives it by ref, so it may replace the reference.
            buffer = new byte[NetworkParameters._MAX_MESSAGE_SIZE];
        }
        public IClientHelper ClientHelper
        {
            set { clientHelper = value; }
        }

        public IConnection Connection
        {
            set
            {
                connection = value;
            }
        }

        public bool Send<T>(T message, int protocolID)
        {
            // A missing connection returns false without logging, whereas a serialization failure
            // is logged.
            if (connection == null)
            {
                return false;
            }

            int length = 0;
            // length starts at 0 and is set through ref by the serializer. Only that many bytes
            // from offset 0 are passed to the connection.
            bool retrunValue = MySerializer.SerializeWithTXHeader(ref buffer, ref length, message, protocolID);
            if (retrunValue)
            {
                retrunValue = connection.Send(buffer, 0, length);
            }
            else
            {
                Logger.Error("Failed to serialize the message {0}", protocolID);
            }
            return retrunValue;
        }

        /// <summary>
        /// Same steps as Send, but writes to the connection passed in rather than the stored one.
        /// It fills the same shared buffer, so each call overwrites the bytes left by the previous
        /// send.
        /// </summary>
        public bool SendWithTXHeader<T>(IConnection connection, T message, int protocolID)
        {
            if (connection == null)
            {
                return false;
            }

            int length = 0;
            bool retrunValue = MySerializer.SerializeWithTXHeader(ref buffer, ref length, message, protocolID);
            if (retrunValue)
            {
                retrunValue = connection.Send(buffer, 0, length);
            }
            else
            {
                Logger.Error("Failed to serialize the message {0}", protocolID);
            }
            return retrunValue;
        }
    }
}
