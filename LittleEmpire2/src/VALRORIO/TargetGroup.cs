namespace VALRORIO
{
	/// <summary>
	/// self is 0, so default(TargetGroup) is self rather than enemy.
	/// </summary>
	public enum TargetGroup
	{
		self,
		enemy
	}
}
