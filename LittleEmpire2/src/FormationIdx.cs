/// <summary>
/// The saved formations' indexes: the one for normal battles against the computer is the first.
/// </summary>
public static class FormationIdx
{
	public const int NormalPvE = 0;
}
