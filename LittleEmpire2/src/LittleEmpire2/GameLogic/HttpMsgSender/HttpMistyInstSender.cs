/*
 * Sends every request for the misty instance mode: prepare, lock, fight, rewards, rank, reset,
 * invite and invite refresh. Each method builds its message with BuildCommonMessage, sets its
 * action on a PBBaseMessage and calls App.HttpManager.SendMessage with the true flag. The response
 * delegates check commonResponse.success before acting. Depending on the method, they then
 * configure BattleMistyInstState and enter battle, fill BattleResultFrame and the Battle3DState
 * flags, or open the reward frame. Where a caller callback is given, it runs only on success.
 */
namespace LittleEmpire2.GameLogic.HttpMsgSender
{
    using VALRORIO.Data;
    using LittleEmpire2.GameLogic.DataSystem;
    using LittleEmpire2.GameLogic.GameState;
    using LittleEmpire2.GameLogic.Network.Http;
    using LittleEmpire2.GameLogic.UI;
    using LittleEmpire2.GameLogic.UI.LogicFrame;
    using rpc;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using view;

    public class HttpMistyInstSender
    {
        /// <summary>
        /// Both parameters default to 0. On success, the constraints and invite ID are stored on
        /// the registered misty battle state if there is one (the "as" cast yields null otherwise).
        /// The store frame is then pushed and the battle is entered with the returned playbacks.
        /// </summary>
        public static void SendPBMistyPrepareMessage(int stage = 0, long inviteid = 0L)
        {
            PBMistyPrepareMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBMistyPrepareMessage>();
            message.request.stage = stage;
            message.request.inviteRecordId = inviteid;
            PBBaseMessage pBBase = new PBBaseMessage();
            pBBase.action = PBBaseMessage.Action.PB_MISTY_PREPARE;
            pBBase.mistyPrepare = message;
            App.HttpManager.SendMessage(pBBase, delegate (PBBaseMessage req, PBBaseMessage res) {
                PBMistyPrepareMessage prepare = res.mistyPrepare;
                if (prepare.commonResponse.success)
                {
                    BattleMistyInstState state = BattleTypeStateMgr.Instance.Get(Battle3DState.EBattleType.eMistyInstance) as BattleMistyInstState;
                    if (state != null)
                    {
                        state.Constrains = prepare.response.constrainData;
                        state.InviteId = inviteid;
                    }
                    App.Game.GUIFrameMgr.PushStoreFrame();
                    Battle3DState.EnterBattle(Battle3DState.EBattleType.eMistyInstance, prepare.response.playbacks, true, false, true);
                }
            }, true);
        }

        public static void SendPBMistyInstancePassRewardInstanceMessage(int index)
        {
            PBMistyInstancePassRewardInstanceMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBMistyInstancePassRewardInstanceMessage>();
            message.request.selIndex = index;
            PBBaseMessage pBBase = new PBBaseMessage();
            pBBase.action = PBBaseMessage.Action.PB_MISTY_INSTANCE_PASSREWARD_INSTANCE;
            pBBase.mistyInstancePassRewardInstance = message;
            App.HttpManager.SendMessage(pBBase, delegate (PBBaseMessage req, PBBaseMessage res) {
                PBMistyInstancePassRewardInstanceMessage instance = res.mistyInstancePassRewardInstance;
                if (instance.commonResponse.success)
                {
                    // Frame 300 is closed first. RemoveAll then edits the response's own reward
                    // list in place, dropping every entry of type 98000018, and that same list
                    // object is handed to ReceiveRewardFrame. Frame 0x13c (316) is the one the
                    // get-reward request also opens.
                    App.Game.GUIFrameMgr.DeActive(300, false);
                    List<PBViewReward> rewards = instance.response.rewards;
                    rewards.RemoveAll(e => (e.type == 98000018));
                    ReceiveRewardFrame.Instance.Rewards = rewards;
                    App.Game.GUIFrameMgr.Active(0x13c);
                    MistyInstanceMainFrame.Instance.RefreshUI();
                }
            }, true);
        }

        public static void SendPBMistyInstanceLockMessage(Action callback, int stage = 0, long inviteId = 0L)
        {
            PBMistyInstanceLockMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBMistyInstanceLockMessage>();
            message.request.inviteRecordId = inviteId;
            message.request.stage = stage;
            PBBaseMessage pBBase = new PBBaseMessage();
            pBBase.action = PBBaseMessage.Action.PB_MISTY_INSTANCE_LOCK;
            pBBase.mistyInstanceLock = message;
            // The failure delegate is empty, so a failed lock does nothing visible and never calls
            // the callback.
            App.HttpManager.SendMessage(pBBase, new HttpCallback(delegate (PBBaseMessage req, PBBaseMessage res) {
                PBMistyInstanceLockMessage lk = res.mistyInstanceLock;
                if ((lk.commonResponse.success && (callback != null)))
                {
                    callback();
                }
            }, delegate (PBBaseMessage req, PBBaseMessage res) {
            }, true));
        }

