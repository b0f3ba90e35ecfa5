/// <summary>
/// Shared constants of the screens.
/// </summary>
public static class Define
{
	/// <summary>
	/// The tavern's recruit kinds, as BistroFrame.RecruitType holds them: the town's (paid in gold) 0.
	/// </summary>
	public enum BistroRecruitUIType
	{
		c_BistroRecruitUITypeCommon = 0,
	}
}
