namespace WeldaNix.Network
{
    /// <summary>
    /// One client connection. In polling mode the callbacks run inside Update.
    /// </summary>
    public interface IConnection
    {
        NetworkDelegate.OnConnected OnConnected { get; set; }
        NetworkDelegate.OnDisconnected OnDisconnected { get; set; }
        NetworkDelegate.OnReceived OnReceived { get; set; }
        bool Connected { get; }

        void Connect();
        void Disconnect();
        void Update();
        bool Send(byte[] buffer, int offset, int length);
    }
}
