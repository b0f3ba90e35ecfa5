// The distribution channel's sign-in, a plain stand-in for the launcher's part before Main: as a new device that
// has signed in nowhere, it asks the game server for the server list with the project's own
// rpc.PBGetServerListMessage2 and leaves the reply in ChannelLoginController, where the game's start reads it.
using System;
using System.IO;
using System.Net.Http;
using com.zenmera.ralrorex;
using LittleEmpire2.Base.Define;
using LittleEmpire2.GameLogic;
using ProtoBuf;
using rpc;
using UnityEngine;

public static class ChannelLogin
{
	/// <summary>
	/// Asks the game server at url (default BaseDefine.HTTP_SERVER_URL) for the server list.
	/// </summary>
	public static void Run(string url = null)
	{
		var serializer = new DataModelSerializer();
		var request = new MemoryStream();
		var message = new PBGetServerListMessage2
		{
			commonRequest = new PBCommonRequest { version = "1.1.3", clientType = SystemInfo.operatingSystem },
			request = new PBGetServerListMessage2.PBRequest(),
		};
		serializer.SerializeWithLengthPrefix(request, message, typeof(PBGetServerListMessage2), PrefixStyle.Base128, 0);
		using (var http = new HttpClient())
		{
			var address = new Uri(new Uri(url ?? BaseDefine.HTTP_SERVER_URL), "getServerList2");
			var reply = http.PostAsync(address, new ByteArrayContent(request.ToArray())).Result.EnsureSuccessStatusCode();
			ChannelLoginController.CachedGetServerListMessageRespone = (PBGetServerListMessage2)serializer.DeserializeWithLengthPrefix(
				reply.Content.ReadAsStream(), null, typeof(PBGetServerListMessage2), PrefixStyle.Base128, 0);
		}
	}
}
