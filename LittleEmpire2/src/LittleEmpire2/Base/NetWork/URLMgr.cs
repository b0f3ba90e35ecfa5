using System;
using System.Collections.Generic;
using LittleEmpire2.Base.Define;

namespace LittleEmpire2.Base.NetWork
{
	/// <summary>
	/// The game server's addresses, from BaseDefine.HTTP_SERVER_URL (several are separated by ';').
	/// A failed send switches to the next address; after the last one it starts over.
	/// </summary>
	public class URLMgr
	{
		private static URLMgr instance;
		private List<string> urls = new List<string>();
		private int index;

		public static URLMgr Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new URLMgr();
				}
				return instance;
			}
		}

		private URLMgr()
		{
			urls.AddRange(BaseDefine.HTTP_SERVER_URL.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
		}

		public string GetURL()
		{
			return urls[index];
		}

		/// <summary>
		/// Moves to the next address; true when every address has been tried and it is back at
		/// the first.
		/// </summary>
		public bool SwitchURL()
		{
			index++;
			if (index >= urls.Count)
			{
				index = 0;
				return true;
			}
			return false;
		}

		/// <summary>
		/// True while a send is going through the other addresses.
		/// </summary>
		public bool GetLoopStatus()
		{
			return index != 0;
		}

		public void Reset()
		{
			index = 0;
		}
	}
}
