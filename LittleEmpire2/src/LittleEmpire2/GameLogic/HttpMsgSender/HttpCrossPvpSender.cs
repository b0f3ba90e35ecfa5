/*
 * Builds ForwardBattle requests and sends each with App.HttpManager.SendMessage. They cover the
 * rank list, refresh, join, fight, layout, match table, replay, bets, and viewing another player's
 * layout. Some senders pass the caller's delegate through untouched; others unwrap the typed
 * response and hand on only its payload. Those call the caller's delegate only when
 * commonResponse.success is true and the delegate is non-null. Some replies also drive the game
 * directly: the fight sender's second delegate returns to the home state, a saved layout shows a
 * toast and goes home, a replay launches Battle3DState's report view, and a layout view fills and
 * opens HeroToBattleFrame.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using LittleEmpire2.Base.NetWork;
using LittleEmpire2.GameLogic.DataSystem;
using VALRORIO.Data;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.Network.Http;
using ProtoBuf;
using LittleEmpire2.GameLogic.UI;

namespace LittleEmpire2.GameLogic.HttpMsgSender
{
    class HttpCrossPvpSender
    {
        public HttpCrossPvpSender()
        {

        }

        /// <summary>
        /// Passes the caller's delegate unchanged, so the caller receives the request and response
        /// base messages as they are.
        /// </summary>
        public static void SendBattleRankRequset(Action<rpc.PBBaseMessage, rpc.PBBaseMessage> callback)
        {
            var arenaBattleRankMessage = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBForwardBattleRankMessage>();

            var baseMessage = new rpc.PBBaseMessage();
            baseMessage.action = rpc.PBBaseMessage.Action.ForwardBattleRank;
            baseMessage.forwardBattleRank = arenaBattleRankMessage;
            
            App.HttpManager.SendMessage(baseMessage, callback);
        }

        public static void SendBattleRefreshRequset(Action<rpc.PBBaseMessage, rpc.PBBaseMessage> callback)
        {
            var arenaRefreshMessage = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBForwardBattleRefreshMessage>();

            var baseMessage = new rpc.PBBaseMessage();
            baseMessage.action = rpc.PBBaseMessage.Action.ForwardBattleRefresh;
            baseMessage.forwardBattleRefresh = arenaRefreshMessage;

            App.HttpManager.SendMessage(baseMessage, callback);
        }

        public static void SendBattleFightRequset(view.PBViewLayout Layout, long OppId, Action<rpc.PBBaseMessage, rpc.PBBaseMessage> callback)
        {
            var battleFightMessage = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBForwardBattleFightMessage>();
            battleFightMessage.request.oppId = OppId;
            battleFightMessage.request.layout = Layout;

            var baseMessage = new rpc.PBBaseMessage();
            baseMessage.action = rpc.PBBaseMessage.Action.ForwardBattleFight;
            baseMessage.forwardBattleFight = battleFightMessage;

            // The caller's delegate is wrapped in HttpHandleErrorCallback together with a second
            // delegate. That second delegate first copies forwardBattle from the response's city
            // view into the local user when both exist, so local state follows the server. It then
            // clears the frame restore stack, shows a localized error and, once the dialog closes,
            // switches to the home state.
            App.HttpManager.SendMessage(baseMessage, new HttpHandleErrorCallback(callback, (req, res) =>
            {
                rpc.PBForwardBattleFightMessage response = res.forwardBattleFight;
                view.PBViewUser vUser = App.Game.DataSysMgr.DataSysUser.ViewUser;
                view.PBViewUser cUser = response.commonResponse.city;
                if (cUser != null && cUser.forwardBattle != null)
                {
                    vUser.forwardBattle = cUser.forwardBattle;
                }

                // Clearing the restore stack here means the later switch to home starts without
                // the frames saved before the fight.
                App.Game.GUIFrameMgr.ClearFrameNeedRestoreStack();
                // The error text key is "error_" followed by the code, so error 12 looks up
                // "error_12"; the dialog title is the fixed "text_173" string.
                string errorMsg = MultilanguageMgr.GetMutiText(string.Concat("error_",response.commonResponse.error));
                string title = MultilanguageMgr.GetMutiText("text_173");
                UICommon.ShowNetError(errorMsg, title, ((bool confirm) =>
                {
                    // The confirm flag is ignored, so closing the dialog either way goes home.
                    App.Game.GameStateMgr.SwitchTo( GameStateID.ST_HOME, new HomeStateParam());
                }));
            }));
        }

        public static void SendJoinInBattleRequset(Action<rpc.PBBaseMessage, rpc.PBBaseMessage> callback)
        {
            var joinInBattleMessage = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBForwardBattleJoinMessage>();

            var baseMessage = new rpc.PBBaseMessage();
            baseMessage.action = rpc.PBBaseMessage.Action.ForwardBattleJoin;
            baseMessage.forwardBattleJoin = joinInBattleMessage;

            App.HttpManager.SendMessage(baseMessage, callback);
        }

        /// <summary>
        /// Only the response payload reaches the caller, and only when the server reports success
        /// and a delegate was supplied; a failure produces no call at all.
        /// </summary>
        public static void SendPBForwardBattleVSTableMessage(Action<rpc.PBForwardBattleVSTableMessage.PBResponse> callback)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBForwardBattleVSTableMessage>();

            var baseMessage = new rpc.PBBaseMessage();
            baseMessage.action = rpc.PBBaseMessage.Action.ForwardBattleVSTable;
            baseMessage.forwardBattleVSTable = message;

            App.HttpManager.SendMessage(baseMessage, (req, res) =>
            {
                rpc.PBForwardBattleVSTableMessage table = res.forwardBattleVSTable;
                if (table.commonResponse.success && callback != null)
                {
                    callback(table.response);
                }
            });
        }

        public static void SendMoreBattleDetailRequset(Action<rpc.PBBaseMessage, rpc.PBBaseMessage> callback)
        {
        }

        /// <summary>
        /// players must hold both combatants of the match; after sorting, index 0 is shown on the
        /// left and index 1 on the right.
        /// </summary>
        public static void SendPBForwardBattleVSReplayMessage(long vsId, List<view.PBViewForwardBattleVSTable> players)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBForwardBattleVSReplayMessage>();
            message.request.vsId = vsId;

            var baseMessage = new rpc.PBBaseMessage();
            baseMessage.action = rpc.PBBaseMessage.Action.ForwardBattleVSReplay;
            baseMessage.forwardBattleVSReplay = message;

            App.HttpManager.SendMessage(baseMessage, (req, res) =>
            {
                rpc.PBForwardBattleVSReplayMessage msg = res.forwardBattleVSReplay;
                if (msg.commonResponse.success)
                {
                    BattleResultFrame.Summary = msg.response.summary;

                    // The comparer returns -1 whenever a is the left user and 1 otherwise. For a
                    // two-entry list this puts the entry whose userId equals leftUserId first; for
                    // example, [B, A] with A on the left becomes [A, B].
                    players.Sort((a, b) => a.userId == msg.response.leftUserId ? -1: 1);
                    // The current frames are pushed for restoring before Battle3DState takes over
                    // to play the replay.
                    App.Game.GUIFrameMgr.PushStoreFrame();
                    // Icon strings are parsed as integers before the icon lookup, and each side's
                    // sex comes from the response rather than from the player list.
                    var left = new BattleMainFrameWapper.IconData
                    {
                        Visible = true,
                        Name = players[0].name,
                        Icon = UI.Utils.UIUtils.GetUserIcon(int.Parse(players[0].icon)),
                        Server = players[0].server,
                        DestinyLevel = players[0].quality,
                        Sex = msg.response.leftSex,
                    };
                    var right = new BattleMainFrameWapper.IconData
                    {
                        Visible = true,
                        Name = players[1].name,
                        Icon = UI.Utils.UIUtils.GetUserIcon(int.Parse(players[1].icon)),
                        Server = players[1].server,
                        DestinyLevel = players[1].quality,
                        Sex = msg.response.rightSex,
                    };
                    Battle3DState.FlyToReport(msg.response.playback, left, right, false);
                }
            });
        }

        /// <summary>
        /// Asks for the viewer's current bet on match vsid; the unwrapped betInfo reaches the
        /// callback only on success.
        /// </summary>
        public static void SendPBForwardBattleBetInfoMessage(long vsid,Action<view.PBViewUserCurrentBetInfo> callback)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBForwardBattleBetInfoMessage>();
            message.request.vsId = vsid;

            var baseMessage = new rpc.PBBaseMessage();
            baseMessage.action = rpc.PBBaseMessage.Action.ForwardBattleBetInfo;
            baseMessage.forwardBattleBetInfo = message;

            App.HttpManager.SendMessage(baseMessage, (req, res) =>
            {
                rpc.PBForwardBattleBetInfoMessage msg = res.forwardBattleBetInfo;
                if (msg.commonResponse.success && callback != null)
                {
                    callback(msg.response.betInfo);
                }
            });
        }

        /// <summary>
        /// whoWin carries the id of the user being backed and gold carries the staked amount; on
        /// success, the updated bet info goes to the callback.
        /// </summary>
        public static void SendPBForwardBattleBetMessage(long userid, long vsid, int betnum, Action<view.PBViewUserCurrentBetInfo> callback)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBForwardBattleBetMessage>();
            message.request.vsId = vsid;
            message.request.whoWin = userid;
            message.request.gold = betnum;

            var baseMessage = new rpc.PBBaseMessage();
            baseMessage.action = rpc.PBBaseMessage.Action.ForwardBattleBet;
            baseMessage.forwardBattleBet = message;

            App.HttpManager.SendMessage(baseMessage, (req, res) =>
            {
                rpc.PBForwardBattleBetMessage msg = res.forwardBattleBet;
                if (msg.commonResponse.success && callback != null)
                {
                    callback(msg.response.betInfo);
                }
            });
        }

        /// <summary>
        /// Each outcome delegate is wrapped so that a null success or error callback is skipped
        /// instead of invoked.
        /// </summary>
        public static void SendPBForwardBattleHallMessage(Action<rpc.PBBaseMessage, rpc.PBBaseMessage> successCallback, Action<rpc.PBBaseMessage, rpc.PBBaseMessage> errorCallback)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBForwardBattleHallMessage>();

            var baseMessage = new rpc.PBBaseMessage();
            baseMessage.action = rpc.PBBaseMessage.Action.ForwardBattleHall;
            baseMessage.forwardBattleHall = message;

            App.HttpManager.SendMessage(baseMessage, new HttpCallback((req, resp) =>
            {
                if (successCallback != null)
                {
                    successCallback(req, resp);
                }
            }, (req, resp) =>
            {
                if (errorCallback != null)
                {
                    errorCallback(req, resp);
                }
            }));
        }
        public static void SendPBForwardBattleLayoutMessage(view.PBViewLayout layout)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBForwardBattleLayoutMessage>();
            message.request.layout = layout;

            var baseMessage = new rpc.PBBaseMessage();
            baseMessage.action = rpc.PBBaseMessage.Action.ForwardBattleLayout;
            baseMessage.forwardBattleLayout = message;

            // On success a toast confirms the save and the game returns to home; on failure this
            // sender shows nothing itself.
            App.HttpManager.SendMessage(baseMessage, (req, res) =>
            {
                 rpc.PBForwardBattleLayoutMessage msg = res.forwardBattleLayout;
                if(msg.commonResponse.success)
                {
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2463"), 0f);
                    App.Game.GameStateMgr.SwitchTo(GameStateID.ST_HOME,new HomeStateParam());
                }
            });
        }

        /// <summary>
        /// The callback receives the user's full list of bets, only on success and only when a
        /// delegate was given.
        /// </summary>
        public static void SendPBForwardBattleGetUserAllBetMessage(Action<List<view.PBViewForwardBattleBetInfo>> callback)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBForwardBattleGetUserAllBetMessage>();

            var baseMessage = new rpc.PBBaseMessage();
            baseMessage.action = rpc.PBBaseMessage.Action.ForwardBattleGetUserAllBet;
            baseMessage.forwardBattleGetUserAllBet = message;

            App.HttpManager.SendMessage(baseMessage, (req, res) =>
            {
                rpc.PBForwardBattleGetUserAllBetMessage msg = res.forwardBattleGetUserAllBet;
                if (msg.commonResponse.success && callback != null)
                {
                    callback(msg.response.bets);
                }
            });
        }

		public static void SendPBForwardBattleVisitArmyLayout(long UserId)
		{
			var message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBForwardBattleViewLayoutMessage>();
			message.request.userId = UserId;

			var baseMessage = new rpc.PBBaseMessage();
			baseMessage.action = rpc.PBBaseMessage.Action.ForwardBattleViewLayout;
			baseMessage.forwardBattleViewLayout = message;

			// HeroToBattleFrame's instance is loaded with the other player's army, sex, destiny
			// level, name and power list before the frame is activated, so the frame opens on that
			// data. ViewOthersHeros marks the frame as showing someone else's heroes.
			App.HttpManager.SendMessage(baseMessage, (req, res) =>
			{
				if (res.forwardBattleViewLayout.commonResponse.success)
				{
                    HeroToBattleFrame.Instance.InitOtherDatasWithArmyData(res.forwardBattleViewLayout.response.armyData.armyData, res.forwardBattleViewLayout.response.armyData.version, res.forwardBattleViewLayout.response.armyData.sex);
                    HeroToBattleFrame.Instance.PlayerSex = res.forwardBattleViewLayout.response.armyData.sex;
                    HeroToBattleFrame.Instance.PlayerDestiny = res.forwardBattleViewLayout.response.armyData.destinyLevel;
					HeroToBattleFrame.Instance.ViewOthersHeros = true;
					HeroToBattleFrame.Instance.CrossPvpOtherAvatarName = res.forwardBattleViewLayout.response.armyData.name;
					// PowerList is cleared before refilling so that entries from an earlier view
					// do not stay in front of the new player's values.
					HeroToBattleFrame.Instance.PowerList.Clear();
					HeroToBattleFrame.Instance.PowerList.AddRange(res.forwardBattleViewLayout.response.armyData.powerList);
					App.Game.GUIFrameMgr.Active(GUIFrameID.HeroToBattleFrame);
				}
			});
		}
    }
}
