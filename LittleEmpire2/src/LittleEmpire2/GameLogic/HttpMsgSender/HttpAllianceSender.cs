/*
 * Static helpers that turn alliance actions (creating, searching, joining, managing members,
 * alliance war, trials, logs, contributions and boss fights) into requests for App.HttpManager.
 * Each method asks HttpMessageBuilder.Instance.BuildCommonMessage<T>() for a typed message and
 * fills in its request fields. It then wraps that message in a PBBaseMessage by setting the action
 * enum and the matching sub-message field as a pair. Methods send it in one of two ways: wrapped
 * in an HttpMsg and passed to Request with no callback here, or passed to SendMessage with a
 * callback that receives both the request and the response. The class keeps no state of its own,
 * but some callbacks write into shared UI frames and DataSysAlliance.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2.Base.NetWork;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Network.Http;
using LittleEmpire2.GameLogic.UI;
using rpc;
using view;

namespace LittleEmpire2.GameLogic.HttpMsgSender
{
    /// <summary>
    /// Has no fields or instance members, so every method can be called from anywhere in any order
    /// without setup.
    /// </summary>
    class HttpAllianceSender
    {
        /// <summary>
        /// Sends the request to found a new alliance; desc is written to the request's sign field,
        /// not to a field named after desc.
        /// </summary>
        public static void SendAllianceCreateRequset(string name, string desc, int icon)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceCreateMessage>();
            message.request.name = name;
            message.request.sign = desc;
            message.request.icon = icon;

            // The sub-message only travels inside the PBBaseMessage envelope, and action tells the
            // receiver which sub-message field (here allianceCreate) to read.
            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_CREATE;
            msg.allianceCreate = message;

            // Nothing in this method waits on or reads the reply; what happens with it is left to
            // App.HttpManager.
            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }

        /// <summary>
        /// Only the name is sent; the search result is not read here.
        /// </summary>
        public static void SendAllianceSearchNameRequset(string name)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceSearchNameMessage>();
            message.request.name = name;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_SEARCH_NAME;
            msg.allianceSearchName = message;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }

        public static void SendGetAllianceListByRank()
        {
            // This action sends no request fields beyond the common data the builder adds.
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceGetRankMessage>();
            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_GET_RANK;
            msg.allianceGetRank = message;
            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }

        public static void SendGetAllianceListByRandom()
        {
            // Like the rank request, this sends only the common data; it uses the ALLIANCE_REFRESH
            // action instead.
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceRefreshMessage>();

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_REFRESH;
            msg.allianceRefresh = message;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }

        public static void SendPBAllianceRequestJoinMessage(long allianceID)
        {
            // The alliance to apply to is named by allianceID alone.
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceRequestJoinMessage>();
            message.request.allianceId = allianceID;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_REQUEST_JOIN;
            msg.allianceRequestJoin = message;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }

        public static void SendPBAllianceCancelRequestJoinMessage(long allianceID)
        {
            // Takes the same allianceID as the join request, so a pending application can be
            // withdrawn by the ID it was sent with.
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceCancelRequestJoinMessage>();
            message.request.allianceId = allianceID;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_CANCEL_REQUEST_JOIN;
            msg.allianceCancelRequestJoin = message;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }


        public static void SendPBAllianceGetApplicantsMessage()
        {
            // Sends no parameters; the alliance whose applicants are listed is not named in the
            // request.
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceGetApplicantsMessage>();
            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_GET_APPLICANTS;
            msg.allianceGetApplicants = message;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }

        /// <summary>
        /// 管理员拒绝玩家加入盟军请求
        /// </summary>
        public static void SendPBAllianceDenyRequestMessage(List<long> userIDs)
        {
            // Every ID in userIDs is appended to the repeated targetId field, so one request can
            // turn down several applicants at once.
            var messgae = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceDenyRequestMessage>();
            messgae.request.targetId.AddRange(userIDs);

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_DENY_REQUEST;
            msg.allianceDenyRequest = messgae;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }


        /// <summary>
        /// 拒绝玩家加入盟军请求
        /// </summary>
        public static void SendPBAllianceDenyRequestMessage(List<long> userIDs,Action<PBBaseMessage,PBBaseMessage> callback)
        {
            // Builds the same request as the overload above, but sends it through SendMessage so
            // the caller's callback gets the request and response.
            var messgae = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceDenyRequestMessage>();
            messgae.request.targetId.AddRange(userIDs);

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_DENY_REQUEST;
            msg.allianceDenyRequest = messgae;
            
            // The callback is handed over unchanged, so the caller handles the whole response.
            App.HttpManager.SendMessage(msg, callback, true);
        }

        /// <summary>
        /// 允许玩家加入
        /// </summary>
        public static void SendPBAllianceAllowRequestMessage(long userID)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceAllowRequestMessage>();
            // Unlike the deny request, allowing takes a single userID and sets targetId to it
            // directly.
            message.request.targetId = userID;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_ALLOW_REQUEST;
            msg.allianceAllowRequest = message;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }

        /// <summary>
        /// 踢人
        /// </summary>
        public static void SendPBAllianceDismissMemberMessage(long userID)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceDismissMessage>();
            // The member to remove is written to targetKey, not targetId as in the other
            // member-management requests.
            message.request.targetKey = userID;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_DISMISS;
            msg.allianceDismiss = message;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }

        /// <summary>
        /// 升职
        /// </summary>
        public static void SendPBAlliancePromotionMessage(long userID)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAlliancePromotionMessage>();
            // Promotion and demotion below differ only in the message type and action; both put
            // userID in targetId.
            message.request.targetId = userID;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_PROMOTION;
            msg.alliancePromotion = message;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }

        /// <summary>
        /// 降职
        /// </summary>
        public static void SendPBAllianceDemotionMessage(long userID)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceDemotionMessage>();
            message.request.targetId = userID;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_DEMOTION;
            msg.allianceDemotion = message;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }

        /// <summary>
        /// 变更盟军首领
        /// </summary>
        public static void SendPBAllianceChangeAllianceChiefMessage(long userID)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceChangeAllianceChiefMessage>();
            // The new chief's ID goes into targetUserId, a differently named field from the
            // targetId used by promotion and demotion.
            message.request.targetUserId = userID;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_CHANGE_ALLIANCE_CHIEF;
            msg.allianceChangeAllianceChief = message;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }

        /// <summary>
        /// 获取盟军信息
        /// </summary>
        public static void SendPBAllianceGetMessage(long allianceID)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceGetMessage>();
            // Fetches one alliance by allianceID.
            message.request.allianceId = allianceID;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_GET;
            msg.allianceGet = message;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }

        /// <summary>
        /// 更新自己的盟军个性签名
        /// </summary>
        public static void SendPBAllianceUpdateSignatureMessage(string signature)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceUpdateSignatureMessage>();
            // Sends the new signature text as given, with no trimming or length check here.
            message.request.signature = signature;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_UPDATE_SIGNATURE;
            msg.allianceUpdateSignature = message;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }
        
        /// <summary>
        /// 刷新福利信件
        /// </summary>
        public static void SendPBAllianceGetMailsMessage()
        {
            var data = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ALLIANCE) as DataSysAlliance;
            // No request fields are set for fetching the welfare mails; only the common data goes
            // out.
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceGetMailsMessage>();
            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_GET_MAILS;
            msg.allianceGetMails = message;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }

        /// <summary>
        /// 更改盟军图标
        /// </summary>
        public static void SendPBAllianceChangeIconMessageMessage(int iconGid)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceChangeIconMessage>();
            // iconGid is sent as the alliance's new icon.
            message.request.icon = iconGid;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_CHANGE_ICON;
            msg.allianceChangeIcon = message;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }
        /// <summary>
        /// 进攻
        /// </summary>
        /// <param name="oppid">防守玩家userid</param>
        /// <param name="formantion">我方队形</param>
        public static void SendPBAllianceWarFightMessage(long oppid, PBViewLayout formantion)
        {
            // The attack names the defender by oppid and carries the attacker's chosen layout in
            // the same request.
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceWarFight>();
            message.request.opponentId = oppid;
            message.request.layout = formantion;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_WAR_FIGHT;
            msg.allianceWarFight = message;

            // HttpCallback takes two delegates; the first passes the response to
            // HandlePBAllianceWarFightMessage, and the second (the slot
            // SendPBAllianceAllianceGetDailyReward fills with errorCallback) runs the check below.
            App.HttpManager.SendMessage(msg, new HttpCallback((PBBaseMessage req, PBBaseMessage resp) =>
            {
                HttpMsgHandle.HttpAllianceHandle.HandlePBAllianceWarFightMessage(resp);
            }
                , (PBBaseMessage req, PBBaseMessage resp) =>
                {
                    PBAllianceWarFight msgBody = resp.allianceWarFight;
                    // Only error codes 431 and 437 lead to a war map refresh. For example, error
                    // 431 calls RefreshPBAllianceWarMapMessage, while any other code, such as 500,
                    // does nothing here.
                    if (msgBody.commonResponse.error == 431 || msgBody.commonResponse.error == 437)
                    {
                        RefreshPBAllianceWarMapMessage();
                    }
                }, true));
        }

        /// <summary>
        /// 设置防守阵型
        /// </summary>
        /// <param name="layOut">阵型</param>
        public static void SendPBAllianceWarLayoutMessage(PBViewLayout layOut)
        {
            // Stores the defence layout; unlike SendPBAllianceWarFightMessage, it has no callback
            // and no error handling here.
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceWarLayout>();
            message.request.layout = layOut;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_WAR_LAYOUT;
            msg.allianceWarLayout = message;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }

        /// <summary>
        /// 获取盟军战战斗信息
        /// </summary>
        public static void SendPBAllianceWarMapMessage(long warID = 0,Action<PBAllianceWarMap> callback = null)
        {
            // warID defaults to 0, the same value RefreshPBAllianceWarMapMessage always sends.
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceWarMap>();
            message.request.warId = warID;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_WAR_MAP;
            msg.allianceWarMap = message;

            // The full response goes to HandlePBAllianceWarMapMessage first. Only after that does
            // the optional callback run, and it receives just the allianceWarMap sub-message.
            App.HttpManager.SendMessage(msg, (req, res) =>
            {
                HttpMsgHandle.HttpAllianceHandle.HandlePBAllianceWarMapMessage(res);
                if (callback != null)
                {
                    callback(res.allianceWarMap);
                }
            }, true);

        }


        /// <summary>
        /// 刷新
        /// </summary>
        public static void RefreshPBAllianceWarMapMessage()
        {
            // Sends the same ALLIANCE_WAR_MAP request with warId 0 as
            // SendPBAllianceWarMapMessage(), but skips HandlePBAllianceWarMapMessage and writes
            // the result straight into the match frame.
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceWarMap>();
            message.request.warId = 0;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_WAR_MAP;
            msg.allianceWarMap = message;

            App.HttpManager.SendMessage(msg, (req, res) =>
            {
                var resp = res.allianceWarMap;
                // A failed response leaves the frame's WarMap untouched, so it keeps whatever map
                // it held before.
                if (resp.commonResponse.success)
                {
                    // WarMap is stored even when the frame is not active. For example, if the
                    // frame is closed, the data is updated but RefreshMap is not called.
                    AllianceBattleMatchFrame.Instance.WarMap = resp.response;
                    if (AllianceBattleMatchFrame.Instance.IsActive)
                    {
                        AllianceBattleMatchFrame.Instance.RefreshMap();
                    }
                }
            }, true);

        }

        /// <summary>
        /// 获取盟约战玩家列表
        /// </summary>
        public static void SendPBAllianceWarMemberListMessage(Action success = null)
        {
            // The request carries only common data.
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceWarMemberList>();

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_WAR_MEMBER_LIST;
            msg.allianceWarMemberList = message;

            // success takes no arguments and runs after HandlePBAllianceWarMemberListMessage has
            // processed the response, so a caller can read the handled data from inside it.
            App.HttpManager.SendMessage(msg, (req, res) =>
            {
                HttpMsgHandle.HttpAllianceHandle.HandlePBAllianceWarMemberListMessage(res);
                if(success!=null)
                {
                    success();
                }
            }, true);
        }

        /// <summary>
        /// 查看玩家
        /// </summary>
        /// <param name="userid">玩家ID</param>
        /// <param name="warid">盟约战ID</param>
        /// <param name="popOpponent">点击对手</param>
        public static void SendPBAllianceWarViewPlayer(long userid,long warid=0,bool popOpponent = false)
        {
            // warid defaults to 0 and popOpponent to false, which sends the response to the shared
            // handler.
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceWarViewPlayer>();
            message.request.userId = userid;
            message.request.warId = warid;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_WAR_VIEW_PLAYER;
            msg.allianceWarViewPlayer = message;

            App.HttpManager.SendMessage(msg, (req, res) =>
            {
                // popOpponent picks the path: false sends the response to
                // HandlePBAllianceWarViewPlayer; true fills the opponent frame and opens it
                // directly.
                if(!popOpponent)
                {
                    HttpMsgHandle.HttpAllianceHandle.HandlePBAllianceWarViewPlayer(res);
                }
                else
                {
                    var resp = res.allianceWarViewPlayer;
                    AllianceBattleOpponentFrame.Instance.ViewPlayerData = resp.response;
                    // The stored opponent is built from the userid argument and the response's sex
                    // only; any other PBViewUserSimple fields keep their defaults.
                    DataSysAlliance.CurrentOpponentUser = new PBViewUserSimple { id = userid, sex = resp.response.sex };
                    // The frame is activated only after ViewPlayerData and CurrentOpponentUser are
                    // set, so it has the player's data when it opens.
                    App.Game.GUIFrameMgr.Active(GUIFrameID.AllianceBattleOpponentFrame);
                }
            }, true);
        }

        /// <summary>
        /// 盟约战回放
        /// </summary>
        public static void SendPBAllianceWarReplayMessage(long warId, long eventId)
        {
            // A replay is identified by warId and eventId together.
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceWarReplay>();
            message.request.warId = warId;
            message.request.eventId = eventId;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_WAR_REPLAY;
            msg.allianceWarReplay = message;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }

        /// <summary>
        /// 战报详情
        /// </summary>
        /// <param name="warId">0 今天</param>
        public static void SendPBAllianceWarReportDetailMessage(long warId)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceWarReportDetail>();
            message.request.warId = warId;
            // The warId is recorded on AllianceBattleReportDetailFrame before the request is sent,
            // so the frame already holds the ID this report was asked for.
            AllianceBattleReportDetailFrame.WarId = warId;
            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_WAR_REPORT_DETAIL;
            msg.allianceWarReportDetail = message;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }

        /// <summary>
        /// 战报列表
        /// </summary>
        public static void SendPBAllianceWarReportListMessage()
        {
            // Fetches the report list with only common data.
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceWarReportList>();

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_WAR_REPORT_LIST;
            msg.allianceWarReportList = message;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }

        /// <summary>
        /// 编辑玩家
        /// </summary>
        /// <param name="layout">编辑信息</param>
        public static void SendPBAllianceWarSelectPlayerMessage(PBViewAllianceWarLayout layout)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceWarSelectPlayer>();
            // The whole edited war layout is sent as one object.
            message.request.warLayout = layout;


            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_WAR_SELECT_PLAYER;
            msg.allianceWarSelectPlayer = message;

            var http = new HttpMsg(msg, false);
            App.HttpManager.Request(http);
        }

        /// <summary>
        /// 获取某次试炼成员的排名
        /// </summary>
        public static void SendPBAllianceInstanceGetMemberRankMessage(int instanceId, Action<PBBaseMessage, PBBaseMessage> successCallback)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceInstanceGetMemberRank>();
            // instanceId selects which trial's member ranking is returned, and successCallback is
            // given to SendMessage unchanged.
            message.request.instanceId = instanceId;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_INSTANCE_GET_MEMBER_RANK;
            msg.allianceInstanceGetMemberRank = message;

            App.HttpManager.SendMessage(msg, successCallback, true);
        }

        /// <summary>
        /// 获取总历表
        /// </summary>
        public static void SendPBAllianceInstanceGetTotalRankMessage(int instanceId, Action<PBBaseMessage, PBBaseMessage> successCallback)
        {
            // Builds the request with only common data and passes successCallback straight to
            // SendMessage.
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceInstanceGetTotalRank>();

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_INSTANCE_GET_TOTAL_RANK;
            msg.allianceInstanceGetTotalRank = message;

            App.HttpManager.SendMessage(msg, successCallback, true);
        }

        /// <summary>
        /// 获取总历表奖励
        /// </summary>
        public static void SendPBAllianceInstanceGetRewardListMessage(int InstanceId,Action<PBBaseMessage, PBBaseMessage> successCallback)
        {
            // The reward list uses the ALLIANCE_INSTANCE_GET_DROP_APPS action and message, with
            // InstanceId written to the request.
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceInstanceGetDropApps>();
            
            message.request.instanceId = InstanceId;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_INSTANCE_GET_DROP_APPS;
            msg.allianceInstanceGetDropApps = message;

            App.HttpManager.SendMessage(msg, successCallback, true);
        }

        /// <summary>
        /// 盟军日志
        /// </summary>
        public static void SendPBAllianceLogFetchMessage(long logid, Action<PBBaseMessage, PBBaseMessage> successCallback)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceLogFetchMessage>();

            // The caller's logid is sent as lastLogId.
            message.request.lastLogId = logid;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_LOG_FETCH;
            msg.allianceLogFetch = message;

            App.HttpManager.SendMessage(msg, successCallback, true);
        }

        /// <summary>
        /// 盟军贡献
        /// </summary>
        public static void SendPBAllianceContributeMessage(int mojo, Action<PBBaseMessage, PBBaseMessage> callback)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceContributeMessage>();

            // mojo is sent as the amount to contribute; no range check is made on the client side.
            message.request.mojo = mojo;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_CONTRIBUTE;
            msg.allianceContribute = message;

            App.HttpManager.SendMessage(msg, callback, true);
        }


        /// <summary>
        /// 获取盟军成员力量值
        /// </summary>
        public static void SendPBAllianceGetMemberPowerMessage(Action<PBBaseMessage, PBBaseMessage> callback)
        {
            // Sends only common data; the member power values come back through callback.
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceGetMemberPowerMessage>();

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_GET_MEMBER_POWER;
            msg.allianceGetMemberPower = message;

            App.HttpManager.SendMessage(msg, callback, true);
        }

        /// <summary>
        /// 领取盟军日贡献
        /// </summary>
        public static void SendPBAllianceAllianceGetDailyReward(long allianceId, Action<PBBaseMessage, PBBaseMessage> successCallback,Action<PBBaseMessage, PBBaseMessage> errorCallback)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceGetDailyRewardMessage>();

            message.request.allianceId = allianceId;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_GET_DAILY_REWARD;
            msg.allianceGetDailyReward = message;

            // Both caller delegates are wrapped in null checks, so either successCallback or
            // errorCallback may be null without throwing.
            App.HttpManager.SendMessage(msg, new HttpCallback((req, resp) =>
            {
                if (successCallback != null)
                    successCallback(req, resp);
            }, (req, resp) =>
              {
                  if (errorCallback != null)
                      errorCallback(req, resp);
              },true));
        }

        /// <summary>
        /// 获取盟军战队伍排名
        /// </summary>
        public static void SendPBAllianceBossRefreshMessage(Action<PBBaseMessage, PBBaseMessage> successCallback)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceBossRefreshMessage>();

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_BOSS_REFRESH;
            msg.allianceBossRefresh = message;

            App.HttpManager.SendMessage(msg, successCallback, true);
        }

        /// <summary>
        /// 试炼boss战斗
        /// </summary>
        public static void SendPBAllianceBossFightMessage(int gid,Action<PBBaseMessage,PBBaseMessage> successCallback)
        {
            // The fight layout is not a parameter. It is read at call time from the formation data
            // system through SaveFormationToDisk(0, true), so the current formation is what gets
            // sent.
            var dataForm = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_FORMATION) as DataSysFormantion;
            var pbformation = dataForm.SaveFormationToDisk(0, true);

            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceBossFightMessage>();
            message.request.gid = gid;
            message.request.layout = pbformation;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ALLIANCE_BOSS_FIGHT;
            msg.allianceBossFight = message;

            App.HttpManager.SendMessage(msg, successCallback, true);
        }
    }
}
