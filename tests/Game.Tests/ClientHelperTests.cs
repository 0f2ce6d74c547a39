/*
 * Drives one real ClientHelper over loopback TCP against small in-process listeners that read and
 * write the client's frames through MySerializer. Each exchange is the same: the test sets the
 * callback it waits on, makes the client send, lets a Server read the request frame on a
 * background task while Pump keeps calling Update, sends back a framed reply echoing the request's
 * callback, and pumps until the callback fires. ConnectIS performs the interface-server handshake
 * that every later test starts from. The framing tests then split one frame across two writes and
 * join two frames in one write, to check that the client reassembles messages by their length.
 */
using System.Net;
using System.Net.Sockets;
using com.weldanix.corgi.protocol;
using WeldaNix.ClientHelper;
using WeldaNix.Common;
using Xunit;

namespace Game.Tests
{
    public class ClientHelperTests
    {
        // ProtoBufController is process-wide and registers each reply ID once, so the tests share
        // one ClientHelper, initialized in polling mode as the game does.
        static readonly ClientHelper client = CreateClient();

        /// <summary>
        /// Runs once, through the static field's initializer; the tests depend on Pump calling
        /// Update to get replies delivered to the callbacks.
        /// </summary>
        static ClientHelper CreateClient()
        {
            ClientHelper c = new ClientHelper();
            c.Initialize(true);
            return c;
        }

        /// <summary>
        /// Calls Update every 5 ms until done returns true or the deadline passes, then once more
        /// so a reply that arrived with the last check is still handled. It never fails on a
        /// timeout; the caller's assertion does. With done always false it just pumps for the given
        /// time.
        /// </summary>
        static void Pump(Func<bool> done, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end)
            {
                client.Update();
                Thread.Sleep(5);
            }
            client.Update();
        }

        // A listener on 127.0.0.1 that speaks the client's framing through MySerializer.
        sealed class Server : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system choose a free port, which Port reads back after Start.
            /// </summary>
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            /// <summary>
            /// Accepted on the first Receive; Stream and Send need it, so every Server must receive
            /// once before it sends, as ConnectIS does.
            /// </summary>
            TcpClient peer;

