// Stand-in for the BestHTTP plug-in's HTTPMethods.
namespace BestHTTP
{
	public enum HTTPMethods
	{
		Get,
		Post,
	}
}
