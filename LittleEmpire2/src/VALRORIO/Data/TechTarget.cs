namespace VALRORIO.Data
{
	/// <summary>
	/// Four tech targets numbered 0 to 3; All is a value of its own, not a flag combination.
	/// </summary>
	public enum TechTarget
	{
		Hero,
		Soldier,
		All,
		Rune
	}
}
