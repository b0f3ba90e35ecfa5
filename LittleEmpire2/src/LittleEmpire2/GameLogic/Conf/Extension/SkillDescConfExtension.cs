namespace LittleEmpire2.GameLogic.Conf.Extension
{
	/// <summary>
	/// How a skill's description is summed up.
	/// </summary>
	public static class SkillDescConfExtension
	{
		/// <summary>
		/// The level that a summary shows, as the level sentinels of the artifact's passive skill
		/// title take it: SkillUpgrade shows the level that the skill was upgraded to.
		/// </summary>
		public static class SummaryType
		{
			public const int SkillUpgrade = -3;
		}
	}
}
