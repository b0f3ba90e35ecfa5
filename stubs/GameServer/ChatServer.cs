// The chat server's plain stand-in (not the game's chat server rebuilt): it takes the game's chat connections on
// loopback, where the game server's login reply names it ("host:port" in commonResponse.chatServer), reads the
// length-prefixed PBChatBaseMessages that ChatManager sends, and hands each sent message, with its id and time (in
// milliseconds), to every connection (the sender's copy with its request id). Entering the chat gives the messages it
// holds, by room; a voice clip's download gives the clip that a held message carries.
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
				// A sync and a voice clip's download are answered under their request's id; the download with the
				// clip's content that the held message carries.
				if (message.sync != null)
					Write(client, new PBChatBaseMessage { sync = new PBChatSyncMessage { commonResponse = Answer(message.sync.commonRequest, true), response = new PBChatSyncMessage.PBResponse() } });
				if (message.messageDownload != null && message.messageDownload.request != null)
				{
					PBChatViewMessage.PBMessage clip;
					lock (held)
						clip = held.Find(h => h.id == message.messageDownload.request.messageId && h.otherData != null);
					Console.WriteLine("chat: download " + message.messageDownload.request.messageId + (clip == null ? " (none)" : ""));
					Write(client, new PBChatBaseMessage { messageDownload = new PBChatMessageDownloadMessage { commonResponse = Answer(message.messageDownload.commonRequest, clip != null),
						response = clip == null ? null : new PBChatMessageDownloadMessage.PBResponse { content = clip.otherData, messageId = clip.id } } });
				}
				if (message.send != null && message.send.request != null && message.send.request.message != null)
				{
					PBChatViewMessage.PBMessage m = message.send.request.message;
					Console.WriteLine("chat: send room " + m.roomType + " type " + m.type + " \"" + m.message + "\"");
					m.id = Interlocked.Increment(ref lastId);
					m.sendTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
					// The server names the sender; the stand-in knows no players, and the game tells it of none (its
					// entering is empty, a text carries no sender), so it hands on what the message carries.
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

	static PBChatCommonResponse Answer(PBChatCommonRequest request, bool success)
	{
		return new PBChatCommonResponse { id = request == null ? 0 : request.id, success = success };
	}

	void Write(TcpClient client, PBChatBaseMessage message)
	{
		lock (client)
			serializer.SerializeWithLengthPrefix(client.GetStream(), message, typeof(PBChatBaseMessage), PrefixStyle.Base128, 0);
	}
}
