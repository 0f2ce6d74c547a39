namespace WeldaNix.Common
{
    /// <summary>
    /// Framing of every message: TXHttpHeader, a 4-byte header (2-byte type, 2-byte length), then the
    /// length's bytes of protocol ID and body.
    /// </summary>
    public static class NetworkParameters
    {
        // The header and the largest length the 2-byte length field can carry.
        public const int _MAX_MESSAGE_SIZE = 4 + 0xFFFF;
        // Sent before each frame to the server; none for a direct connection.
        public const string TXHttpHeader = "";
        public const int NETWORK_MSG_DATA = 1;
    }
}
