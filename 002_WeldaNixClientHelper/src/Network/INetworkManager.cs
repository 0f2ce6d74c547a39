/*
 * Abstracts creating an IConnection from endpoints, protocol, polling mode and send timeout.
 */
using System.Net;
using System.Net.Sockets;

namespace WeldaNix.Network
{
    public interface INetworkManager
    {
        IConnection CreateConnection(IPEndPoint localEndPoint, IPEndPoint remoteEndPoint, ProtocolType protocolType, bool pollingMode, int sendTimeout);
    }
}
