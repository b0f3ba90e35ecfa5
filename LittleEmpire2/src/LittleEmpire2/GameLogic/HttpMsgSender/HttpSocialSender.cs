/*
 * Builds and sends friend and profile requests: gift lists, nearby players, blacklist changes,
 * friend invites and their acceptance or rejection, stamina gifts, user search, friend capacity,
 * icon and signature. The senders build a typed message through HttpMessageBuilder and fill its
 * request. They wrap it in a PBBaseMessage with the matching action and payload and hand it to
 * App.HttpManager. Some read local data first: the all-friends gift methods use DATA_FRIENDS, and
 * the capacity and icon methods use DATA_USER. Those data systems must be loaded before these
 * calls. The signature change is the only sender that writes local state, and only inside its
 * response callback.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2.Base.NetWork;
using rpc;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.Network.Http;
namespace LittleEmpire2.GameLogic.HttpMsgSender
{
    class HttpSocialSender
    {
        #region 同盟

        #endregion

        #region 好友

        #region 获取好友赠送的体力



        public static void SendGetFriendGiftListRequset()
        {
            // No request fields are set; the action alone asks for the gift list.
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBGetFriendGiftMessage>();

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.GetFriendGift;
            msg.getFriendGift = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }
        #endregion

        #region 获取附近玩家列表



        public static void SendGetAroundPlayerListRequset()
        {
            // This requests the GetRandomUser action with no request fields, and the result fills
            // the nearby-player list.
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBGetRandomUserMessage>();

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.GetRandomUser;
            msg.getRandomUser = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }
        #endregion

        #region 加入黑名单



        public static void SendAddBlackListRequset(long UserId)
        {
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBFriendAddBlackMessage>();
            // The caller's UserId goes into the request's friendId field.
            log.request.friendId = UserId;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.FriendAddBlack;
            msg.friendAddBlack = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }
        #endregion

        #region 从黑名单移除



        public static void SendRemoveFromBlackListRequset(long UserId)
        {
            // Mirror of the add-to-blacklist request, using the FriendRemBlack action.
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBFriendRemBlackMessage>();
            log.request.friendId = UserId;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.FriendRemBlack;
            msg.friendRemBlack = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }
        #endregion

        #region 添加好友请求



        public static void SendAddFriendRequset(long FriendId)
        {
            // This form sends through Request without a callback; SendInviteFriendRequest below
            // builds the same message but hands the caller's callback to SendMessage.
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBInviteFriendMessage>();
            log.request.friendId = FriendId;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.InviteFriend;
            msg.inviteFriend = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }

        public static void SendInviteFriendRequest(long FriendId, Action<PBBaseMessage, PBBaseMessage> callback)
        {
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBInviteFriendMessage>();
            // The message is identical to SendAddFriendRequset; only the delivery route differs.
            log.request.friendId = FriendId;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.InviteFriend;
            msg.inviteFriend = log;

            App.HttpManager.SendMessage(msg, callback);
        }
        #endregion

        #region 删除好友



        public static void SendDeleteFriendRequset(long FriendId)
        {
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBDeleteFriendMessage>();
            // FriendId is placed in friendId, and no local friend list is changed here.
            log.request.friendId = FriendId;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.DeleteFriend;
            msg.deleteFriend = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }
        #endregion

        #region 访问好友基地



        public static void SendVisitUserRequset(long FriendId)
        {
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBVisitUserMessage>();
            // The friend's id goes into the request's userId field, not friendId.
            log.request.userId = FriendId;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.VisitUser;
            msg.visitUser = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }
        #endregion



        #region 好友接受邀请

        public static void SendAgreeInviteRequset(long Id)
        {
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBAgreeInviteMessage>();
            // Clear leaves the inviter list holding only Id, whatever BuildCommonMessage put
            // there.
            log.request.inviter.Clear();
            log.request.inviter.Add(Id);
            // isTargetInviter is true for this single accept and false in the bulk accept below.
            log.request.isTargetInviter = true;
            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.AgreeInvite;
            msg.agreeInvite = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }

        public static void SendAgreeAllInviteRequset(List<long> Id)
        {
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBAgreeInviteMessage>();
            log.request.inviter.Clear();
            // Every id in the caller's list is sent in the given order; an empty list sends an
            // empty inviter list.
            log.request.inviter.AddRange(Id);
            log.request.isTargetInviter = false;
            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.AgreeInvite;
            msg.agreeInvite = log;

            App.HttpManager.SendMessage(msg, null);
        }
        #endregion

        #region 赠送体力
        public static void SendAllFriendPowerRequset()
        {
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBFriendOptGiftMessage>();

            // friendsData comes from an `as` cast and is dereferenced right away, so the friends
            // data system must be loaded first.
            DataSysFriends friendsData = App.Game.DataSysMgr.GetDataSys((int)DataSysType.DATA_FRIENDS) as DataSysFriends;


            // Despite its name, this counts friends who have not yet received a gift. For example,
            // with 3 friends of whom 2 already have HasSendGift set, it ends at 1 and one id is
            // queued.
            int isAllHasSend = 0;
            foreach (FriendInfo socialPlayerInfo in friendsData.Friends.Values)
            {
                if (!socialPlayerInfo.HasSendGift)
                {
                    log.request.sendFriendId.Add(socialPlayerInfo.User.id);
                    isAllHasSend++;
                }
            }


            // With no friends the loop adds nothing, so this check could run before or after it.
            // It comes before the count check so an empty friend list gets its own toast instead
            // of the all-sent one.
            if (friendsData.Friends.Values.Count == 0)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1478"), 0.0f);
                return;
            }
            else if (isAllHasSend == 0)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1477"), 0.0f);
                return;
            }

            // The operation is set only after both early returns, on a request that holds at least
            // one friend id.
            log.request.operation = (int)PBFriendOptGiftMessage.FrientOptType.FRIEND_SENDGIFT;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.FriendOptGift;
            msg.friendOptGift = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }

        /// <summary>
        /// 单个赠送
        /// </summary>
        public static void SendFriendPowerRequset(long Id)
        {
            // Unlike the send-to-all path, this does not check HasSendGift locally; the single id
            // is sent as given.
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBFriendOptGiftMessage>();

            log.request.operation = (int)PBFriendOptGiftMessage.FrientOptType.FRIEND_SENDGIFT;
            log.request.sendFriendId.Add(Id);

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.FriendOptGift;
            msg.friendOptGift = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }

        /// <summary>
        /// 获取赠送
        /// </summary>
        public static void GetFriendPowerRequset(long Id, long GiftId)
        {
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBFriendOptGiftMessage>();

            // The friend id and one gift id go together in a GET_GIFT operation.
            log.request.friendId = Id;
            log.request.operation = (int)PBFriendOptGiftMessage.FrientOptType.GET_GIFT;
            log.request.giftId.Add(GiftId);

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.FriendOptGift;
            msg.friendOptGift = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }

        /// <summary>
        /// 获取赠送
        /// </summary>
        public static void GetAllFriendPowerRequset()
        {
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBFriendOptGiftMessage>();

            // friendId stays 0 for the claim-all operation; the gift ids listed below carry the
            // selection.
            log.request.friendId = 0;
            log.request.operation = (int)PBFriendOptGiftMessage.FrientOptType.GET_ALL_GIFT;
            DataSysFriends friendsData = App.Game.DataSysMgr.GetDataSys((int)DataSysType.DATA_FRIENDS) as DataSysFriends;

            // The gift ids come from local friend data when the request is built, so gifts that
            // have not reached the local data are not included.
            log.request.giftId.AddRange(friendsData.GetGiftIds());

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.FriendOptGift;
            msg.friendOptGift = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }
        #endregion

        #region 好友拒绝邀请



        public static void SendRejectInviteRequset(List<long> Ids)
        {
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBRejectInviteMessage>();
            // Every inviter id in the list is rejected in one request; unlike the accept path, no
            // Clear is done first.
            log.request.inviter.AddRange(Ids);
            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.RejectInvite;
            msg.rejectInvite = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }

        #endregion

        #region 加速好友建筑



        public static void SendHelpSpeedUpRequset(long UserId, long BuildingId)
        {
        }

        #endregion

        #region 同盟战



        #endregion

        #region 添加好友功能

        public static void SendFindUserRequset(string Name)
        {
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBFindUserMessage>();
            // The search name is sent exactly as given, with no trimming or empty check.
            log.request.name = Name;
            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.FindUser;
            msg.findUser = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }
        #endregion

        #region 扩充好友容量

        public static void SendExtendFriendRequset()
        {
            var UserData = App.Game.DataSysMgr.GetDataSys(DataSysType.DATA_USER) as DataSysUser;
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBEnlargeFriendMessage>();

            // The current local addFriend value is sent as is; nothing here increments or checks
            // it.
            log.request.addFriendNum = UserData.ViewUser.addFriend;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.EnlargeFriend;
            msg.enlargeFriend = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }

        #endregion

        #region 更新头像

        public static void SendChangeHeadIconRequset()
        {
            var UserData = App.Game.DataSysMgr.GetDataSys(DataSysType.DATA_USER) as DataSysUser;
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBChangeIconMessage>();

            // The icon is read from local user info, so the caller must store the new icon there
            // before calling, or the old one is sent.
            log.request.gid = UserData.ViewUser.userInfo.icon;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ChangeIcon;
            msg.changeIcon = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }

        #endregion

		#region 更新个性签名

		public static void SendChangeSignRequset(string newSign)
		{
			var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBChangeSignMessage>();

			log.request.sign = newSign;

			var msg = new PBBaseMessage();
			msg.action = PBBaseMessage.Action.ChangeSign;
			msg.changeSign = log;

            // The local signature is updated only inside the response callback, so it changes
            // after the server replies rather than when the request is sent.
            App.HttpManager.SendMessage(msg, (req, resp) => {
                App.Game.DataSysMgr.DataSysUser.ViewUser.userInfo.sign = newSign;
            });
		}

		#endregion
		#endregion
	}
}
