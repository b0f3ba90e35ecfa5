using System;
using com.zenmera.ralrorexserver.proto.chat;

namespace LittleEmpire2.GameLogic.Chat
{
	/// <summary>
	/// Hands each message of the chat server to those that listen for its kind. It is raised on the
	/// chat connection's thread; the listeners pass their work to MainThreadExecutor.
	/// </summary>
	public class MessageDistributor
	{
		private static MessageDistributor instance;

		public static MessageDistributor Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new MessageDistributor();
				}
				return instance;
			}
		}

		public static bool InstanceAvailable()
		{
			return instance != null;
		}

		public event Action<PBChatBaseMessage> OnLogin;
		public event Action<PBChatBaseMessage> OnEnterChatMessage;
		public event Action<PBChatBaseMessage> OnDownloadMessage;
		public event Action<PBChatBaseMessage> OnServerChatMessage;
		public event Action<PBChatBaseMessage> OnChatMessage;
		public event Action<PBChatBaseMessage> OnSyncMessage;
		public event Action OnConnectionClose;

		/// <summary>
		/// The connection to the chat server is open: the player is logged in to the chat.
		/// </summary>
		public void DistributeLogin()
		{
			Raise(OnLogin, new PBChatBaseMessage());
		}

		public void Distribute(PBChatBaseMessage message)
		{
			if (message.enterChat != null)
			{
				Raise(OnEnterChatMessage, message);
			}
			if (message.messageDownload != null)
			{
				Raise(OnDownloadMessage, message);
			}
			if (message.serverSend != null)
			{
				Raise(OnServerChatMessage, message);
			}
			if (message.send != null)
			{
				Raise(OnChatMessage, message);
			}
			if (message.sync != null)
			{
				Raise(OnSyncMessage, message);
			}
		}

		public void DistributeConnectionClose()
		{
			Action handler = OnConnectionClose;
			if (handler != null)
			{
				handler();
			}
		}

		private static void Raise(Action<PBChatBaseMessage> handler, PBChatBaseMessage message)
		{
			if (handler != null)
			{
				handler(message);
			}
		}
	}
}
