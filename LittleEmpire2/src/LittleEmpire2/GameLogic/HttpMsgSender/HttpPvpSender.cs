/*
 * Builds PVP requests for the top ranking, an arena fight against a given opponent, and an
 * opponent search. It queues each through App.HttpManager.Request as an HttpMsg with false and
 * attaches no callback. The class has no access modifier, so it is internal to its assembly.
 */
using System;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base.NetWork;
using LittleEmpire2.Base;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Network.Http ;

namespace LittleEmpire2.GameLogic.HttpMsgSender
{
    class HttpPvpSender
    {
        public static void SendGetPVPRegionRankRequset()
        {
        }

        public static void SendGetPVPTopRankRequset()
        {
			
			// No request fields are set; the common header from BuildCommonMessage is all that is
			// sent.
			rpc.PBGetPVPTopRankMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBGetPVPTopRankMessage>();

			rpc.PBBaseMessage msg = new rpc.PBBaseMessage();
			msg.action = rpc.PBBaseMessage.Action.PB_GET_PVP_TOP_REANK;
			msg.getPVPTopRank = message;
			
			App.HttpManager.Request(new HttpMsg(msg, false));
        }

        public static void SendArenaPVPFightRequset(long Id)
        {
			// Only the opponent ID is set on the request.
			rpc.PBArenaPVPFightMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBArenaPVPFightMessage>();
			message.request.oppId = Id;
			
			rpc.PBBaseMessage msg = new rpc.PBBaseMessage();
			msg.action = rpc.PBBaseMessage.Action.PB_ARENA_PVP_FIGHT;
			msg.arenaPVPFight = message;
			
			App.HttpManager.Request(new HttpMsg(msg, false));
        }

        public static void SendArenaPVPExerciseRequset(long Id)
        {
        }

        public static void SendFindPVPOpponentRequset()
        {
			// Like the top-rank request, this sends only the common header under the
			// PB_FIND_PVP_OPPONENT action.
			rpc.PBFindPVPOpponentMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBFindPVPOpponentMessage>();
			
			rpc.PBBaseMessage msg = new rpc.PBBaseMessage();
			msg.action = rpc.PBBaseMessage.Action.PB_FIND_PVP_OPPONENT;
			msg.findPVPOpponent = message;
			
			App.HttpManager.Request(new HttpMsg(msg, false));
        }

        public static void SendSpyUserHeroRequset(long Id)
        {
        }
    }
}
