/*
 * Frames outgoing protobuf messages and decodes incoming ones. SerializeWithTXHeader writes the
 * body first at a fixed offset, then goes back to write the text header, the length field and the
 * protocol ID in front of it. Deserialize reads a 4-byte protocol ID, looks up its registered type
 * in ProtoBufController and decodes the rest. A decoding exception is logged and null is returned.
 */
using System;
using System.IO;
using WeldaNix.Network;
using WeldaNix.ClientClass;
using WeldaNix.Common;
using ProtoBuf;

namespace WeldaNix.ClientHelper
{
    public class MySerializer
    {
        private static MyProtobufSerializer myProtobufSerializer = new MyProtobufSerializer();
        private static LengthFieldPrepender headerPrepender = new LengthFieldPrepender(2, false);

		public static bool SerializeWithTXHeader<T>(ref byte[] buffer, ref int length, T instance, int protocolID)
        {
			/**
			 * buffer = ｜TXHttpHeader｜headLen｜protocolID｜protocolBody｜
			 *                          4bytes  4bytes
			*/
			MemoryStream stream = new MemoryStream(buffer);
			// Skips the header, the length field and the protocol ID so the body lands in its
			// final place. A MemoryStream over an existing array cannot grow, so buffer must hold
			// the whole frame.
			stream.Position = 4 + 4 + NetworkParameters.TXHttpHeader.Length;
            myProtobufSerializer.Serialize(stream, instance);
			length = (int)stream.Position;

			// bodyLength covers the protocol ID plus the body. For example, a 10-character header
			// and a 20-byte body give length 10+4+4+20 = 38 and bodyLength 38-4-10 = 24.
			int bodyLength = length - 4 - NetworkParameters.TXHttpHeader.Length;
			if (bodyLength <= 0)
				return false;
			byte[] lengthFieldBuffer = headerPrepender.GetHeader(NetworkParameters.NETWORK_MSG_DATA, bodyLength);
			stream.Position = 0;
			BinaryWriter writer = new BinaryWriter(stream);
			writer.Write(NetworkParameters.TXHttpHeader.ToCharArray(), 0, NetworkParameters.TXHttpHeader.Length);
			writer.Write(lengthFieldBuffer, 0, lengthFieldBuffer.Length);
			byte[] protocolIDBuf = BigEndianTransfer.ToBytes(protocolID);
			writer.Write(protocolIDBuf);
            return true;
        }

        public static object DeserializeByteBuffer(byte[] buffer, Type protoType)
        {
            MemoryStream stream = new MemoryStream(buffer, 0, buffer.GetLength(0));
            object msg = null;
            try
            {
                msg = myProtobufSerializer.Deserialize(stream, null, protoType);
            }
            catch (Exception e)
            {
                Logger.Error(e.StackTrace);
            }
            return msg;
        }

		public static object Deserialize(byte[] buffer, int offset, int size, ref int protocolID)
        {
            // With 4 bytes or fewer there is no body, so null is returned and protocolID is left
            // unchanged.
            if (size <= 4)
            {
                return null;
            }
			
			protocolID = BigEndianTransfer.ToInt32(buffer, offset);
			// For example, offset 0 and size 10 take the ID from bytes 0–3 and a 6-byte body
			// starting at byte 4.
			MemoryStream stream = new MemoryStream(buffer, offset + 4, size - 4);
            Type type = ProtoBufController.Instance.GetProtocolType(protocolID);
            object msg = null;
            try
            {
                msg = myProtobufSerializer.Deserialize(stream, null, type);
            }
            catch (Exception e)
            {
                Logger.Error(e.StackTrace);
            }
            return msg;
        }
    }
}
