// The chat server's plain stand-in (not the game's chat server rebuilt): it takes the game's chat connections on
// loopback, where the game server's login reply names it ("host:port" in commonResponse.chatServer), reads the
// length-prefixed PBChatBaseMessages that ChatManager sends, and hands each sent message, with its id and time, to
// every connection (the sender's copy with its request id). Entering the chat gives the messages it holds, by room.
// It has no game rules and prints what it gets. `dotnet run --project stubs/GameServer` starts it beside the game
// server's stand-in, at the port of the setting CHAT_SERVER_PORT (default 8081).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.zenmera.ralrorex;
using com.zenmera.ralrorexserver.proto.chat;
using ProtoBuf;

public class ChatServer
{
	readonly TcpListener listener;
	readonly List<TcpClient> clients = new List<TcpClient>();
	readonly List<PBChatViewMessage.PBMessage> held = new List<PBChatViewMessage.PBMessage>();
	readonly DataModelSerializer serializer = new DataModelSerializer();
	long lastId;

	public ChatServer(int port)
	{
		listener = new TcpListener(IPAddress.Loopback, port);
	}

	public int Port
	{
		get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
	}

	/// <summary>
	/// What the connections sent, in order.
	/// </summary>
	public List<PBChatBaseMessage> Received { get; } = new List<PBChatBaseMessage>();

	public void Start()
	{
		listener.Start();
		new Thread(() =>
		{
			try
			{
				while (true)
				{
					TcpClient client = listener.AcceptTcpClient();
					lock (clients)
						clients.Add(client);
					new Thread(() => Serve(client)) { IsBackground = true }.Start();
				}
			}
			catch (SocketException)
			{
			}
		}) { IsBackground = true }.Start();
	}

	public void Stop()
	{
		listener.Stop();
		lock (clients)
		{
			foreach (TcpClient client in clients)
				client.Close();
			clients.Clear();
		}
	}

	void Serve(TcpClient client)
	{
		try
		{
			foreach (PBChatBaseMessage message in serializer.DeserializeItems<PBChatBaseMessage>(client.GetStream(), PrefixStyle.Base128, 0))
			{
				lock (Received)
					Received.Add(message);
				if (message.enterChat != null)
				{
					Console.WriteLine("chat: enter");
					var response = new PBChatEnterChatMessage.PBResponse();
					lock (held)
						foreach (PBChatViewMessage.PBMessage m in held)
							(m.roomType == (int)PBChatViewMessage.RoomType.ALLIANCE ? response.allianceMsg : response.message).Add(m);
					Write(client, new PBChatBaseMessage { enterChat = new PBChatEnterChatMessage { response = response } });
				}
				if (message.send != null && message.send.request != null && message.send.request.message != null)
				{
					PBChatViewMessage.PBMessage m = message.send.request.message;
					Console.WriteLine("chat: send room " + m.roomType + " type " + m.type + " \"" + m.message + "\"");
					m.id = Interlocked.Increment(ref lastId);
					m.sendTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
					// The server names the sender; the stand-in knows no players, so it names none.
					if (m.senderData == null)
						m.senderData = new PBChatViewMessage.PBMessageContent();
					lock (held)
						held.Add(m);
					// The sender's copy names its request, so that it takes the place of the sender's own entry.
					lock (clients)
						foreach (TcpClient c in clients)
						{
							var request = new PBChatServerSendMessage.PBRequest { message = m };
							if (c == client)
								request.requestId = message.send.request.requestId;
							Write(c, new PBChatBaseMessage { serverSend = new PBChatServerSendMessage { request = request } });
						}
				}
			}
		}
		catch (Exception e)
		{
			Console.WriteLine("chat: connection closed: " + e.Message);
		}
		lock (clients)
			clients.Remove(client);
	}

	void Write(TcpClient client, PBChatBaseMessage message)
	{
		lock (client)
			serializer.SerializeWithLengthPrefix(client.GetStream(), message, typeof(PBChatBaseMessage), PrefixStyle.Base128, 0);
	}
}
