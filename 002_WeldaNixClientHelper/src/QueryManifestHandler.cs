/*
 * Queries the manifest over its own TCP connection to the auth server rather than through the
 * shared Transmitter. QueryManifest stores the request values in fields, opens the connection and
 * marks the handler as querying. OnMyConnected builds and sends the request once connected, or
 * retries the connection twice before reporting failure. OnMyReceived deserializes the reply,
 * reports it and disconnects. Update pumps the connection only while the status is querying, so
 * each path that resets status to init also stops the pumping.
 */
using WeldaNix.Common;
using WeldaNix.Network;
using System.Net;
using System.Net.Sockets;
using System.Threading;


namespace WeldaNix.ClientHelper
{
    public class QueryManifestHandler
    {
        public enum QueryManifestStatus
        {
            QueryManifest_status_init = 0,
            QueryManifest_status_querying,
        }

        /// <summary>
        /// Replaced by each QueryManifest call, so only the latest query's connection is pumped by
        /// Update.
        /// </summary>
        private IConnection connection = null;
        /// <summary>
        /// Counts reconnect attempts after failed connects: 0, then 1, then 2. The third failure
        /// reports unavailability and resets the count to 0.
        /// </summary>
        private int reconnectNum = 0;
        private IClientHelper clientHelper = null;
        private Transmitter transmitter = null;

        /// <summary>
        /// Querying from QueryManifest until a reply arrives, the send fails or the retries run
        /// out; every one of those paths sets it back to init.
        /// </summary>
        private QueryManifestStatus status = QueryManifestStatus.QueryManifest_status_init;
        
        /// <summary>
        /// The request values are kept in fields because the request is built later in
        /// OnMyConnected, after the connection completes.
        /// </summary>
        private int callback;
        private int resourceVersion;
        private int version;
        private string udid = "";
        private string gameInstanceUDID = "";
        private string deviceType = "";
        private string osVersion = "";
        private int device;
        private int channelID;

        public QueryManifestHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public QueryManifestStatus Status
        {
            get
            {
                return status;
            }
        }

        /// <summary>
        /// Handles a finished connect attempt. On success it sends the request built from the
        /// stored fields; on failure it retries or gives up.
        /// </summary>
        private void OnMyConnected(IConnection connection, SocketError result)
        {
            
            if (result == SocketError.Success)
            {
                // A success clears the retry count, so a later query starts with the full two
                // retries.
                reconnectNum = 0;

                com.weldanix.corgi.protocol.QueryManifestReq req = new com.weldanix.corgi.protocol.QueryManifestReq();
                req.callback = callback;
                req.resourceVersion = resourceVersion;
                req.version = version;
                req.UDID = udid;
                req.gameInstanceUDID = gameInstanceUDID;
                req.deviceType = deviceType;
                req.OSVersion = osVersion;
                req.device = device;
                req.channelID = channelID;

                // SendWithTXHeader writes on this handler's own connection. If it fails, fixed
                // code 6 is reported with the stored callback.
                if (!transmitter.SendWithTXHeader(connection, req, (int)(com.weldanix.corgi.protocol.Protocol.QUERY_MANIFEST_REQ)))
                {
                    // The failure is reported only when clientHelper and its OnLogin member are
                    // set; either way the status returns to init.
                    if (clientHelper != null && clientHelper.OnLogin != null)
                    {
                        clientHelper.OnQueryManifest(6, 0, "", "", callback);
                    }
                    status = QueryManifestStatus.QueryManifest_status_init;
                }
            }
            else
            {
                // Example: the first connect fails with reconnectNum 0, so it becomes 1 and a
                // retry follows. The second failure makes it 2 and another retry follows. The
                // third finds 2, which is not below 2, and reports E_AUTH_SERVER_UNAVAILABLE. That
                // gives three attempts in all.
                if (reconnectNum < 2)
                {
                    reconnectNum++;
                    // Blocks the calling thread for 200 ms before reconnecting. Status stays
                    // querying, so Update keeps pumping the connection during the retry.
                    Thread.Sleep(200);
                    connection.Connect();
                }
                else
                {
                    reconnectNum = 0;
                    if (clientHelper != null && clientHelper.OnLogin != null)
                    {
                        clientHelper.OnQueryManifest(com.weldanix.corgi.protocol.Protocols.E_AUTH_SERVER_UNAVAILABLE, 0, "", "", callback);
                    }
                    status = QueryManifestStatus.QueryManifest_status_init;
                }
            
                
            }
        }

        /// <summary>
        /// Handles the raw reply bytes. It sets status to init first, so Update stops pumping
        /// whether or not a callback is registered.
        /// </summary>
        private void OnMyReceived(IConnection connection, byte[] buffer, int offset, int size)
        {
            status = QueryManifestStatus.QueryManifest_status_init;

            int type = 0;
            // type receives the protocol id read by MySerializer; this handler does not use it.
            object protocol = MySerializer.Deserialize(buffer, offset, size, ref type);
            if (clientHelper != null && clientHelper.OnQueryManifest != null)
            {
                com.weldanix.corgi.protocol.QueryManifestRes res = (com.weldanix.corgi.protocol.QueryManifestRes)protocol;
                // A reply that fails to deserialize is reported with fixed code 3 and the stored
                // callback. A decoded reply uses the callback echoed by the server.
                if (protocol == null)
                {
                    clientHelper.OnQueryManifest(3, 0, "", "", callback);
                }
                else
                {
                    clientHelper.OnQueryManifest(res.result, res.resourceVersion, res.attachedContent, res.upgradeURL, res.callback);
                }
                
                status = QueryManifestStatus.QueryManifest_status_init;
                // Disconnect happens only inside the branch that runs when OnQueryManifest is set.
                connection.Disconnect();              
            }
        }

        /// <summary>
        /// The parameters are copied into fields before the connect starts, because OnMyConnected
        /// reads them once the connection completes.
        /// </summary>
        public void QueryManifest(IPEndPoint authServerEndPoint, NetType netType, int resourceVersion, int version, string udid, string gameInstanceUDID, string deviceType, string osVersion, int device, int channelID, int callback)
        {
            this.callback = callback;
            this.resourceVersion = resourceVersion;
            this.version = version;
            this.udid = udid;
            this.gameInstanceUDID = gameInstanceUDID;
            this.deviceType = deviceType;
            this.osVersion = osVersion;
            this.device = device;
            this.channelID = channelID;
            // The local end point is the unspecified address with port 0. Polling mode comes from
            // clientHelper.PollingMode.
            connection = NetworkManager.Instance.CreateConnection(new IPEndPoint(IPAddress.Parse("0.0.0.0"), 0), authServerEndPoint, ProtocolType.Tcp, clientHelper.PollingMode, 0);
            connection.OnConnected = OnMyConnected;
            connection.OnReceived = OnMyReceived;
            // Handlers are attached before Connect so that a completed connect or reply finds them
            // in place. The status is set to querying right after Connect is called.
            connection.Connect();
            status = QueryManifestStatus.QueryManifest_status_querying;
        }

        /// <summary>
        /// Must be called repeatedly by the owner; it does nothing unless a query is in progress
        /// and a connection exists.
        /// </summary>
        public void Update()
        {
            if (status == QueryManifestStatus.QueryManifest_status_querying && connection != null)
            {
                connection.Update();
            }
        }
    }
}
