namespace LittleEmpire2.Base.ResMgr
{
	/// <summary>
	/// One bundle of a checksum list: its file name, checksum and download priority.
	/// </summary>
	public class ChecksumData
	{
		public string name;
		public string checksum;
		public int priority;

		public override string ToString()
		{
			return name;
		}
	}
}
