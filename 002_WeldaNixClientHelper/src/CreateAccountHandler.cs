/*
 * Creates an account on a TCP connection that each call opens to the given auth server endpoint.
 * CreateAccount stores the account fields, opens the connection and marks the status as creating;
 * Update polls that connection only while creating. When the connect succeeds, OnMyConnected sends
 * the request with a TX header, and a failed connect is retried up to two more times. OnMyReceived
 * decodes the reply, reports it through OnCreateAccount, resets the status and disconnects.
 */
using System.Net;
using System.Net.Sockets;

using com.weldanix.corgi.protocol;

using ProtoBuf;


using WeldaNix.ClientClass;
using WeldaNix.Common;

namespace WeldaNix.ClientHelper
{
    public class CreateAccountHandler
    {
        /// <summary>
        /// init means idle and creating means pending. The send-failure, connect give-up and reply
        /// paths all set it back to init.
        /// </summary>
        public enum CreateAccountStatus
        {
            create_account_status_init,
            create_account_status_creating,
        }

        private WeldaNix.Network.IConnection connection;
        private int reconnectNum = 0;// 连接失败后重新连接的次数 用完还失败则显示连接失败

        private IClientHelper clientHelper;

        private string accountName;
        private string password;
        private string email;

        private Transmitter transmitter;

        int callback;

        private CreateAccountStatus status;

        private string udid;

        private string gameInstanceUDID;

        private int device;

        public CreateAccountHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public CreateAccountStatus Status
        {
            get { return status; }
        }

        //连接成功回调
        private void OnMyConnected(WeldaNix.Network.IConnection connection, SocketError result)
        {
            // The request is built from the fields that CreateAccount stored before it called
            // Connect.
            if (result == SocketError.Success)
            {
                reconnectNum = 0;//如果重连成功了 就把重连次数置0
                CreateAccountReq newAccountreq = new CreateAccountReq();
                newAccountreq.callback = callback;
                newAccountreq.email = email;
                newAccountreq.password = password;
                newAccountreq.name = accountName;
                newAccountreq.UDID = udid;
                newAccountreq.gameInstanceUDID = gameInstanceUDID;
                newAccountreq.device = device;
                // If the send fails, the caller gets ERR_NOT_LOGGED_IN with the stored callback,
                // and the status returns to init.
                if (!transmitter.SendWithTXHeader<CreateAccountReq>(connection, newAccountreq, (int)Protocol.PROTOCOL_CREATE_ACCOUNT_REQ))
                {
                    if ((clientHelper != null) && (clientHelper.OnLogin != null))
                    {
                        clientHelper.OnCreateAccount(com.weldanix.corgi.protocol.Error.ERR_NOT_LOGGED_IN, callback);
                    }
                    status = CreateAccountStatus.create_account_status_init;
                    return;
                }
            }
            else
            {
                // Trace: the first failure moves reconnectNum from 0 to 1 and the second from 1 to
                // 2, each followed by a new Connect. The third failure finds 2, resets it and
                // reports ERR_NETWORK, so three attempts are made in all.
                if (reconnectNum < 2)
                {
                    reconnectNum++;
                    System.Threading.Thread.Sleep(200);//延时0.2
                    connection.Connect();
                }
                else
                {
                    reconnectNum = 0;
                    if ((clientHelper != null) && (clientHelper.OnLogin != null))
                    {
                        clientHelper.OnCreateAccount(com.weldanix.corgi.protocol.Error.ERR_NETWORK, callback);
                    }
                    status = CreateAccountStatus.create_account_status_init;
                }
            }
        }

        //数据读取完成回调
        private void OnMyReceived(WeldaNix.Network.IConnection connection, byte[] buffer, int offset, int size)
        {
            status = CreateAccountStatus.create_account_status_init;

            bool bError = false;
            int bytesRead = 0;
            // Deserialize fills bytesRead through ref. Unless it equals the create-account
            // response protocol id, the message is logged and dropped without reaching the
            // Disconnect below.
            object resObj = MySerializer.Deserialize(buffer, offset, size, ref bytesRead);
            if ((int)Protocol.PROTOCOL_CREATE_ACCOUNT_RES != bytesRead)
            {
                Logger.Error("Unhandled message:{0}", bytesRead);
                return;
            }
            // With no subscriber the reply is dropped, and Disconnect is skipped as well.
            if ((clientHelper == null) || (clientHelper.OnCreateAccount == null))
            {
                return;
            }

            // A null resObj casts to null without error. That case reports code 3 with the stored
            // callback, while a decoded reply supplies its own callback.
            CreateAccountRes createAccountres = (CreateAccountRes)resObj;
            bError = (null == resObj);

            if (bError == true)
            {
                clientHelper.OnCreateAccount(3, callback);
            }
            else
            {
                clientHelper.OnCreateAccount(createAccountres.result, createAccountres.callback);
            }

            status = CreateAccountStatus.create_account_status_init;
            connection.Disconnect();
        }

        /// <summary>
        /// Each call overwrites the stored fields and the connection, so a second call while one is
        /// pending replaces the first one's state.
        /// </summary>
        public void CreateAccount(IPEndPoint authServerEndPoint, NetType netType, string accountName, string password, string email, string udid, string gameInstanceUDID, int device, int callback)
        {
            this.accountName = accountName;
            this.password = password;
            this.email = email;
            this.callback = callback;
            this.udid = udid;
            this.gameInstanceUDID = gameInstanceUDID;
            this.device = device;

            connection = WeldaNix.Network.NetworkManager.Instance.CreateConnection(new IPEndPoint(IPAddress.Parse("0.0.0.0"), 0), authServerEndPoint, ProtocolType.Tcp, clientHelper.PollingMode, 0);

            connection.OnConnected = OnMyConnected;
            connection.OnReceived = OnMyReceived;

            connection.Connect();

            status = CreateAccountStatus.create_account_status_creating;
        }

        public void Update()
        {
            if (status == CreateAccountStatus.create_account_status_creating)
            {
                if (connection != null)
                {
                    connection.Update();
                }
            }
        }
    }
}
