using System.Net.Sockets;

namespace WeldaNix.Network
{
    /// <summary>
    /// Callbacks of an IConnection. OnReceived gets one frame, buffer[offset..offset+size), holding
    /// the protocol ID and the body without the frame header.
    /// </summary>
    public static class NetworkDelegate
    {
        public delegate void OnConnected(IConnection connection, SocketError result);
        public delegate void OnDisconnected(IConnection connection, SocketError result);
        public delegate void OnReceived(IConnection connection, byte[] buffer, int offset, int size);
    }
}
