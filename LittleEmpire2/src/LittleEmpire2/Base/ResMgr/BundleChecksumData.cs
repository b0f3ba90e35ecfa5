using System;
using System.Collections.Generic;

namespace LittleEmpire2.Base.ResMgr
{
	/// <summary>
	/// The server's checksum list of one bundle module, parsed from its text: one bundle a line,
	/// "name,checksum,priority".
	/// </summary>
	public class BundleChecksumData
	{
		public Dictionary<string, ChecksumData> ServerChecksums = new Dictionary<string, ChecksumData>();

		public void SetServerChecksumDic(string txt)
		{
			ServerChecksums.Clear();
			if (string.IsNullOrEmpty(txt))
			{
				return;
			}
			foreach (string line in txt.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] fields = line.Split(',');
				if (fields.Length < 2)
				{
					continue;
				}
				ChecksumData data = new ChecksumData();
				data.name = fields[0].Trim();
				data.checksum = fields[1].Trim();
				data.priority = fields.Length > 2 ? int.Parse(fields[2]) : 0;
				ServerChecksums[data.name] = data;
			}
		}
	}
}
