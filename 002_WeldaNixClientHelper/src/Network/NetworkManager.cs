using System.Net;
using System.Net.Sockets;

namespace WeldaNix.Network
{
    public class NetworkManager : INetworkManager
    {
        private static INetworkManager instance = new NetworkManager();

        public static INetworkManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The connection is not opened until Connect. A sendTimeout of 0 means no timeout.
        /// </summary>
        public IConnection CreateConnection(IPEndPoint localEndPoint, IPEndPoint remoteEndPoint, ProtocolType protocolType, bool pollingMode, int sendTimeout)
        {
            return new SocketConnection(localEndPoint, remoteEndPoint, protocolType, pollingMode, sendTimeout);
        }
    }
}
