// The game server's plain stand-in, not the game's server rebuilt. It listens on this machine and answers each
// posted batch of length-prefixed PBBaseMessages with a message of the same action and type: success, the
// server's time (its offset from UTC), and what the data folder's `<Action>.json` holds for that action, in the
// contracts' own field names, read at each request and laid over that plain reply. It prints each action it
// gets with the request's fields. It has no game rules.
// The channel login posts its rpc.PBGetServerListMessage2 to `getServerList2`: it gets ACTION_GET_SERVER_LIST.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Threading;
using System.Threading.Tasks;
using com.zenmera.ralrorex;
using LittleEmpire2.Base.Define;
using ProtoBuf;
using rpc;

public class GameServer
{
	private static readonly DataModelSerializer serializer = new DataModelSerializer();
	private static readonly JsonSerializerOptions json = new JsonSerializerOptions
	{
		DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault,
		Converters = { new JsonStringEnumConverter(), new ConfConverter() },
		// The contracts' xSpecified flags are no fields of the protocol.
		TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { type =>
		{
			foreach (JsonPropertyInfo flag in type.Properties.Where(p => p.Name.EndsWith("Specified")).ToList())
				type.Properties.Remove(flag);
		} } },
	};

	private readonly string url;
	private readonly string dataFolder;
	private readonly HttpListener listener = new HttpListener();

	/// <summary>
	/// The messages it got, in order.
	/// </summary>
	public List<PBBaseMessage> Received { get; } = new List<PBBaseMessage>();

	public GameServer(string url, string dataFolder)
	{
		this.url = url.EndsWith("/") ? url : url + "/";
		this.dataFolder = dataFolder;
		listener.Prefixes.Add(this.url);
	}

	public static void Main()
	{
		var server = new GameServer(BaseDefine.HTTP_SERVER_URL, Environment.GetEnvironmentVariable("GAME_SERVER_DATA") ?? "stubs/GameServer/data");
		server.Start();
		Console.WriteLine("Game server stand-in at " + server.url + ", data from " + Path.GetFullPath(server.dataFolder));
		// The chat server's, where a login reply's commonResponse.chatServer names it.
		var chat = new ChatServer(int.Parse(Environment.GetEnvironmentVariable("CHAT_SERVER_PORT") ?? "8081"));
		chat.Start();
		Console.WriteLine("Chat server stand-in at 127.0.0.1:" + chat.Port);
		Thread.Sleep(Timeout.Infinite);
	}

	public void Start()
	{
		listener.Start();
		Task.Run(() =>
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (HttpListenerException)
				{
					return;
				}
				Answer(context);
			}
		});
	}

	public void Stop()
	{
		listener.Stop();
	}

	private void Answer(HttpListenerContext context)
	{
		var body = new MemoryStream();
		context.Request.InputStream.CopyTo(body);
		body.Position = 0;
		var output = new MemoryStream();
		try
		{
			if (context.Request.Url.AbsolutePath.EndsWith("/getServerList2"))
			{
				var request = serializer.DeserializeWithLengthPrefix(body, null, typeof(PBGetServerListMessage2), PrefixStyle.Base128, 0);
				Console.WriteLine("getServerList2 " + JsonSerializer.Serialize(request, json));
				object reply = Reply(typeof(PBGetServerListMessage2), PBBaseMessage.Action.ACTION_GET_SERVER_LIST);
				serializer.SerializeWithLengthPrefix(output, reply, typeof(PBGetServerListMessage2), PrefixStyle.Base128, 0);
			}
			else
			{
				foreach (PBBaseMessage request in serializer.DeserializeItems<PBBaseMessage>(body, PrefixStyle.Base128, 0))
				{
					lock (Received)
						Received.Add(request);
					// The action's message is the one that the request sets.
					PropertyInfo message = typeof(PBBaseMessage).GetProperties()
						.First(p => p.PropertyType.GetProperty("commonResponse") != null && p.GetValue(request) != null);
					Console.WriteLine(request.action + " " + JsonSerializer.Serialize(message.GetValue(request), message.PropertyType, json));
					var reply = new PBBaseMessage { action = request.action };
					message.SetValue(reply, Reply(message.PropertyType, request.action));
					serializer.SerializeWithLengthPrefix(output, reply, typeof(PBBaseMessage), PrefixStyle.Base128, 0);
				}
			}
		}
		catch (Exception e)
		{
			Console.WriteLine(e);
			context.Response.StatusCode = 500;
		}
		context.Response.OutputStream.Write(output.ToArray(), 0, (int)output.Length);
		context.Response.Close();
	}

	/// <summary>
	/// The plain success reply (with an empty response) and the action's file laid over it. A server list's server without a url
	/// gets this stand-in's own.
	/// </summary>
	private object Reply(Type type, PBBaseMessage.Action action)
	{
		var reply = new JsonObject
		{
			["commonResponse"] = new JsonObject
			{
				["success"] = true,
				["offsetInMinute"] = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow).TotalMinutes,
			},
		};
		// A successful action's reply holds its response, empty unless the file gives it.
		if (type.GetProperty("response") != null)
			reply["response"] = new JsonObject();
		string file = Path.Combine(dataFolder, action + ".json");
		if (File.Exists(file))
			LayOver(reply, JsonNode.Parse(File.ReadAllText(file)).AsObject());
		if (reply["response"]?["servers"] is JsonArray servers)
			foreach (JsonObject server in servers.OfType<JsonObject>().Where(s => string.IsNullOrEmpty((string)s["url"])))
				server["url"] = url;
		return reply.Deserialize(type, json);
	}

	public static void LayOver(JsonObject under, JsonObject over)
	{
		foreach (KeyValuePair<string, JsonNode> field in over)
		{
			if (field.Value is JsonObject inner && under[field.Key] is JsonObject below)
				LayOver(below, inner);
			else
				under[field.Key] = field.Value?.DeepClone();
		}
	}

	/// <summary>
	/// The configuration blobs (commonResponse.conf, stringExtraConf) are a config.PBConf, written in the
	/// file as its JSON and sent as ConfigSerializer writes it.
	/// </summary>
	private class ConfConverter : JsonConverter<byte[]>
	{
		public override byte[] Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
		{
			if (reader.TokenType != JsonTokenType.StartObject)
				return reader.GetBytesFromBase64();
			var conf = JsonSerializer.Deserialize<config.PBConf>(ref reader, options);
			var stream = new MemoryStream();
			new ConfigSerializer().Serialize(stream, conf);
			return stream.ToArray();
		}

		public override void Write(Utf8JsonWriter writer, byte[] value, JsonSerializerOptions options)
		{
			writer.WriteBase64StringValue(value);
		}
	}
}
