using System;
using System.Net.Sockets;
using System.Threading;
using com.zenmera.ralrorex;
using com.zenmera.ralrorexserver.proto.chat;
using LittleEmpire2.GameLogic.Chat;
using ProtoBuf;
using UnityEngine;

/// <summary>
/// The client of the chat server: the game server names the chat server's address ("host:port"),
/// and the connection is open while a player is logged in. Messages go both ways as protocol
/// buffers, each with its length before it; those that come in go to MessageDistributor.
/// </summary>
public class ChatManager
{
	private static ChatManager instance = new ChatManager();

	private string serverUrl;
	private bool loggedIn;
	private TcpClient client;
	private DataModelSerializer serializer = new DataModelSerializer();
	private long lastRequestId;

	public static ChatManager Instance
	{
		get { return instance; }
	}

	public static void Log(string message)
	{
		Debug.Log("[Chat] " + message);
	}

	public void OnReceiveChatServerURL(string url)
	{
		serverUrl = url;
		if (loggedIn)
		{
			Connect();
		}
	}

	public void OnGameLogin()
	{
		loggedIn = true;
		Connect();
	}

	public void OnGameLogout()
	{
		loggedIn = false;
		Disconnect();
	}

	private void Connect()
	{
		Disconnect();
		if (string.IsNullOrEmpty(serverUrl))
		{
			return;
		}
		Uri uri = new Uri(serverUrl.Contains("://") ? serverUrl : "tcp://" + serverUrl);
		try
		{
			client = new TcpClient(uri.Host, uri.Port);
			Log("Connected to " + serverUrl);
			TcpClient reading = client;
			new Thread(() => Receive(reading)) { IsBackground = true }.Start();
			MessageDistributor.Instance.DistributeLogin();
		}
		catch (SocketException e)
		{
			Log("Connection to " + serverUrl + " failed: " + e.Message);
			client = null;
		}
	}

	private void Disconnect()
	{
		if (client != null)
		{
			client.Close();
			client = null;
		}
	}

	private void Receive(TcpClient reading)
	{
		try
		{
			foreach (PBChatBaseMessage message in serializer.DeserializeItems<PBChatBaseMessage>(reading.GetStream(), PrefixStyle.Base128, 0))
			{
				MessageDistributor.Instance.Distribute(message);
			}
		}
		catch (Exception e)
		{
			Log("Connection closed: " + e.Message);
		}
		MessageDistributor.Instance.DistributeConnectionClose();
	}

	/// <summary>
	/// Sends the message and gives the id of its request, which the server's answer names.
	/// </summary>
	private long Send(PBChatBaseMessage message)
	{
		return Send(message, Interlocked.Increment(ref lastRequestId));
	}

	private long Send(PBChatBaseMessage message, long requestId)
	{
		if (client == null)
		{
			Log("Not connected: message not sent");
			return requestId;
		}
		try
		{
			serializer.SerializeWithLengthPrefix(client.GetStream(), message, typeof(PBChatBaseMessage), PrefixStyle.Base128, 0);
		}
		catch (Exception e)
		{
			Log("Send failed: " + e.Message);
		}
		return requestId;
	}

	public void SendEnterMessage()
	{
		Send(new PBChatBaseMessage { enterChat = new PBChatEnterChatMessage { request = new PBChatEnterChatMessage.PBRequest() } });
	}

	public void SendExitMessage()
	{
		Log("Left the chat room");
	}

	/// <summary>
	/// The sync and the download carry their request's id, which the server's answer names (commonResponse.id).
	/// </summary>
	public long SendSyncMessage()
	{
		long requestId = Interlocked.Increment(ref lastRequestId);
		return Send(new PBChatBaseMessage { sync = new PBChatSyncMessage { commonRequest = new PBChatCommonRequest { id = requestId }, request = new PBChatSyncMessage.PBRequest() } }, requestId);
	}

	public long SendDownloadMessage(long messageId)
	{
		long requestId = Interlocked.Increment(ref lastRequestId);
		return Send(new PBChatBaseMessage { messageDownload = new PBChatMessageDownloadMessage { commonRequest = new PBChatCommonRequest { id = requestId }, request = new PBChatMessageDownloadMessage.PBRequest { messageId = messageId } } }, requestId);
	}

	/// <summary>
	/// A text (type 1) in the room; the server hands it to the room with the request's id.
	/// </summary>
	public long SendTextMessage(string text, PBChatViewMessage.RoomType roomType)
	{
		return SendChat(new PBChatViewMessage.PBMessage { message = text, roomType = (int)roomType, type = 1 });
	}

	private long SendChat(PBChatViewMessage.PBMessage message)
	{
		long requestId = Interlocked.Increment(ref lastRequestId);
		return Send(new PBChatBaseMessage { send = new PBChatSendMessage { request = new PBChatSendMessage.PBRequest { message = message, requestId = requestId } } }, requestId);
	}

	/// <summary>
	/// A voice clip (type 2) in the room: the encoded clip in its content, and its length in seconds under the
	/// sender's key 10, where the chat screen reads it.
	/// </summary>
	public long SendAudioMessage(byte[] audio, PBChatViewMessage.RoomType roomType, int seconds)
	{
		PBChatViewMessage.PBMessage message = new PBChatViewMessage.PBMessage { roomType = (int)roomType, type = 2 };
		message.otherData = new PBChatViewMessage.PBMessageContent { data = { new PBChatViewMessage.MessagePair { byteValue = audio } } };
		message.senderData = new PBChatViewMessage.PBMessageContent { data = { new PBChatViewMessage.MessagePair { key = 10, valueInt = seconds } } };
		return SendChat(message);
	}
}
