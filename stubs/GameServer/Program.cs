// Stand-in for the game's auth and interface servers: listens on 127.0.0.1 and speaks the client's framing (MySerializer, protocol classes).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using WeldaNix.ClientHelper;
using WeldaNix.Common;

namespace GameServer
{
	public static class Program
	{
		// LengthFieldPrepender(2, false): 2 bytes of message type, then a 2-byte big-endian length of [protocol id][body].
		const int HeaderSize = 4;

		// Usage: GameServer [port]; the port defaults to the shipped ClientConfig's ServerPort.
		public static void Main(string[] args)
		{
			GameService service = new GameService();
			TcpListener listener = Start(service, args.Length > 0 ? int.Parse(args[0]) : ClientServerCommon.ConfigDatabase.clientConfig.ServerPort);
			Console.WriteLine("Game server stand-in listening on {0}", listener.LocalEndpoint);
			Thread.Sleep(Timeout.Infinite);
		}

		// Port 0 takes a free port; Stop() on the listener ends the accept loop.
		public static TcpListener Start(GameService service, int port)
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			new Thread(() =>
			{
				try
				{
					while (true)
					{
						TcpClient client = listener.AcceptTcpClient();
						new Thread(() => Serve(service, client)) { IsBackground = true }.Start();
					}
				}
				catch (SocketException) { }
				catch (ObjectDisposedException) { }
			}) { IsBackground = true }.Start();
			return listener;
		}

		static void Serve(GameService service, TcpClient client)
		{
			IPEndPoint local = (IPEndPoint)client.Client.LocalEndPoint;
			GameService.Session session = new GameService.Session { Host = local.Address.ToString(), Port = local.Port };
			byte[] head = new byte[NetworkParameters.TXHttpHeader.Length + HeaderSize];
			using (client)
			using (NetworkStream stream = client.GetStream())
			{
				// Replies and the pushes other sessions' requests make go out through Send, one message at a time.
				byte[] buffer = new byte[NetworkParameters._MAX_MESSAGE_SIZE];
				session.Send = (message, protocolID) =>
				{
					lock (stream)
					{
						int length = 0;
						MySerializer.SerializeWithTXHeader(ref buffer, ref length, message, protocolID);
						// The TX header goes only from client to server.
						int skip = NetworkParameters.TXHttpHeader.Length;
						stream.Write(buffer, skip, length - skip);
					}
				};
				service.Connect(session);
				try
				{
					while (stream.ReadAtLeast(head, head.Length, false) == head.Length)
					{
						byte[] frame = new byte[(head[head.Length - 2] << 8) | head[head.Length - 1]];
						if (frame.Length < 4 || stream.ReadAtLeast(frame, frame.Length, false) < frame.Length)
							break;
						int requestID = BigEndianTransfer.ToInt32(frame, 0);
						Type type = service.RequestType(requestID);
						byte[] body = new byte[frame.Length - 4];
						Buffer.BlockCopy(frame, 4, body, 0, body.Length);
						object request = type == null ? null : MySerializer.DeserializeByteBuffer(body, type);
						if (request == null)
						{
							Console.WriteLine("Request 0x{0:X} not understood", requestID);
							continue;
						}
						int replyID;
						object reply = service.Handle(session, requestID, request, out replyID);
						session.Send(reply, replyID);
						Console.WriteLine("{0} 0x{1:X} -> 0x{2:X} result 0x{3:X}", type.Name, requestID, replyID, reply.GetType().GetProperty("result").GetValue(reply));
					}
				}
				catch (IOException) { }
				finally
				{
					service.Disconnect(session);
				}
			}
		}
	}
}
