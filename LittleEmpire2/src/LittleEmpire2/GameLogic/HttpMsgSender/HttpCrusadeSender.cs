/*
 * Builds crusade requests and sends them via App.HttpManager. They change the campaign status,
 * prepare a fight, choose an opponent, submit fight results, load friend data and claim the
 * chapter reward. Senders that take a delegate use SendMessage; the rest go out with Request(new
 * HttpMsg(...)) and attach none. The prepare sender acts on its own reply by storing the returned
 * playbacks and entering the crusade battle. The fight sender reads the current stage from the
 * cached user view.
 */
using LittleEmpire2.Base.NetWork;
using System;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;

namespace LittleEmpire2.GameLogic.HttpMsgSender
{
    public class HttpCrusadeSender
    {
		/// <summary>
		/// 征服－改变战役状态(开启 or 撤离).
		/// </summary>
		/// <param name="operation">0：开启；1：撤退</param>
		/// <param name="successCallback"></param>
		public static void SendPBCrusadeChangeStatusMessage(int operation, Action<rpc.PBBaseMessage, rpc.PBBaseMessage> successCallback)
		{
			var message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBCrusadeChangeStatusMessage>();
			message.request.operation = operation;

			var baseMessage = new rpc.PBBaseMessage();
			baseMessage.action = rpc.PBBaseMessage.Action.CrusadeChangeStatus;
			baseMessage.crusadeChangeStatus = message;
			// The caller's delegate is handed to SendMessage unchanged, so the caller sees the raw
			// request and response.
			App.HttpManager.SendMessage(baseMessage, successCallback);
		}

		/// <summary>
		/// 征服战斗预备
		/// </summary>
		public static void SendPBCrusadePrepareMessage()
		{
			var message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBCrusadePrepareMessage>();
			var baseMessage = new rpc.PBBaseMessage();
			baseMessage.action = rpc.PBBaseMessage.Action.CrusadePrepare;
			baseMessage.crusadePrepare = message;

			App.HttpManager.SendMessage(baseMessage, (req, resp) =>
			{
				rpc.PBCrusadePrepareMessage prepare =  resp.crusadePrepare;
				// Playbacks are stored before entering battle because GetCurrentCrusadePlayback
				// reads what SetCrusadePlaybacks has just written. A failed reply stores nothing,
				// and no battle starts.
				if(prepare.commonResponse.success)
				{
				    DataSysPlayBackData playback = App.Game.DataSysMgr.DataSysPlayback;
					playback.SetCrusadePlaybacks(prepare.response.playbacks, false);
					Battle3DState.EnterBattle(Battle3DState.EBattleType.eCrusade,playback.GetCurrentCrusadePlayback(), true, false, true);
				}
			});
		}
		/// <summary>
		/// 征服选定对手．
		/// </summary>
		/// <param name="oppId"></param>
		public static void SendPBCrusadeChooseOpponentMessage(int oppId)
		{
			var message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBCrusadeChooseOpponentMessage>();
			message.request.id = oppId;
			var baseMessage = new rpc.PBBaseMessage();
			baseMessage.action = rpc.PBBaseMessage.Action.CrusadeChooseOpponent;
			baseMessage.crusadeChooseOpponent = message;
			// No delegate is attached, so nothing here reacts to the reply.
			App.HttpManager.Request(new HttpMsg(baseMessage));
		}
		/// <summary>
		/// 征服战斗．
		/// </summary>
		/// <param name="buff"></param>
		/// <param name="playbacks"></param>
		public static void SendPBCrusadeFightNewMessage(List<int> buff, List<VALRORIO.Data.PlaybackData> playbacks, List<view.PBBattleResultMessage> result)
		{
			var message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBCrusadeFightNewMessage>();
			//把stage数据上传给服务器那边
			int stageKey = App.Game.DataSysMgr.DataSysUser.ViewUser.crusade.currentStage;
			message.request.stage = stageKey;
			// Playbacks, battle results and buff skills are appended in the order the caller
			// supplies them.
			message.request.playbacks.AddRange(playbacks);
			message.request.battleResults.AddRange(result);
			message.request.buffSkill.AddRange(buff);

			var baseMessage = new rpc.PBBaseMessage();
			baseMessage.action = rpc.PBBaseMessage.Action.CrusadeFightNew;
			baseMessage.crusadeFightNew = message;

			App.HttpManager.Request(new HttpMsg(baseMessage));
		}

		/// <summary>
		/// 征服－符文的友方数据．
		/// </summary>
		public static void SendPBCrusadeFriendMessage()
		{
			var message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBCrusadeFriendMessage>();

			var baseMessage = new rpc.PBBaseMessage();
			baseMessage.action = rpc.PBBaseMessage.Action.CrusadeFriend;
			baseMessage.crusadeFriend = message;
			App.HttpManager.Request(new HttpMsg(baseMessage));
		}

		/// <summary>
		/// 领取章节宝箱奖励．
		/// </summary>
		public static void SendPBCrusadeRewardMessage(Action<rpc.PBBaseMessage, rpc.PBBaseMessage> successCallback)
		{
			var message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBCrusadeRewardMessage>();

			var baseMessage = new rpc.PBBaseMessage();
			baseMessage.action = rpc.PBBaseMessage.Action.CrusadeReward;
			baseMessage.crusadeReward = message;
			App.HttpManager.SendMessage(baseMessage, successCallback);
		}
    }
}