            public Server() { listener.Start(); }
            public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }
            public NetworkStream Stream { get { return peer.GetStream(); } }

            public T Receive<T>(int protocolID)
            {
                // The blocking accept and reads run on a task so this thread can keep pumping the
                // client, which is what lets the client connect and send.
                Task<byte[]> read = Task.Run(() =>
                {
                    if (peer == null)
                        peer = listener.AcceptTcpClient();
                    // The header is the TXHttpHeader bytes plus four more, the last two being the
                    // payload length big-endian: a header ending 0x01 0x2C gives a 300-byte
                    // payload.
                    byte[] header = new byte[NetworkParameters.TXHttpHeader.Length + 4];
                    Stream.ReadExactly(header);
                    byte[] payload = new byte[(header[^2] << 8) | header[^1]];
                    Stream.ReadExactly(payload);
                    return payload;
                });
                Pump(() => read.IsCompleted);
                // The payload starts with the four-byte big-endian protocol ID; the message body
                // after it is deserialized from offset 4.
                Assert.Equal(protocolID, BigEndianTransfer.ToInt32(read.Result, 0));
                return (T)MySerializer.DeserializeByteBuffer(read.Result[4..], typeof(T));
            }

            public static byte[] Frame<T>(T message, int protocolID)
            {
                // SerializeWithTXHeader fills the full-size buffer and sets length to the bytes
                // written, so the slice is exactly one frame.
                byte[] buffer = new byte[NetworkParameters._MAX_MESSAGE_SIZE];
                int length = 0;
                Assert.True(MySerializer.SerializeWithTXHeader(ref buffer, ref length, message, protocolID));
                return buffer[..length];
            }

            public void Send(byte[] bytes) { Stream.Write(bytes); }

            public void Dispose()
            {
                peer?.Dispose();
                // The peer is closed before the listener stops; RemoteCloseRaisesOnISDisconnected
                // relies on that close reaching the client.
                listener.Stop();
            }
        }

        /// <summary>
        /// Returns the listener with the client's connection already accepted, for the caller to
        /// reuse and dispose. The success code must be nonzero, because 0 is what the pump
        /// condition treats as no answer yet.
        /// </summary>
        static Server ConnectIS(out AuthTokenReq req)
        {
            Server iface = new Server();
            int isResult = 0;
            client.OnISConnected = (result, callback) => isResult = result;
            Assert.True(client.ConnectIS("127.0.0.1", iface.Port, NetType.NETTYPE_TCP, 3));
            req = iface.Receive<AuthTokenReq>(Protocols.P_INTERFACE_AUTH_TOKEN_REQ);
            // Echoing req.callback is how the client matches this reply to its token request.
            iface.Send(Server.Frame(new AuthTokenRes { result = Protocols.E_INTERFACE_TOKEN_SUCCESS, callback = req.callback }, Protocols.P_INTERFACE_AUTH_TOKEN_RES));
            Pump(() => isResult != 0);
            Assert.Equal(Protocols.E_INTERFACE_TOKEN_SUCCESS, isResult);
            return iface;
        }

        [Fact]
        public void LoginConnectISAndQueryMyData()
        {
            using Server auth = new Server();
            int loginResult = 0, loginCallback = 0;
            client.OnLogin = (result, type, isName, isPort, url, msg, cfgUrl, cfgVersion, callback) => { loginResult = result; loginCallback = callback; };
            // The last argument, 7, is the callback value that OnLogin is expected to report.
            Assert.True(client.Login("127.0.0.1", auth.Port, "ann", "secret", 1, "udid", "gid", "pc", "os", 0, 7));
            LoginReq login = auth.Receive<LoginReq>(Protocols.P_AUTH_CLIENT_LOGIN_REQ);
            Assert.Equal("ann", login.name);
            Assert.Equal("secret", login.password);
            // The reply echoes the callback read from the wire; OnLogin then reports 7, the value
            // given to Login, which the assertion below checks.
            auth.Send(Server.Frame(new LoginRes { result = Protocols.E_AUTH_LOGIN_SUCCESS, accountID = 42, token = "TOKEN", callback = login.callback }, Protocols.P_AUTH_CLIENT_LOGIN_RES));
            Pump(() => loginResult != 0);
            Assert.Equal(Protocols.E_AUTH_LOGIN_SUCCESS, loginResult);
            Assert.Equal(7, loginCallback);

            using Server iface = ConnectIS(out AuthTokenReq token);
            Assert.Equal(42, token.accountID);
            // Only the end of the token is checked, so the client may put something before the
            // token the login returned.
            Assert.EndsWith("TOKEN", token.token);

            WeldaNix.ClientClass.PlayerData playerData = null;
            client.OnQueryMyData = (result, data, thirdPartyName, callback) => playerData = data;
            Assert.True(client.QueryMyData(9));
            QueryPlayerInfoReq query = iface.Receive<QueryPlayerInfoReq>(Protocols.P_GAME_QUERY_PLAYERINFO_REQ);
            PlayerData reply = new PlayerData { accountID = 42, gameMoney = 500 };
            iface.Send(Server.Frame(new QueryPlayerInfoRes { result = Protocols.E_GAME_QUERY_PLAYER_INFO_SUCCESS, playerData = reply, callback = query.callback }, Protocols.P_GAME_QUERY_PLAYERINFO_RES));
            Pump(() => playerData != null);
            // The reply's protocol PlayerData arrives converted to the client class, gameMoney
            // becoming GameMoney.
            Assert.Equal(500, playerData.GameMoney);
        }

        [Fact]
        public void FrameSplitOverTwoReadsIsOneMessage()
        {
            using Server iface = ConnectIS(out _);
            List<int> callbacks = new List<int>();
            client.OnSetEmail = (result, callback) => callbacks.Add(callback);
            byte[] frame = Server.Frame(new SetEmailRes { result = Protocols.E_GAME_SET_EMAIL_SUCCESS, callback = 5 }, Protocols.P_GAME_SET_EMAIL_RES);
            // Three bytes are shorter than the header alone, which is TXHttpHeader plus four
            // bytes, so no message can be decoded yet.
            iface.Send(frame[..3]);
            // Pumps for 200 ms with no stop condition, giving the client time to act on the
            // partial frame before the empty check.
            Pump(() => false, 200);
            Assert.Empty(callbacks);
            iface.Send(frame[3..]);
            Pump(() => callbacks.Count > 0);
            Assert.Equal(new[] { 5 }, callbacks);
        }

        [Fact]
        public void TwoFramesInOneReadAreTwoMessages()
        {
            using Server iface = ConnectIS(out _);
            List<int> callbacks = new List<int>();
            client.OnSetEmail = (result, callback) => callbacks.Add(callback);
            // Both frames go out in one write, so the client must cut the stream by each frame's
            // length and keep their order.
            iface.Send(Server.Frame(new SetEmailRes { callback = 1 }, Protocols.P_GAME_SET_EMAIL_RES)
                .Concat(Server.Frame(new SetEmailRes { callback = 2 }, Protocols.P_GAME_SET_EMAIL_RES)).ToArray());
            Pump(() => callbacks.Count == 2);
            Assert.Equal(new[] { 1, 2 }, callbacks);
        }

        [Fact]
        public void RemoteCloseRaisesOnISDisconnected()
        {
            // No using here, since closing the server is the action under test.
            Server iface = ConnectIS(out _);
            bool disconnected = false;
            client.OnISDisconnected = () => disconnected = true;
            iface.Dispose();
            Pump(() => disconnected);
            Assert.True(disconnected);
        }
    }
}