        /// <summary>
        /// friend is sent as inviteId, and both it and stage default to 0.
        /// </summary>
        public static void SendPBMistyFightMessage(PlaybackData playback, int type, int stage = 0, long friend = 0L)
        {
            PBMistyFightMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBMistyFightMessage>();
            message.request.stage = stage;
            message.request.inviteId = friend;
            message.request.playback = playback;
            message.request.type = type;
            PBBaseMessage pBBase = new PBBaseMessage();
            pBBase.action = PBBaseMessage.Action.PB_MISTY_FIGHT;
            pBBase.mistyFight = message;
            // On success, summary and reward are stored before BattleResultMessageBack is set. The
            // failure path also sets BattleResultMessageBack, and adds BattleResultError. The flag
            // is therefore raised either way, and the error flag is what tells a failure apart.
            App.HttpManager.SendMessage(pBBase, new HttpCallback(delegate (PBBaseMessage req, PBBaseMessage res) {
                PBMistyFightMessage fight = res.mistyFight;
                if (fight.commonResponse.success)
                {
                    BattleResultFrame.Summary = fight.response.summary;
                    BattleResultFrame.SetReward(fight.response.reward);
                    Battle3DState.BattleResultMessageBack = true;
                }
            }, delegate (PBBaseMessage req, PBBaseMessage resp) {
                Battle3DState.BattleResultMessageBack = true;
                Battle3DState.BattleResultError = true;
            }, true));
        }

        public static void SendPBMistyGetRewardMessage(int index, Action callback)
        {
            PBMistyGetRewardMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBMistyGetRewardMessage>();
            message.request.rewardIndex = index;
            PBBaseMessage pBBase = new PBBaseMessage();
            pBBase.action = PBBaseMessage.Action.PB_MISTY_GET_REWARD;
            pBBase.mistyGetReward = message;
            // Rewards are assigned before frame 0x13c is activated so the frame opens with them,
            // and the callback runs after that.
            App.HttpManager.SendMessage(pBBase, delegate (PBBaseMessage req, PBBaseMessage res) {
                PBMistyGetRewardMessage reward = res.mistyGetReward;
                if (reward.commonResponse.success)
                {
                    ReceiveRewardFrame.Instance.Rewards = reward.response.rewards;
                    App.Game.GUIFrameMgr.Active(0x13c);
                    if (callback != null)
                    {
                        callback();
                    }
                }
            }, true);
        }

        /// <summary>
        /// The request body is left empty. On success, the caller receives the response object
        /// itself.
        /// </summary>
        public static void SendPBMistyRankMessage(Action<PBMistyRankMessage.PBResponse> callback)
        {
            PBMistyRankMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBMistyRankMessage>();
            PBBaseMessage pBBase = new PBBaseMessage();
            pBBase.action = PBBaseMessage.Action.PB_MISTY_RANK;
            pBBase.mistyRank = message;
            App.HttpManager.SendMessage(pBBase, delegate (PBBaseMessage req, PBBaseMessage res) {
                PBMistyRankMessage rank = res.mistyRank;
                if ((rank.commonResponse.success && (callback != null)))
                {
                    callback(rank.response);
                }
            }, true);
        }

        public static void SendPBMistyResetMessage(Action callback)
        {
            PBMistyResetMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBMistyResetMessage>();
            PBBaseMessage pBBase = new PBBaseMessage();
            pBBase.action = PBBaseMessage.Action.PB_MISTY_RESET;
            pBBase.mistyReset = message;
            App.HttpManager.SendMessage(pBBase, delegate (PBBaseMessage req, PBBaseMessage res) {
                PBMistyResetMessage reset = res.mistyReset;
                if ((reset.commonResponse.success && (callback != null)))
                {
                    callback();
                }
            }, true);
        }

        public static void SendPBMistyInviteMessage(long friend, Action callback)
        {
            PBMistyInviteMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBMistyInviteMessage>();
            // Only the one friend ID is added to the request's friend list.
            message.request.friend.Add(friend);
            PBBaseMessage pBBase = new PBBaseMessage();
            pBBase.action = PBBaseMessage.Action.PB_MISTY_INVITE;
            pBBase.mistyInvite = message;
            App.HttpManager.SendMessage(pBBase, delegate (PBBaseMessage req, PBBaseMessage res) {
                PBMistyInviteMessage message1 = res.mistyInvite;
                if ((message1.commonResponse.success && (callback != null)))
                {
                    callback();
                }
            }, true);
        }

        public static void SendPBMistyInviteRefreshMessage(Action<PBMistyInviteRefreshMessage.PBResponse> callback)
        {
            PBMistyInviteRefreshMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBMistyInviteRefreshMessage>();
            PBBaseMessage pBBase = new PBBaseMessage();
            pBBase.action = PBBaseMessage.Action.PB_MISTY_INVITE_REFRESH;
            pBBase.mistyInviteRefresh = message;
            // Like rank, the caller's callback receives the response object only when the request
            // succeeds.
            App.HttpManager.SendMessage(pBBase, delegate (PBBaseMessage req, PBBaseMessage res) {
                PBMistyInviteRefreshMessage refresh = res.mistyInviteRefresh;
                if ((refresh.commonResponse.success && (callback != null)))
                {
                    callback(refresh.response);
                }
            }, true);
        }
    }
}
