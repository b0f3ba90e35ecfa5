// Stand-in for the BestHTTP plug-in's HTTPRequest: sends the request through HttpClient in the background; State and Response show the outcome and the callback is run when it ends.
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace BestHTTP
{
	/// <summary>
	/// Sends the request on a pool task through HttpClient, records how it ended in State, then
	/// runs Callback with the Response, if one came.
	/// </summary>
	public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

	public class HTTPRequest
	{
		volatile HTTPRequestStates state = HTTPRequestStates.Initial;

		public HTTPRequest(Uri uri, HTTPMethods methodType, OnRequestFinishedDelegate callback)
		{
			Uri = uri;
			MethodType = methodType;
			Callback = callback;
			ConnectTimeout = TimeSpan.FromSeconds(20);
			Timeout = TimeSpan.FromSeconds(60);
		}

		public Uri Uri { get; private set; }

		public HTTPMethods MethodType { get; private set; }

		public OnRequestFinishedDelegate Callback { get; set; }

		public TimeSpan ConnectTimeout { get; set; }

		public TimeSpan Timeout { get; set; }

		public byte[] RawData { get; set; }

		public HTTPResponse Response { get; private set; }

		public Exception Exception { get; private set; }

		public HTTPRequestStates State
		{
			get { return state; }
		}

		public HTTPRequest Send()
		{
			state = HTTPRequestStates.Processing;
			Task.Run(Run);
			return this;
		}

		async Task Run()
		{
			HTTPRequestStates end;
			using (CancellationTokenSource timeout = new CancellationTokenSource(Timeout))
			using (HttpClient client = new HttpClient(new SocketsHttpHandler { ConnectTimeout = ConnectTimeout }))
			{
				client.Timeout = System.Threading.Timeout.InfiniteTimeSpan;
				try
				{
					HttpRequestMessage message = new HttpRequestMessage(MethodType == HTTPMethods.Post ? HttpMethod.Post : HttpMethod.Get, Uri);
					if (RawData != null) message.Content = new ByteArrayContent(RawData);
					using (HttpResponseMessage reply = await client.SendAsync(message, timeout.Token))
					{
						byte[] data = await reply.Content.ReadAsByteArrayAsync(timeout.Token);
						Response = new HTTPResponse((int)reply.StatusCode, data);
					}
					end = HTTPRequestStates.Finished;
				}
				catch (OperationCanceledException e)
				{
					Exception = e;
					end = timeout.IsCancellationRequested ? HTTPRequestStates.TimedOut : HTTPRequestStates.ConnectionTimedOut;
				}
				catch (Exception e)
				{
					Exception = e;
					end = HTTPRequestStates.Error;
				}
			}
			state = end;
			// This runs on the pool thread, unlike BestHTTP, which calls back on Unity's main
			// thread.
			if (Callback != null) Callback(this, Response);
		}
	}
}
