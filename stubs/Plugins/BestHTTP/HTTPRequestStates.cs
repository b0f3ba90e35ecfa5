// Stand-in for the BestHTTP plug-in's HTTPRequestStates: where a request is in its life.
namespace BestHTTP
{
	public enum HTTPRequestStates
	{
		Initial,
		Processing,
		Finished,
		Error,
		Aborted,
		ConnectionTimedOut,
		TimedOut,
	}
}
