/*
 * Runs the login exchange with the authentication server over its own TCP connection. Login,
 * QQLogin and FacebookLogin each store their credentials and device data in fields, set loginType
 * to 1, 2 or 3, open a connection and mark the status as logging in. OnMyConnected builds the
 * LoginReq from those fields and retries failed connects. OnMyReceived hands the LoginRes to
 * IClientHelper.OnLogin, saves the token and account ID on success, and closes the connection.
 * Update pumps the connection only while the status is logging in.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using WeldaNix.Network;
using WeldaNix.ClientClass;
using WeldaNix.Common;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientHelper
{
    public class LoginHandler
    {
        /// <summary>
        /// Replaced by each login call, so only the latest connection is pumped by Update.
        /// </summary>
        private WeldaNix.Network.IConnection connection;
        /// <summary>
        /// Counts retries after failed connects; set back to 0 on a successful connect and after
        /// the retries run out.
        /// </summary>
        private int reconnectNum = 0;
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        /// <summary>
        /// Sent in the request, and put in front of the server's token to form clientHelper.Token
        /// on success.
        /// </summary>
        private String randomSeed = "";
        private String udid = "";
		private string gameInstanceUDID = "";
		private String deviceType = "";
		private string osVersion = "";
        /// <summary>
        /// Only login_status_loginning makes Update pump the connection; every completion and
        /// failure path sets it back to init.
        /// </summary>
        private LoginStatus status = LoginStatus.login_status_init;
        /// <summary>
        /// Chooses which credential fields OnMyConnected copies: 1 for account and password, 2 for
        /// the QQ fields, 3 for the Facebook ID and token.
        /// </summary>
        private int loginType;
        private String accountName;
        private String password;
        private long qq;
        private byte[] sigKey;
        private int sex;
        private int age;
        private int fadeID;
        private String displayName;
        private List<int> qqPriviledge;
        private long facebookID;
        private string facebookToken;
        /// <summary>
        /// Passed to OnLogin on local failures; for a server reply, the callback echoed in LoginRes
        /// is used instead.
        /// </summary>
        private int callback;
        private int version = 0;
        private int device;

        public LoginHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
            password = "";
            displayName = "";
            qqPriviledge = new List<int>();
            facebookToken = "";
        }

        public LoginStatus Status
        {
            get
            {
                return status;
            }
        }

        /// <summary>
        /// Runs when a connection attempt finishes. The fields are read here, not when the login
        /// method is called, so a second login call before this point changes what is sent.
        /// </summary>
        private void OnMyConnected(WeldaNix.Network.IConnection connection, SocketError result)
        {
            if (result == SocketError.Success)
            {
                reconnectNum = 0;

				com.weldanix.corgi.protocol.LoginReq loginMsg = new com.weldanix.corgi.protocol.LoginReq();
                loginMsg.loginType = loginType;
                loginMsg.randomSeed = randomSeed;
                loginMsg.callback = callback;
                loginMsg.version =  version;
                loginMsg.UDID = udid;
                loginMsg.gameInstanceUDID = gameInstanceUDID;
                loginMsg.deviceType = deviceType;
                loginMsg.OSVersion = osVersion;
                loginMsg.name = accountName;
                loginMsg.device = device;
                // Only the fields for the current loginType are copied; values left from an
                // earlier login of another type stay in the fields but are not sent.
                if (loginType == 1)
                {
                    loginMsg.password = password;
                }
                else if (loginType == 2)
                {
                    loginMsg.qq = qq;
                    loginMsg.sigKey = sigKey;
                    loginMsg.sex = sex;
                    loginMsg.age = age;
                    loginMsg.faceID = fadeID;
                    loginMsg.displayName = displayName;
                    loginMsg.qqPriviledge.AddRange(qqPriviledge);
                }
                else if (loginType == 3)
                {
                    loginMsg.facebookID = facebookID;
                    loginMsg.facebookToken = facebookToken;
                }
                // A failed send is reported to OnLogin as code 6 with the stored callback, and the
                // status goes back to init.
                if (this.transmitter.SendWithTXHeader(connection, loginMsg, Protocols.P_AUTH_CLIENT_LOGIN_REQ) == false)
                {
					if (clientHelper != null && clientHelper.OnLogin != null)
					{
						clientHelper.OnLogin(6, 
												1, 
												string.Empty,
												0,
												"", "", "", 0, this.callback);
					}
					status = LoginStatus.login_status_init;
                    return;
                }
			}
            else
            {
                // Retries at most twice with a 200 ms pause. Failures one and two raise
                // reconnectNum to 1 and 2 and reconnect; the third finds 2, so it reports
                // E_AUTH_SERVER_UNAVAILABLE. That makes three attempts in all.
                if (reconnectNum < 2)
                {
                    reconnectNum++;
                    // Thread.Sleep blocks whichever thread delivered the connect callback.
                    Thread.Sleep(200);
                    connection.Connect();
                }
                else
                {
                    reconnectNum = 0;
                    if (clientHelper != null && clientHelper.OnLogin != null)
                    {
                        clientHelper.OnLogin(Protocols.E_AUTH_SERVER_UNAVAILABLE, 1, string.Empty,
                                            0, "", "", "", 0, this.callback);
                    }
                    status = LoginStatus.login_status_init;
                }
            }
        }

		private void OnMyReceived(WeldaNix.Network.IConnection connection, byte[] buffer, int offset, int size)
        {
            // Set at once so that Update stops pumping even when the message is dropped below.
            status = LoginStatus.login_status_init;
            int protocolID = 0;
            // Returns null for a buffer of 4 bytes or fewer or one that fails to decode;
            // protocolID stays 0 if no ID could be read.
            Object protobufClass = MySerializer.Deserialize(buffer, offset, size, ref protocolID);

            // Any message other than the login response is logged and dropped.
            if (protocolID != Protocols.P_AUTH_CLIENT_LOGIN_RES)
            {
                Logger.Error("Unhandled message:{0}", protocolID);
                return;
            }

            if (clientHelper == null || clientHelper.OnLogin == null)
            {
                return;
            }

            com.weldanix.corgi.protocol.LoginRes loginRes = (com.weldanix.corgi.protocol.LoginRes)protobufClass;
            // A null decode is reported as code 3 with the stored callback.
            if (protobufClass == null)
            {
				clientHelper.OnLogin(3,
									1, 
									string.Empty, 
									0,
									"", "", "", 0, this.callback);
            }
            else
            {
                if (loginRes.result == Protocols.E_AUTH_LOGIN_SUCCESS)
                {
                    // The saved token is randomSeed followed by the server token; for example,
                    // seed "ab" and token "cd" give "abcd". Token and AccountID are set before
                    // OnLogin runs, so the callback can read them.
                    clientHelper.Token = (randomSeed + loginRes.token);
                    clientHelper.AccountID = loginRes.accountID;
                }
                // Every server result, success or not, is forwarded together with the server
                // address, upgrade and config fields.
                clientHelper.OnLogin(loginRes.result, loginRes.loginType, loginRes.interfaceServerIP, 
                    			loginRes.interfaceServerPort, loginRes.upgradeURL, loginRes.upgradeMessage,
                    			loginRes.configUpgradeURL, loginRes.configVersion, loginRes.callback);
            }
            status = LoginStatus.login_status_init;
            // Each connection serves one login and is closed after the reply has been handled.
            connection.Disconnect();
        }

        /// <summary>
        /// Account-and-password login. It only stores the arguments and starts connecting; the
        /// request itself is sent from OnMyConnected once the connection succeeds.
        /// </summary>
        public void Login(IPEndPoint authServerEndPoint, NetType netType, String accountName, String password, int version, String randomSeed,
                                String udid, string gameInstanceUDID, String deviceType, string osVersion, int device, int callback)
        {
            loginType = 1;
            this.accountName = accountName;
            this.password = password;
            this.randomSeed = randomSeed;
            this.callback = callback;
            this.version = version;
            this.udid = udid;
            this.gameInstanceUDID = gameInstanceUDID;
            this.deviceType = deviceType;
            this.osVersion = osVersion;
            this.device = device;
			// Any local address with port 0, which leaves the choice of local port to the
			// operating system.
			IPEndPoint localEp = new IPEndPoint(IPAddress.Parse("0.0.0.0"), 0);
			connection = WeldaNix.Network.NetworkManager.Instance.CreateConnection(localEp, authServerEndPoint, ProtocolType.Tcp, clientHelper.PollingMode, 0);
			// Both handlers are in place before Connect is called, so OnMyConnected is ready when
			// the attempt completes.
			connection.OnConnected = new NetworkDelegate.OnConnected(OnMyConnected);
			connection.OnReceived = new NetworkDelegate.OnReceived(OnMyReceived);
			connection.Connect();
            // Set after Connect; from here on Update pumps the connection.
            status = LoginStatus.login_status_loginning;
        }

        /// <summary>
        /// QQ login; nickName goes into the request's name field.
        /// </summary>
        public void QQLogin(IPEndPoint authServerEndPoint, NetType netType, long qq, byte[] sigKey, int sex, int age, int fadeID, 
                                    String nickName, String displayName, List<int> qqPriviledge, int version, String randomSeed,
                                    String udid, string gameInstanceUDID, String deviceType, string osVersion, int device, int callback)
        {
            loginType = 2;
            this.qq = qq;
            this.sigKey = sigKey;
            this.sex = sex;
            this.age = age;
            this.fadeID = fadeID;
            this.accountName = nickName;
            this.displayName = displayName;
            // Keeps the caller's list itself, so changes made to it before the connect completes
            // show up in the request.
            this.qqPriviledge = qqPriviledge;
            this.randomSeed = randomSeed;
            this.callback = callback;
            this.version = version;
            this.udid = udid;
            this.gameInstanceUDID = gameInstanceUDID;
            this.deviceType = deviceType;
            this.osVersion = osVersion;
            this.device = device;
			IPEndPoint localEp = new IPEndPoint(IPAddress.Parse("0.0.0.0"), 0);
			connection = WeldaNix.Network.NetworkManager.Instance.CreateConnection(localEp, authServerEndPoint, ProtocolType.Tcp, clientHelper.PollingMode, 0);
			connection.OnConnected = new NetworkDelegate.OnConnected(OnMyConnected);
			connection.OnReceived = new NetworkDelegate.OnReceived(OnMyReceived);
			connection.Connect();
            status = LoginStatus.login_status_loginning;
        }

        /// <summary>
        /// Facebook login; sends the Facebook ID and token in place of a password.
        /// </summary>
        public void FacebookLogin(IPEndPoint authServerEndPoint, NetType netType, long id, string facebookToken, int version,
                                String randomSeed, String udid, string gameInstanceUDID, String deviceType, string osVersion, int device, int callback)
        {
            loginType = 3;
            this.facebookToken = facebookToken;
            this.facebookID = id;
            this.randomSeed = randomSeed;
            this.callback = callback;
            this.version = version;
            this.udid = udid;
            this.gameInstanceUDID = gameInstanceUDID;
            this.deviceType = deviceType;
            this.osVersion = osVersion;
            this.device = device;
			IPEndPoint localEp = new IPEndPoint(IPAddress.Parse("0.0.0.0"), 0);
			connection = WeldaNix.Network.NetworkManager.Instance.CreateConnection(localEp, authServerEndPoint, ProtocolType.Tcp, clientHelper.PollingMode, 0);
			connection.OnConnected = new NetworkDelegate.OnConnected(OnMyConnected);
			connection.OnReceived = new NetworkDelegate.OnReceived(OnMyReceived);
			connection.Connect();
            status = LoginStatus.login_status_loginning;
        }

        /// <summary>
        /// Called repeatedly; does nothing before a login starts or after it ends, because status
        /// is then init.
        /// </summary>
        public void Update()
        {
            if (status == LoginStatus.login_status_loginning && connection != null)
            {
                connection.Update();
            }
        }

        /// <summary>
        /// 登录状态。
        /// </summary>
        public enum LoginStatus
        {
            /// <summary>
            /// 初始化。
            /// </summary>
            login_status_init = 0,

            /// <summary>
            /// 登录中。
            /// </summary>
            login_status_loginning = 1
        }
    }
}
