// Stand-in for the HTTP plug-in's Request, which DiskCacheOperation holds; nothing calls its members.
namespace HTTP
{
	public class Request
	{
	}
}
