namespace VALRORIO
{
	/// <summary>
	/// Five warrior kinds numbered 0 to 4, with Soldier first and MINION last.
	/// </summary>
	public enum WarriorCategory
	{
		Soldier,
		Hero,
		Monster,
		Wall,
		MINION
	}
}
