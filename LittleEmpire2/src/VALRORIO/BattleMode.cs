namespace VALRORIO
{
	/// <summary>
	/// PVE is 0, so an unset BattleMode field reads as PVE.
	/// </summary>
	public enum BattleMode
	{
		PVE,
		PVP,
		Edit,
		// The crusade state's names: its normal battle is the player-run PVE fight, its 1v1 the auto-run PVP one.
		Normal = PVE,
		On1v1Battle = PVP
	}
}
