namespace VALRORIO
{
	/// <summary>
	/// PVE is 0, so an unset BattleMode field reads as PVE.
	/// </summary>
	public enum BattleMode
	{
		PVE,
		PVP,
		Edit
	}
}
