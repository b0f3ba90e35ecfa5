/*
 * Builds and sends the arena "grab" (loot) requests: finding opponents, fighting one, and a fight
 * flagged with grabForSuccess, plus artifact synthesis. Each method fills a message from
 * HttpMessageBuilder.BuildCommonMessage, wraps it in a PBBaseMessage tagged with its action, and
 * hands it to App.HttpManager. The opponent-list request is queued with Request and has no
 * callback. The others pass success and failure callbacks to SendMessage, and those callbacks
 * route the response into HttpLootlistHandler or the error UI. Synthesis shares one pending
 * callback with HttpLootlistHandler through a static field.
 */
using System;
using LittleEmpire2.Base;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgHandle;
using LittleEmpire2.Base.Network.Http;
using LittleEmpire2.Base.NetWork;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.Network.Http;
using LittleEmpire2.GameLogic.Controller;

namespace LittleEmpire2.GameLogic.HttpMsgSender
{
	public class HttpLootListSender 
	{
		
		/// <summary>
		/// Only the fragment ID is set on the request, and it is queued through Request as an
		/// HttpMsg with false. No response callback is attached here.
		/// </summary>
		public static void SendLootListRequest(int fragmentId)
		{
			
			rpc.PBArenaGrabFindOppsMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBArenaGrabFindOppsMessage>();
			message.request.fragment = fragmentId;
			rpc.PBBaseMessage msg = new rpc.PBBaseMessage();
			msg.action = rpc.PBBaseMessage.Action.PB_FIND_ARENA_GRAB_OPPS;
			msg.arenaGrabFindOpps = message;
			App.HttpManager.Request(new HttpMsg(msg, false));
		}	
		
		public static void SendLootRequest(long oppId, view.PBViewLayout layout, int fragmentId, long mailID)
		{
            DataSysWarrior dataHero = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;

            rpc.PBArenaGrabFightMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBArenaGrabFightMessage>();
            message.request.oppId = oppId;
            message.request.layout = layout;
            message.request.fragment = fragmentId;
            // -1 means "no mail", so mailId is left unset in that case. Any other value, including
            // 0, is copied into the request.
            if (mailID != -1L)
            {
                message.request.mailId = mailID;
            }

			rpc.PBBaseMessage msg = new rpc.PBBaseMessage();
			msg.action = rpc.PBBaseMessage.Action.PB_ARENA_GRAB_FIGHT;
			msg.arenaGrabFight = message;
		
			// The first lambda passes a successful response to HttpLootlistHandler. The second
			// lambda runs on failure and chooses how the error is shown.
			App.HttpManager.SendMessage(msg, new HttpCallbackBase((req, resp) =>
			{
				HttpLootlistHandler.HandlePBArenaGrabFightMessageResponse(resp);
			}, (req, resp) =>
			{
				rpc.PBCommonResponse commonResponse = resp.GetCommonResponseOfAction(resp.action);
				// For codes 453 and 454 the text is looked up under the key "error_" plus the
				// code, for example "error_453", and confirming the dialog switches to the home
				// state. Every other code goes to the generic error-code display and stays on the
				// current screen.
				if(commonResponse.error == 453 || 
				   commonResponse.error == 454)
				{
					string errorReason = MultilanguageMgr.GetMutiText("error_" + commonResponse.error.ToString());
					UICommon.ShowNetError(errorReason, null, (confirm) =>
					{
						App.Game.GameStateMgr.SwitchTo((int)GameStateID.ST_HOME, new HomeStateParam());
					});
				}
				else
				{
					UICommon.ShowNetErrorCode(commonResponse);
				}

			}));
		}	
		/// <summary>
		/// 抢夺只能抢赢的要请求服务器
		/// </summary>
		public static void SendLootOnceRequest(long oppId, view.PBViewLayout layout, int fragmentId, Action<rpc.PBBaseMessage, rpc.PBBaseMessage> successCallback)
		{

            DataSysWarrior dataHero = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;

          
            rpc.PBArenaGrabFightMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBArenaGrabFightMessage>();
            message.request.oppId = oppId;
            message.request.layout = layout;
            message.request.fragment = fragmentId;
			// Unlike SendLootRequest, there is no mail ID and no built-in failure handling here.
			// The caller's callback and the true flag go straight to SendMessage.
			message.request.grabForSuccess = true;

			rpc.PBBaseMessage msg = new rpc.PBBaseMessage();
			msg.action = rpc.PBBaseMessage.Action.PB_ARENA_GRAB_FIGHT;
			msg.arenaGrabFight = message;
			
			App.HttpManager.SendMessage(msg, successCallback, true);
		}


		public static void SendPBSynthesisArtifactRequest(int gid, HttpLootlistHandler.LootSynthesisArtifactHandler callBack)
		{
			// The callback is parked in a static field on the handler before sending, so only one
			// synthesis callback can be pending at a time. A second call replaces the first. On
			// failure, the branch below invokes it with null and then clears it, so callers must
			// treat a null argument as failure.
			HttpLootlistHandler.lootSynthesisArtifactCallBack = callBack;
			
			rpc.PBSynthesisArtifactMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBSynthesisArtifactMessage>();
			message.request.gid = gid;

			rpc.PBBaseMessage msg = new rpc.PBBaseMessage();
			
			msg.action = rpc.PBBaseMessage.Action.PB_SYNTHESIS_ARTIFACT;
			msg.synthesisArtifact = message;
						
			App.HttpManager.SendMessage(msg, new HttpCallbackBase((req, resp) =>
			{
				HttpLootlistHandler.HandlePBSynthesisArtifactMessage(resp);
			}, (req, resp) =>
			{
				
				rpc.PBCommonResponse commonResponse = resp.GetCommonResponseOfAction(resp.action);
				UICommon.ShowNetErrorCode(commonResponse);

				// Error 491 is shown like any other error, and is then also passed to
				// CommonResponseHandle.Handle with true.
				if(commonResponse.error == 491)
				{
					CommonResponseHandle.Handle(commonResponse, true);
				}
				
				if(HttpLootlistHandler.lootSynthesisArtifactCallBack != null)
				{
					HttpLootlistHandler.lootSynthesisArtifactCallBack(null);
					HttpLootlistHandler.lootSynthesisArtifactCallBack = null;
				}
				
			}));
		}
		
	}
}
