using System.Collections.Generic;
using System.IO;
using System.Linq;
using ProtoBuf;
using view;

namespace LittleEmpire2.GameLogic.Controller
{
	/// <summary>
	/// The alliance's log, kept in the player's alliance report file (the logs one after another,
	/// each with its length in front), newest first; the server is asked only for the logs after
	/// the latest one kept.
	/// </summary>
	public class AllianceReportController
	{
		private static AllianceReportController instance = new AllianceReportController();

		private string storagePath;

		public static AllianceReportController Instance
		{
			get { return instance; }
		}

		public List<PBViewAllianceLog> Data { get; private set; } = new List<PBViewAllianceLog>();

		public long LatestLogID
		{
			get { return Data.Count == 0 ? 0 : Data.Max(e => e.logId); }
		}

		public void LoadData(string path)
		{
			storagePath = path;
			Data = new List<PBViewAllianceLog>();
			if (File.Exists(path))
			{
				using (FileStream file = File.OpenRead(path))
				{
					Data.AddRange(Serializer.DeserializeItems<PBViewAllianceLog>(file, PrefixStyle.Base128, 1));
				}
			}
		}

		/// <summary>
		/// Keeps the logs newer than the latest kept one, and saves.
		/// </summary>
		public void UpdateNewReports(List<PBViewAllianceLog> logs)
		{
			long latest = LatestLogID;
			Data.AddRange(logs.Where(e => e.logId > latest));
			Data = Data.OrderByDescending(e => e.logId).ToList();
			Save();
		}

		public void ClearData()
		{
			Data.Clear();
			if (!string.IsNullOrEmpty(storagePath) && File.Exists(storagePath))
			{
				File.Delete(storagePath);
			}
		}

		private void Save()
		{
			if (string.IsNullOrEmpty(storagePath))
			{
				return;
			}
			Directory.CreateDirectory(Path.GetDirectoryName(storagePath));
			using (FileStream file = File.Create(storagePath))
			{
				foreach (PBViewAllianceLog log in Data)
				{
					Serializer.SerializeWithLengthPrefix(file, log, PrefixStyle.Base128, 1);
				}
			}
		}
	}
}
