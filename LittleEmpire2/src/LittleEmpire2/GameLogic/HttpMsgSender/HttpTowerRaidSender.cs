/*
 * Sends the trial-tower requests: prepare a challenge for a raid, report a fight, sweep, and fetch
 * the top rank list. The fight report carries the playback, the hero layout and the winning side.
 * Each sender builds a typed message through HttpMessageBuilder, wraps it in a PBBaseMessage with
 * a matching action and payload, and passes it to App.HttpManager. The fight report goes through
 * Request with no callback; the other three use SendMessage with the caller's callback.
 */
using System.Collections.Generic;
using VALRORIO.Data;
using LittleEmpire2.Base.NetWork;
using LittleEmpire2.GameLogic.Network.Http;
using rpc;

namespace LittleEmpire2.GameLogic.HttpMsgSender {
    class HttpTowerRaidSender {
        #region 试炼塔

        public static void SendTowerRaidPrepareRequset(int raidGid, System.Action<PBBaseMessage, PBBaseMessage> callback)
        {
            ///创建试炼塔挑战请求
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBRaidTowerPrepareMessage>();
            log.request.raidGid = raidGid;
            // This follows protobuf-net's Specified-flag pattern: a false flag leaves the optional
            // version field out of the serialized request.
            log.request.versionSpecified = false;
            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.RaidTowerPrepare;
            msg.raidTowerPrepare = log;
            App.HttpManager.SendMessage(msg, callback);
        }

        public static void SendTowerRaidFightRequset(int raidGid,PlaybackData playbackData,List<long> heroLayoutData,bool isLeftWin)
        {
            ///创建试炼塔挑战请求
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBRaidTowerFightMessage>();
            log.request.raidGid = raidGid;
            log.request.playback = playbackData;
            // The hero layout ids are appended in the caller's order.
            log.request.heroLayoutData.AddRange(heroLayoutData);
            // isLeftWin true maps to PBResultType.Left and false to Right, so the client reports
            // the outcome as one of those two values.
            log.request.type = isLeftWin ? PBResultType.Left : PBResultType.Right;
            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.RaidTowerFight;
            msg.raidTowerFight = log;
            App.HttpManager.Request(new HttpMsg(msg));
        }

        public static void SendTowerSweepRequest(System.Action<PBBaseMessage, PBBaseMessage> callback)
        {
            // Sweep sets no request fields; the action alone selects it.
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBRaidTowerSweepMessage>();

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.RaidTowerSweep;
            msg.raidTowerSweep = log;
            App.HttpManager.SendMessage(msg, callback);
        }

        public static void SendGetRaidTowerTopRankRequest(System.Action<PBBaseMessage, PBBaseMessage> callback)
        {
            // The rank query has no request fields, and the caller's callback receives the
            // response.
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBGetRaidTowerTopRankMessage>();

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.GetRaidTowerTopRank;
            msg.getRaidTowerTopRank = log;
            App.HttpManager.SendMessage(msg, callback);
        }
        #endregion

    }
}
