/*
 * Only GetHeader produces output; the constructor fixes the length field's width and whether the
 * length counts that field.
 */
namespace WeldaNix.Network
{
    /// <summary>
    /// Builds the frame header: the message type in 2 bytes, then the length in lengthFieldLength
    /// bytes, both big-endian.
    /// </summary>
    public class LengthFieldPrepender
    {
        private int lengthFieldLength;
        private bool lengthIncludesLengthFieldLength;

        public LengthFieldPrepender(int lengthFieldLength, bool lengthIncludesLengthFieldLength)
        {
            this.lengthFieldLength = lengthFieldLength;
            this.lengthIncludesLengthFieldLength = lengthIncludesLengthFieldLength;
        }

        public byte[] GetHeader(int msgType, int bodyLength)
        {
            // With the flag set, a 10-byte body and a 2-byte field give a length of 12.
            int length = lengthIncludesLengthFieldLength ? bodyLength + lengthFieldLength : bodyLength;
            byte[] header = new byte[2 + lengthFieldLength];
            header[0] = (byte)(msgType >> 8);
            header[1] = (byte)msgType;
            for (int i = 0; i < lengthFieldLength; i++)
                header[2 + i] = (byte)(length >> (8 * (lengthFieldLength - 1 - i)));
            return header;
        }
    }
}
