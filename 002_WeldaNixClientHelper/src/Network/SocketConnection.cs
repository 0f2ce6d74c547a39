/*
 * Connect makes and binds a new socket and starts an asynchronous connect; on success Receive
 * keeps reading and splitting frames until the peer closes or an error occurs. Every callback goes
 * through Raise, which queues it for Update or runs it at once. Each event carries the socket it
 * came from, and comparing it with the current socket field discards events of sockets replaced by
 * a later Connect or cleared by Disconnect. Send is synchronous and blocks the caller.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using WeldaNix.Common;

namespace WeldaNix.Network
{
    /// <summary>
    /// A TCP connection. Incoming frames are a 4-byte header (2-byte type, 2-byte big-endian
    /// length) and that many bytes; OnReceived gets each frame without its header. In polling mode
    /// the connect result, the frames and a remote close wait in a queue for Update; otherwise they
    /// are raised on the socket's thread. Events of a socket closed by Disconnect are dropped, so a
    /// local close is not reported.
    /// </summary>
    public class SocketConnection : IConnection
    {
        private const int HeaderSize = 4;

        private IPEndPoint localEndPoint;
        private IPEndPoint remoteEndPoint;
        private ProtocolType protocolType;
        private bool pollingMode;
        private int sendTimeout;
        /// <summary>
        /// Volatile because the connect and receive continuations read it on other threads; null
        /// after Disconnect.
        /// </summary>
        private volatile Socket socket;
        private volatile bool connected;
        /// <summary>
        /// Each callback is paired with its socket so Update can still drop it if that socket stops
        /// being current.
        /// </summary>
        private ConcurrentQueue<(Socket, Action)> events = new ConcurrentQueue<(Socket, Action)>();

        public SocketConnection(IPEndPoint localEndPoint, IPEndPoint remoteEndPoint, ProtocolType protocolType, bool pollingMode, int sendTimeout)
        {
            this.localEndPoint = localEndPoint;
            this.remoteEndPoint = remoteEndPoint;
            this.protocolType = protocolType;
            this.pollingMode = pollingMode;
            this.sendTimeout = sendTimeout;
        }

        public NetworkDelegate.OnConnected OnConnected { get; set; }
        public NetworkDelegate.OnDisconnected OnDisconnected { get; set; }
        public NetworkDelegate.OnReceived OnReceived { get; set; }

        public bool Connected
        {
            get { return connected; }
        }

        public void Connect()
        {
            Socket s = new Socket(remoteEndPoint.AddressFamily, SocketType.Stream, protocolType);
            // A value of 0 leaves Send blocking without limit.
            s.SendTimeout = sendTimeout;
            s.Bind(localEndPoint);
            // Set before the connect starts so that ConnectAsync's s == socket check recognises
            // this attempt.
            socket = s;
            ConnectAsync(s);
        }

        public void Disconnect()
        {
            Socket s = socket;
            // Cleared before Close so that events already queued or raised later for the old
            // socket fail the identity check.
            socket = null;
            connected = false;
            if (s != null)
                s.Close();
        }

        public void Update()
        {
            (Socket, Action) e;
            // Also picks up events queued while the loop runs.
            while (events.TryDequeue(out e))
            {
                if (e.Item1 == socket)
                    e.Item2();
            }
        }

        /// <summary>
        /// Writes all bytes before returning, so the caller may reuse the buffer.
        /// </summary>
        public bool Send(byte[] buffer, int offset, int length)
        {
            Socket s = socket;
            // socket is non-null from Connect on, but connected becomes true only once the connect
            // succeeds.
            if (s == null || !connected)
                return false;
            try
            {
                // Socket.Send may write fewer bytes than asked, so offset advances until length
                // reaches zero.
                while (length > 0)
                {
                    int sent = s.Send(buffer, offset, length, SocketFlags.None);
                    offset += sent;
                    length -= sent;
                }
                return true;
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
                Logger.Error(e.Message);
                return false;
            }
        }

        private async void ConnectAsync(Socket s)
        {
            SocketError result = SocketError.Success;
            try
            {
                await s.ConnectAsync(remoteEndPoint);
            }
            catch (SocketException e)
            {
                result = e.SocketErrorCode;
            }
            catch (ObjectDisposedException)
            {
                // The socket was closed while connecting; no callback is raised.
                return;
            }

            // A failed connect still reports its error through OnConnected; connected is set only
            // if this socket is still current.
            if (result != SocketError.Success)
                s.Close();
            else if (s == socket)
                connected = true;
            Raise(s, () => OnConnected?.Invoke(this, result));
            if (result == SocketError.Success)
                Receive(s);
        }

        private async void Receive(Socket s)
        {
            // Header plus the largest 2-byte length, so a whole frame fits once leftovers are
            // moved to offset 0.
            byte[] buffer = new byte[NetworkParameters._MAX_MESSAGE_SIZE];
            int count = 0;
            SocketError error = SocketError.Success;
            try
            {
                int read;
                while ((read = await s.ReceiveAsync(new ArraySegment<byte>(buffer, count, buffer.Length - count), SocketFlags.None)) > 0)
                {
                    count += read;
                    int start = 0;
                    while (count - start >= HeaderSize)
                    {
                        // Length in bytes 2 and 3, big-endian, without the header: 0x00 0x05 needs
                        // 9 bytes in all before the frame is taken.
                        int size = (buffer[start + 2] << 8) | buffer[start + 3];
                        if (count - start < HeaderSize + size)
                            break;
                        // A fresh array per frame, because buffer is reused and in polling mode
                        // the callback runs later.
                        byte[] frame = new byte[size];
                        Buffer.BlockCopy(buffer, start + HeaderSize, frame, 0, size);
                        Raise(s, () => OnReceived?.Invoke(this, frame, 0, size));
                        start += HeaderSize + size;
                    }
                    // Moves the unparsed tail to the front: with 14 bytes and one 9-byte frame
                    // taken, 5 bytes remain at offset 0.
                    count -= start;
                    Buffer.BlockCopy(buffer, start, buffer, 0, count);
                }
            }
            catch (SocketException e)
            {
                error = e.SocketErrorCode;
            }
            catch (ObjectDisposedException)
            {
                // Disposed means a local close; no disconnect event.
                return;
            }

            // Reached when ReceiveAsync returns 0 or throws a SocketException; error stays Success
            // for an orderly close.
            s.Close();
            if (s == socket)
                connected = false;
            Raise(s, () => OnDisconnected?.Invoke(this, error));
        }

        private void Raise(Socket s, Action action)
        {
            // In polling mode the current-socket check waits for Update; otherwise it is made now,
            // on the socket's thread.
            if (pollingMode)
                events.Enqueue((s, action));
            else if (s == socket)
                action();
        }
    }
}
