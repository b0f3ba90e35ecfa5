// Stand-in for the BestHTTP plug-in's HTTPResponse: the status code and body of a finished request.
namespace BestHTTP
{
	public class HTTPResponse
	{
		public HTTPResponse(int statusCode, byte[] data)
		{
			StatusCode = statusCode;
			Data = data;
		}

		public int StatusCode { get; private set; }

		public byte[] Data { get; private set; }
	}
}
