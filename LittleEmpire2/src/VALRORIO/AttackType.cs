namespace VALRORIO
{
	/// <summary>
	/// Two attack kinds: physical is 0 and therefore the default, magic is 1.
	/// </summary>
	public enum AttackType
	{
		physical,
		magic
	}
}
