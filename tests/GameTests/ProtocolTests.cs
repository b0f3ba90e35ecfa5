/*
 * Round-trips the game's protobuf contracts through its two serializers: DataModelSerializer for
 * network messages and playback data, and ConfigSerializer for the PBConf configuration. Each
 * round trip builds objects, writes them to a MemoryStream, rewinds it and reads them back, then
 * checks nested messages, repeated fields and the Specified flags of optional fields. One test
 * checks that each serializer throws on the other's root type. The last test checks how
 * PBBaseMessageExtension finds the common response that belongs to a message's action.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.zenmera.ralrorex;
using config;
using ProtoBuf;
using rpc;
using VALRORIO.Data;
using Xunit;

public class ProtocolTests
{
	[Fact]
	public void BaseMessageBatch_KeepsActionsNestedRequestsAndRepeatedFields()
	{
		var serializer = new DataModelSerializer();
		// Only the login member is set here and equipRune stays unset, so the read side can check
		// that nothing from the second message leaks into the first.
		var login = new PBBaseMessage { action = PBBaseMessage.Action.ACTION_LOGIN, login = new PBLoginMessage() };
		login.login.request = new PBLoginMessage.PBRequest { email = "a@b", serverId = 3, id = 42 };
		login.login.commonRequest = new PBCommonRequest { token = "t" };
		var rune = new PBBaseMessage { action = PBBaseMessage.Action.PB_EQUIP_RUNE, equipRune = new PBEquipRuneMessage() };
		rune.equipRune.request = new PBEquipRuneMessage.PBRequest();
		// -1 and 300 check that a negative value and a value needing two varint bytes both come
		// back, in their order.
		rune.equipRune.request.runeGid.AddRange(new[] { 7, -1, 300 });

		var ms = new MemoryStream();
		// As HttpManagerBase sends a batch: one length-prefixed message after another.
		foreach (var message in new[] { login, rune })
			serializer.SerializeWithLengthPrefix(ms, message, typeof(PBBaseMessage), PrefixStyle.Base128, 0);
		// Rewind, or DeserializeItems would start at the end of the stream and yield nothing.
		ms.Position = 0;
		// Reads with the same prefix style and field number 0 used for writing; ToList drains the
		// lazy sequence to the end of the stream, so a count of 2 shows both prefixes were read.
		List<PBBaseMessage> read = serializer.DeserializeItems<PBBaseMessage>(ms, PrefixStyle.Base128, 0).ToList();

		Assert.Equal(2, read.Count);
		Assert.Equal(PBBaseMessage.Action.ACTION_LOGIN, read[0].action);
		Assert.Equal("a@b", read[0].login.request.email);
		Assert.Equal(3, read[0].login.request.serverId);
		Assert.Equal(42, read[0].login.request.id);
		Assert.Equal("t", read[0].login.commonRequest.token);
		Assert.Null(read[0].equipRune);
		Assert.Equal(PBBaseMessage.Action.PB_EQUIP_RUNE, read[1].action);
		Assert.Equal(new[] { 7, -1, 300 }, read[1].equipRune.request.runeGid);
	}

	[Fact]
	public void ConfThroughConfigSerializer_KeepsItsLists()
	{
		var serializer = new ConfigSerializer();
		var conf = new PBConf { globalConf = new PBGlobalConf { crusadeOpenLevel = 12 } };
		conf.items.Add(new PBItemConf { gid = 5, descId = "d" });
		conf.items.Add(new PBItemConf { gid = 6 });
		// The reward goes on the second item only, so the checks below also show each list stays
		// with its own item.
		conf.items[1].sellPrice.Add(new PBConfReward { type = 2, count = 30 });

		// As DataSysLocalAccount saves and loads it.
		var ms = new MemoryStream();
		serializer.Serialize(ms, conf);
		ms.Position = 0;
		// A null existing value makes the serializer create a new PBConf; the as cast gives null
		// for any other type, and the first assert would then throw.
		var read = serializer.Deserialize(ms, null, typeof(PBConf)) as PBConf;

		Assert.Equal(12, read.globalConf.crusadeOpenLevel);
		Assert.Equal(new[] { 5, 6 }, read.items.Select(i => i.gid));
		Assert.Equal("d", read.items[0].descId);
		Assert.Equal(30, read.items[1].sellPrice.Single().count);
	}

	[Fact]
	public void PlaybackData_RoundTripsAsDataSysPlayBackDataSavesIt_UnsetOptionalStaysUnset()
	{
		var serializer = new DataModelSerializer();
		// leftPowerRank is set to 0, its default, while rightPowerRank is never set; the Specified
		// checks below show that the setting, not the value, is what survives.
		var data = new PlaybackData { randomSeed = 99, mode = 2, leftPowerRank = 0 };
		data.leftArmyData.AddRange(new[] { 1, 2, 3 });
		data.manipulationsData.AddRange(new[] { 4, 5 });

		var ms = new MemoryStream();
		serializer.SerializeWithLengthPrefix(ms, data, typeof(PlaybackData), PrefixStyle.Base128, 0);
		ms.Position = 0;
		// Only one item was written, so Last is that item.
		var read = serializer.DeserializeItems<PlaybackData>(ms, PrefixStyle.Base128, 0).Last();

		Assert.Equal(99, read.randomSeed);
		Assert.Equal(2, read.mode);
		Assert.Equal(new[] { 1, 2, 3 }, read.leftArmyData);
		Assert.Equal(new[] { 4, 5 }, read.manipulationsData);
		Assert.True(read.leftPowerRankSpecified);
		Assert.False(read.rightPowerRankSpecified);
	}

	[Fact]
	public void TypeTheModelDoesNotKnow_IsRefused()
	{
		var ms = new MemoryStream();
		// Each serializer throws InvalidOperationException for the other's root type, so messages
		// and configuration can't be written with the wrong one.
		Assert.Throws<InvalidOperationException>(() => new DataModelSerializer().Serialize(ms, new PBConf()));
		Assert.Throws<InvalidOperationException>(() => new ConfigSerializer().Serialize(ms, new PBBaseMessage()));
	}

	[Fact]
	public void CommonResponseOfAction_FoundUnderTheActionsNameOrUnderAnother()
	{
		var byName = new PBBaseMessage { action = PBBaseMessage.Action.AgreeInvite, agreeInvite = new PBAgreeInviteMessage { commonResponse = new PBCommonResponse { success = true } } };
		Assert.True(LittleEmpire2.Base.Network.Http.PBBaseMessageExtension.GetCommonResponseOfAction(byName, byName.action).success);

		// The action CHARGE_GET_REWARD differs in spelling from its member chargeGetReward, yet
		// error 7 shows the common response is still found.
		var otherName = new PBBaseMessage { action = PBBaseMessage.Action.CHARGE_GET_REWARD, chargeGetReward = new PBChargeGetRewardMessage { commonResponse = new PBCommonResponse { error = 7 } } };
		Assert.Equal(7, LittleEmpire2.Base.Network.Http.PBBaseMessageExtension.GetCommonResponseOfAction(otherName, otherName.action).error);
	}
}
