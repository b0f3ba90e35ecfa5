namespace LittleEmpire2.GameLogic.NewbieGuideManager
{
	/// <summary>
	/// Where a guide's pointer goes: the object at mNameTarget (under the GUI frame mFrameId, or
	/// in the scene), moved on screen by the offsets.
	/// </summary>
	public class ArrowDesc
	{
		public int mFrameId;
		public string mNameTarget = string.Empty;
		public float mXoffset;
		public float mYoffset;
	}
}
