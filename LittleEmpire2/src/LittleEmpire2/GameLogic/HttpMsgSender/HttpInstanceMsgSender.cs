/*
 * Builds and sends the level-module requests: opening a star chest, resetting a level challenge
 * and sweeping a level. Each method first stores the caller's handler in a static member of
 * HttpInstanceMsgHandler. It then fills a typed request from
 * HttpMessageBuilder.Instance.BuildCommonMessage and wraps it in a PBBaseMessage whose action
 * matches the field it sets. Last, it queues the message as an HttpMsg through
 * App.HttpManager.Request. Each request kind has one handler slot, so a later call of the same
 * kind replaces the stored handler.
 */
namespace LittleEmpire2.GameLogic.HttpMsgSender
{
    using LittleEmpire2.Base.NetWork;
    using LittleEmpire2.GameLogic.HttpMsgHandler;
    using rpc;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// 关卡模块相关协议发送器
    /// </summary>
    public static class HttpInstanceMsgSender
    {
        /// <summary>
        /// 发送关卡二级页面的星级宝箱开启请求
        /// </summary>
        /// <param name="instanceID">所在的关卡id</param>
        /// <param name="level">宝箱等级</param>
        public static void SendStarChestOpenRequest(int instanceID, int level, HttpInstanceMsgHandler.InstanceChestOpenHandler callback)
        {
            // The handler is stored first, before any message is built, so the slot already holds
            // this caller's delegate when the request is queued.
            HttpInstanceMsgHandler.InstanceChestOpenCallback = callback;
            PBStarChestOpenMessage pbstarChestOpenMessage = HttpMessageBuilder.Instance.BuildCommonMessage<PBStarChestOpenMessage>();
            pbstarChestOpenMessage.request.instanceId = instanceID;
            pbstarChestOpenMessage.request.level = level;
            
            PBBaseMessage pbbaseMessage = new PBBaseMessage();
            // The action value and the populated field must name the same operation; here
            // g_starChestOpen goes with starChestOpen.
            pbbaseMessage.action = PBBaseMessage.Action.g_starChestOpen;
            pbbaseMessage.starChestOpen = pbstarChestOpenMessage;
            
            HttpMsg httpMsg = new HttpMsg(pbbaseMessage, false);
            App.HttpManager.Request(httpMsg);
        }

        /// <summary>
        /// 发送请求展示重置关卡的消息
        /// </summary>
        public static void SendInstanceChallengeResetRequest(int levelID, HttpInstanceMsgHandler.InstanceChallengeResetHandler callback)
        {
            HttpInstanceMsgHandler.InstanceChallengeResetCallback = callback;
            PBInstanceResetMessage pbmessage = HttpMessageBuilder.Instance.BuildCommonMessage<PBInstanceResetMessage>();
            pbmessage.request.levelId = levelID;
            
            PBBaseMessage pbbaseMessage = new PBBaseMessage();
            pbbaseMessage.action = PBBaseMessage.Action.g_instanceReset;
            pbbaseMessage.instanceReset = pbmessage;
            
            HttpMsg httpMsg = new HttpMsg(pbbaseMessage, false);
            App.HttpManager.Request(httpMsg);
        }

        /// <summary>
        /// 发送请求关卡扫荡的消息
        /// </summary>
        /// <param name="levelID"></param>
        public static void SendSweepRequest(int levelID,int difficulty ,int count, HttpInstanceMsgHandler.InstanceSweepHandler callback)
        {
            HttpInstanceMsgHandler.InstanceSweepCallback = callback;
            PBInstanceSweepMessage pbmessage = HttpMessageBuilder.Instance.BuildCommonMessage<PBInstanceSweepMessage>();
            pbmessage.request.levelId = levelID;
            pbmessage.request.count = count;
            // levelID, difficulty and count are copied as given with no range check here, so a
            // count of 10 is sent as 10.
            pbmessage.request.difficulty = difficulty;
            
            PBBaseMessage pbbaseMessage = new PBBaseMessage();
            pbbaseMessage.action = PBBaseMessage.Action.g_instanceSweep;
            pbbaseMessage.instanceSweep = pbmessage;
            
            HttpMsg httpMsg = new HttpMsg(pbbaseMessage, false);
            App.HttpManager.Request(httpMsg);
        }
    }
}
