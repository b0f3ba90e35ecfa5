using System.IO;
using UnityEngine;

namespace LittleEmpire2.Base.ResMgr
{
	/// <summary>
	/// Loads the game's assets by name, and holds where the bundles are fetched from and where the
	/// local files are kept.
	/// </summary>
	public class ResourceMgr
	{
		public static string RemotePath { get; private set; }
		public static string BackupRemotePath { get; private set; }

		public static string LocalResPath
		{
			get { return Application.persistentDataPath + "/"; }
		}

		public static string UserSettingFile
		{
			get { return LocalResPath + "usersetting.txt"; }
		}

		public static void SetRemotePath(string path, string backupPath)
		{
			RemotePath = path;
			BackupRemotePath = backupPath;
		}

		public Object LoadRes(string name)
		{
			return Resources.Load(name);
		}

		/// <summary>
		/// The asset is named with its file extension within its bundle; it is loaded by its name
		/// without the extension, and handed to the listener.
		/// </summary>
		public void GetAsset(string assetName, string bundleName, ResListener listener, bool async = false, int priority = 0, int flag = 0)
		{
			Object asset = Resources.Load(Path.ChangeExtension(assetName, null));
			if (listener != null && listener.callback != null)
			{
				listener.callback(asset, listener.param);
			}
		}
	}
}
