/*
 * Four action execution timings, numbered from OnFinished (0) to Customize (3).
 */
namespace VALRORIO.Actions
{
	public enum ExecuteType
	{
		OnFinished,
		PerSecond,
		Always,
		Customize
	}
}
