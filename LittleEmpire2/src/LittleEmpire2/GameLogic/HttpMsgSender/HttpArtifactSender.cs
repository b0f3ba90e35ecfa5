/*
 * Static senders for artifact actions: enhancing, star level-up, decomposing, and rolling then
 * saving star attributes. Each builds a typed message through HttpMessageBuilder, wraps it in a
 * PBBaseMessage with the matching action, and sends it. The enhance request goes out as an HttpMsg
 * via Request with no callback; the others use SendMessage and forward the caller's callback.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2.Base.NetWork;
using rpc;

namespace LittleEmpire2.GameLogic.HttpMsgSender
{
    /// <summary>
    /// Has only static methods and no state, so the calls need no set-up or order.
    /// </summary>
    public static class HttpArtifactSender {

        /// <summary>
        /// 神器强化卡牌
        /// </summary>
        public static void SendEnhanceRequest(List<long> artifacts, long enhanceID)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBArtifactEnhanceMessage>();
            // A null artifacts list is skipped, so the request goes out with an empty artifacts
            // field and only enhanceId set.
            if (artifacts != null)
            {
                message.request.artifacts.AddRange(artifacts);
            }
            message.request.enhanceId = enhanceID;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ARTIFACT_ENHANCE;
            msg.artifactEnhance = message;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }

        /// <summary>
        /// 被动星级加强
        /// </summary>
        public static void SendPBArtifactStarLevelUpMessage(long artid,List<long> materials, List<int> gids, Action<PBBaseMessage, PBBaseMessage> call )
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBArtifactStarLevelUpMessage>();
            // materials and gids are each copied only when non-null; passing null for either sends
            // an empty field rather than throwing.
            if(materials!=null)
            {                
                message.request.materialId.AddRange(materials);
            }
            if (gids != null)
            {                
                message.request.gid.AddRange(gids);
            }           
            message.request.artId = artid;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ARTIFACT_STAR_LEVEL_UP;
            msg.artifactStarLevelUp = message;

            App.HttpManager.SendMessage(msg, call,true);
        }

        /// <summary>
        /// 分解卡牌
        /// </summary>
        public static void SendPBArtifactDecomposeMessage(List<long> ids, Action<PBBaseMessage,PBBaseMessage> callback)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage <PBArtifactDecomposeMessage>();

            // Every ID in ids is appended to idList; unlike the other methods in this class, ids
            // is not checked for null first.
            message.request.idList.AddRange(ids);

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ARTIFACT_DECOMPOSE;
            msg.artifactDecompose = message;

            App.HttpManager.SendMessage(msg, callback, true);
        }

        /// <summary>
        /// 神器锻炼（刷新）
        /// </summary>
        public static void SendPBArtifactStarAttrRandomMessage(long artid, int type, int starlv, bool useMojo, Action<PBBaseMessage, PBBaseMessage> call)
        {
            // The roll request carries the artifact, attribute type, star level and whether mojo
            // is spent.
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBArtifactStarAttrRandomMessage>();

            message.request.artId = artid;
            message.request.type = type;
            message.request.starLevel = starlv;
            message.request.useMojo = useMojo;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ARTIFACT_STAR_ATTR_RANDOM;
            msg.artifactStarAttrRandom = message;

            App.HttpManager.SendMessage(msg, call, true);
        }

        /// <summary>
        /// 神器锻炼（保存）
        /// </summary>
        public static void SendPBArtifactStarAttrSelectMessage(long artid, int suitIndex, int mojo, Action<PBBaseMessage, PBBaseMessage> call)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBArtifactStarAttrSelectMessage>();


            // Saving picks one result by suitIndex; mojo is sent as an int in useMojo, while the
            // roll request sends useMojo as a bool.
            message.request.artId = artid;
            message.request.suitIndex = suitIndex;
            message.request.useMojo = mojo;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ARTIFACT_STAR_ATTR_SELECT;
            msg.artifactStarAttrSelect = message;

            App.HttpManager.SendMessage(msg, call, true);
        }
    }
}
