using System;
using System.Buffers.Binary;

namespace WeldaNix.Common
{
    /// <summary>
    /// Byte order conversions for the wire, which is big-endian.
    /// </summary>
    public static class BigEndianTransfer
    {
        /// <summary>
        /// Reverses the first three Guid fields (4, 2 and 2 bytes), turning .NET's Guid byte order
        /// into network order; applied again it turns it back.
        /// </summary>
        public static byte[] GUIDToBytes(byte[] guid)
        {
            byte[] bytes = (byte[])guid.Clone();
            Array.Reverse(bytes, 0, 4);
            Array.Reverse(bytes, 4, 2);
            Array.Reverse(bytes, 6, 2);
            return bytes;
        }

        public static byte[] ToBytes(int value)
        {
            byte[] bytes = new byte[4];
            BinaryPrimitives.WriteInt32BigEndian(bytes, value);
            return bytes;
        }

        public static int ToInt32(byte[] buffer, int offset)
        {
            return BinaryPrimitives.ReadInt32BigEndian(new ReadOnlySpan<byte>(buffer, offset, 4));
        }
    }
}
