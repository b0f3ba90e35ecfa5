using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace LittleEmpire2.Base.ResMgr
{
	/// <summary>
	/// Compares the server's bundle checksums with the bundles already downloaded, which it keeps
	/// in a file under ResourceMgr.LocalResPath, one "name,checksum" a line.
	/// </summary>
	public class BundleChecksumMgr
	{
		public static string BaseChecksum_txt;
		public static string Priority_txt;

		private Dictionary<BundleCheckModule, BundleChecksumData> modules = new Dictionary<BundleCheckModule, BundleChecksumData>();
		private Dictionary<string, string> localChecksums = new Dictionary<string, string>();

		private static string LocalRecordFile
		{
			get { return ResourceMgr.LocalResPath + "bundlechecksum.txt"; }
		}

		public BundleChecksumMgr()
		{
			if (File.Exists(LocalRecordFile))
			{
				foreach (string line in File.ReadAllLines(LocalRecordFile))
				{
					string[] fields = line.Split(',');
					if (fields.Length == 2)
					{
						localChecksums[fields[0]] = fields[1];
					}
				}
			}
		}

		public BundleChecksumData GetChecksumData(BundleCheckModule module)
		{
			BundleChecksumData data;
			if (!modules.TryGetValue(module, out data))
			{
				data = new BundleChecksumData();
				modules[module] = data;
			}
			return data;
		}

		/// <summary>
		/// The bundles of every module whose local checksum is missing or differs from the server's.
		/// </summary>
		public List<ChecksumData> ComputeNeedDownLoadBundles()
		{
			List<ChecksumData> need = new List<ChecksumData>();
			foreach (BundleChecksumData data in modules.Values)
			{
				foreach (ChecksumData bundle in data.ServerChecksums.Values)
				{
					string local;
					if (!localChecksums.TryGetValue(bundle.name, out local) || local != bundle.checksum)
					{
						need.Add(bundle);
					}
				}
			}
			return need;
		}

		/// <summary>
		/// Records a downloaded bundle with the server's checksum for it.
		/// </summary>
		public void AddLocalBundles(WWW www)
		{
			string name = Path.GetFileName(www.url);
			foreach (BundleChecksumData data in modules.Values)
			{
				ChecksumData bundle;
				if (data.ServerChecksums.TryGetValue(name, out bundle))
				{
					localChecksums[name] = bundle.checksum;
				}
			}
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in localChecksums)
			{
				lines.Add(pair.Key + "," + pair.Value);
			}
			File.WriteAllLines(LocalRecordFile, lines.ToArray());
		}
	}
}
