using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using com.zenmera.ralrorex;
using LittleEmpire2.Base.Network.Http;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.UnityEx;
using ProtoBuf;
using rpc;
using UnityEngine;
using Xunit;

// The game's code on NGUI, iTween and BestHTTP: button status, grid layout, a camera looping along a path, and a batch posted to the server.
[Collection("EngineLoop")]
public class PluginTests
{
	[Fact]
	public void DisabledButtonIgnoresClicks_EnabledRunsOnClick()
	{
		var button = new GameObject("Button").AddComponent<UIButton>();
		int clicks = 0;
		EventDelegate.Add(button.onClick, () => clicks++);

		button.SetStatus(false);
		UICamera.Notify(button.gameObject, "OnClick", null);
		Assert.Equal(0, clicks);
		Assert.True(button.IsGray());

		button.SetStatus(true);
		UICamera.Notify(button.gameObject, "OnClick", null);
		Assert.Equal(1, clicks);
		Assert.False(button.IsGray());
	}

	[Fact]
	public void ForceRepositionFillsRowsAndSkipsHiddenChildren()
	{
		var grid = new GameObject("Grid").AddComponent<UIGrid>();
		grid.maxPerLine = 2;
		grid.cellWidth = 100f;
		grid.cellHeight = 50f;
		var children = new Transform[4];
		for (int i = 0; i < children.Length; i++)
		{
			children[i] = new GameObject("Item" + i).transform;
			children[i].parent = grid.transform;
		}
		children[1].gameObject.SetActive(false);

		grid.ForceReposition();

		Assert.Equal(new Vector3(0f, 0f, 0f), children[0].localPosition);
		Assert.Equal(new Vector3(100f, 0f, 0f), children[2].localPosition);
		Assert.Equal(new Vector3(0f, -50f, 0f), children[3].localPosition);
	}

	[Fact]
	public void CameraTweenTravelsAlongNamedPathAndLoops()
	{
		var path = new GameObject("Path").AddComponent<iTweenPath>();
		path.pathName = "myPath";
		path.nodes.AddRange(new[] { new Vector3(0f, 0f, 0f), new Vector3(10f, 0f, 0f), new Vector3(20f, 0f, 0f) });
		var camera = new GameObject("Camera").AddComponent<CameraTween>();

		for (int i = 0; i < 51; i++)
			EngineLoop.Step(0.1f);
		Assert.InRange(camera.percentage, 0.45f, 0.55f);
		Assert.InRange(camera.transform.position.x, 9f, 11f);

		for (int i = 0; i < 52; i++)
			EngineLoop.Step(0.1f);
		Assert.InRange(camera.percentage, 0f, 0.1f);
		Object.Destroy(path.gameObject);
		Object.Destroy(camera.gameObject);
	}

	[Fact]
	public void HttpManagerPostsBatchAndHandsServerReplyToCallback()
	{
		var port = new TcpListener(IPAddress.Loopback, 0);
		port.Start();
		string url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
		port.Stop();
		var server = new HttpListener();
		server.Prefixes.Add(url);
		server.Start();
		var serializer = new DataModelSerializer();
		PBBaseMessage received = null;
		server.GetContextAsync().ContinueWith(t =>
		{
			HttpListenerContext ctx = t.Result;
			var body = new MemoryStream();
			ctx.Request.InputStream.CopyTo(body);
			body.Position = 0;
			received = serializer.DeserializeItems<PBBaseMessage>(body, PrefixStyle.Base128, 0).Single();
			var reply = new PBBaseMessage { action = received.action, agreeInvite = new PBAgreeInviteMessage { commonResponse = new PBCommonResponse { success = true } } };
			var output = new MemoryStream();
			serializer.SerializeWithLengthPrefix(output, reply, typeof(PBBaseMessage), PrefixStyle.Base128, 0);
			ctx.Response.OutputStream.Write(output.ToArray(), 0, (int)output.Length);
			ctx.Response.Close();
		});

		var manager = new HttpManagerBase { Url = url };
		PBBaseMessage answer = null;
		var request = new PBBaseMessage { action = PBBaseMessage.Action.AgreeInvite, agreeInvite = new PBAgreeInviteMessage() };
		manager.SendMessage(request, new HttpCallbackBase((req, res) => answer = res));
		var clock = Stopwatch.StartNew();
		while (answer == null && clock.Elapsed.TotalSeconds < 10)
		{
			manager.OnUpdate();
			System.Threading.Thread.Sleep(10);
		}
		server.Stop();

		Assert.Equal(PBBaseMessage.Action.AgreeInvite, received.action);
		Assert.True(answer.agreeInvite.commonResponse.success);
		Assert.Equal(HttpManagerBase.SendingState.Idle, manager.State);
	}
}
