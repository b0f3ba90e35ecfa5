/*
 * Builds world boss requests and sends them through the HTTP manager. Each request wraps a common
 * message from HttpMessageBuilder in a PBBaseMessage whose action names the field that carries it.
 * Refresh and revive hand the reply to the caller's callback. Claiming a reward fills gid, type
 * and index and then handles the reply itself.
 */
using System;
using LittleEmpire2.Base.NetWork;

namespace LittleEmpire2.GameLogic.HttpMsgSender
{
	/// <summary>
	/// World boss requests: the boss state, reviving and claiming a reward.
	/// </summary>
	public static class HttpWorldBossSender
	{
		public static void SendPBWorldBossRefreshMessage(Action<rpc.PBBaseMessage, rpc.PBBaseMessage> successCallback)
		{
			var baseMessage = new rpc.PBBaseMessage();
			// The action and the field filled below must agree, as each send method pairs them.
			baseMessage.action = rpc.PBBaseMessage.Action.WorldBossRefresh;
			baseMessage.worldBossRefresh = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBWorldBossRefreshMessage>();
			App.HttpManager.SendMessage(baseMessage, successCallback);
		}

		public static void SendPBWorldBossReviveMessage(Action<rpc.PBBaseMessage, rpc.PBBaseMessage> successCallback)
		{
			var baseMessage = new rpc.PBBaseMessage();
			baseMessage.action = rpc.PBBaseMessage.Action.WorldBossRevive;
			baseMessage.worldBossRevive = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBWorldBossReviveMessage>();
			App.HttpManager.SendMessage(baseMessage, successCallback);
		}

		public static void SendPBWorldBossGetRewardMessage(int gid, int type, int index)
		{
			var message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBWorldBossGetRewardMessage>();
			message.request.gid = gid;
			message.request.type = type;
			message.request.index = index;

			var baseMessage = new rpc.PBBaseMessage();
			baseMessage.action = rpc.PBBaseMessage.Action.WorldBossGetReward;
			baseMessage.worldBossGetReward = message;
			// The reply's contents are not read here; the reward frame's singleton is only
			// redrawn.
			App.HttpManager.SendMessage(baseMessage, (req, res) => UI.WorldBossRewardFrame.Instance.RefreshUI());
		}
	}
}
