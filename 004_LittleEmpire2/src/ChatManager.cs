using System;
using System.Net.Sockets;
using UnityEngine;

/// <summary>
/// The client of the chat server: the game server names the chat server's address ("host:port"),
/// and the connection is open while a player is logged in.
/// </summary>
public class ChatManager
{
	private static ChatManager instance = new ChatManager();

	private string serverUrl;
	private bool loggedIn;
	private TcpClient client;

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
}
