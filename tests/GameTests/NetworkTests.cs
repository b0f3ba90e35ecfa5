/*
 * Runs game messages over real HTTP against a listener on loopback. The first test has the
 * listener decode the length-prefixed protobuf request and answer with a matching response. It
 * then steps the engine until the send callback fires and checks that the reply's values reach the
 * user data system. The second test has the listener answer with an HTML page and checks that the
 * network error dialog opens and its text shows on screen. Both tests point App.HttpManager.Url at
 * the listener before sending.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using com.zenmera.ralrorex;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using ProtoBuf;
using rpc;
using UnityEngine;
using view;
using Xunit;

// A request posted through App's HttpManager (BestHTTP's stand-in), answered by a server on loopback.
[Collection("EngineLoop")]
public class NetworkTests
{
	// A server on a free loopback port.
	static HttpListener Listen(out string url)
	{
		// Port 0 makes the OS pick a free port; the TcpListener is stopped before HttpListener
		// binds that same port.
		var port = new TcpListener(IPAddress.Loopback, 0);
		port.Start();
		// HttpListener prefixes must end with a slash.
		url = "http://localhost:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
		port.Stop();
		var server = new HttpListener();
		server.Prefixes.Add(url);
		server.Start();
		return server;
	}

	[Fact]
	public void SentRequestReachesTheServer_AndItsReplyReachesTheDataSystems()
	{
		StartTests.StartGame();
		HttpListener server = Listen(out string url);
		var serializer = new DataModelSerializer();
		PBBaseMessage received = null;
		// Only one context is accepted, so the handler runs once, on a pool thread, for the first
		// request.
		server.GetContextAsync().ContinueWith(t =>
		{
			HttpListenerContext ctx = t.Result;
			var body = new MemoryStream();
			ctx.Request.InputStream.CopyTo(body);
			body.Position = 0;
			// The body must hold exactly one Base128-prefixed message; otherwise Single throws,
			// the reply is never written, and the wait loop below runs its full ten seconds.
			received = serializer.DeserializeItems<PBBaseMessage>(body, PrefixStyle.Base128, 0).Single();
			var reply = new PBBaseMessage { action = received.action, getFriendGift = new PBGetFriendGiftMessage
				{ commonResponse = new PBCommonResponse { success = true, city = new PBViewUser { level = 7 } } } };
			var output = new MemoryStream();
			// The reply uses the same framing so the client can decode it.
			serializer.SerializeWithLengthPrefix(output, reply, typeof(PBBaseMessage), PrefixStyle.Base128, 0);
			ctx.Response.OutputStream.Write(output.ToArray(), 0, (int)output.Length);
			// Closing the response ends the exchange for the client.
			ctx.Response.Close();
		});

		App.HttpManager.Url = url;
		PBBaseMessage answer = null;
		var request = new PBBaseMessage { action = PBBaseMessage.Action.GetFriendGift, getFriendGift = new PBGetFriendGiftMessage() };
		App.HttpManager.SendMessage(request, (req, res) => answer = res);
		var clock = Stopwatch.StartNew();
		// The engine is stepped in 0.02 s frames with 10 ms sleeps, for at most ten seconds of
		// wall time, until the callback sets answer.
		while (answer == null && clock.Elapsed.TotalSeconds < 10)
		{
			EngineLoop.Step(0.02f);
			System.Threading.Thread.Sleep(10);
		}
		// The listener is stopped before the asserts, so a failing assert does not leave the port
		// bound.
		server.Stop();

		Assert.Equal(PBBaseMessage.Action.GetFriendGift, received.action);
		// After a timeout answer is null, so this line throws instead of failing the assert.
		Assert.True(answer.getFriendGift.commonResponse.success);
		// The reply's common response reaches the data systems.
		var user = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
		// The expected value 7 is the level set in the listener's reply.
		Assert.Equal(7, user.ViewUser.level);
	}

	// A reply that is not the game's (a Wi-Fi sign-in page answering 200) shows the server's error.
	[Fact]
	public void AReplyThatIsNotTheGames_ShowsTheServersError()
	{
		using var s = new Session();
		s.Login();
		HttpListener server = Listen(out string url);
		server.GetContextAsync().ContinueWith(t =>
		{
			byte[] page = System.Text.Encoding.ASCII.GetBytes("<html><body>Sign in to the Wi-Fi</body></html>");
			t.Result.Response.OutputStream.Write(page, 0, page.Length);
			t.Result.Response.Close();
		});

		App.HttpManager.Url = url;
		App.HttpManager.SendMessage(new PBBaseMessage { action = PBBaseMessage.Action.GetFriendGift, getFriendGift = new PBGetFriendGiftMessage() });
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.NetErrorDialogFrame)));
		s.Do("frames 20");
		server.Stop();
		Assert.Contains("text_1424", s.Do("screen"));
	}
}
