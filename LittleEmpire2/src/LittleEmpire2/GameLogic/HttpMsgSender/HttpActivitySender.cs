/*
 * Builds and sends HTTP requests for activity features: charge-invite rewards and invite codes,
 * task and activity rewards, activity rank and refresh, share reports, phone-code checks and a
 * wish shop. Each static method gets a typed message from
 * HttpMessageBuilder.Instance.BuildCommonMessage and fills its request fields. It then wraps the
 * message in a PBBaseMessage, setting the action code and the matching payload field, and hands it
 * to App.HttpManager.SendMessage. Results go either straight to a caller's callback or through an
 * HttpCallback whose handlers update the UI, such as hiding a button, showing a dialog or toast,
 * or refreshing an open frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using rpc;
using config;
using view;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Network.Http;
using UnityEngine;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI;

namespace LittleEmpire2.GameLogic.HttpMsgSender
{
    public class HttpActivitySender
    {
        static System.Action<rpc.PBBaseMessage, rpc.PBBaseMessage> mFailedCallback;
        static System.Action<rpc.PBBaseMessage, rpc.PBBaseMessage> mSuccessCallback;
        static System.Action<rpc.PBBaseMessage, rpc.PBBaseMessage> mUseActivationCodeSuccessCallback;
        static System.Action<rpc.PBBaseMessage, rpc.PBBaseMessage> mUseActivationCodeFailCallback;

        /// <summary>
        /// Sends a charge-invite reward claim for the given subType. On success it hides the button
        /// and shows a dialog.
        /// </summary>
        public static void SendCompletePhoneChargeActivityMessage(int subType, GameObject button)
        {
            PBChargeGetRewardMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBChargeGetRewardMessage>();

            // The activity id comes from the user's charge-invite activity in the user data
            // system, so that activity must be present.
            DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            view.PBViewUserActivity act = dataSysUser.GetActivity((int)rpc.PBActivityType.ACTIVITY_TYPE_CHARGE_INVITE);
            msg.request.activityId = act.activityId;

            msg.request.subType = subType;
            // The cached channel token is a comma-separated list of pieces, each with a quoted
            // name and a quoted value. Empty pieces, such as one after a trailing comma, are
            // skipped.
            string[] channelTockenList = ChannelLoginController.Instance.cachedChannelToken.Split(',');
            foreach (string _ss in channelTockenList) // "name":"a" "value":"b"
            {
                if (string.IsNullOrEmpty(_ss))
                    continue;
                // The name and value are cut out by stepping past double quotes. For the piece
                // "utk":"abc", this line leaves utk":"abc", and the name becomes utk. The next two
                // steps leave :"abc" and then abc", and the value becomes abc. A non-empty piece
                // without both quoted parts makes Substring throw.
                string _token = _ss.Substring(_ss.IndexOf('"') + 1);
                string _tokenName = _token.Substring(0, _token.IndexOf('"'));
                _token = _token.Substring(_token.IndexOf('"') + 1);
                _token = _token.Substring(_token.IndexOf('"') + 1);
                string _tokenValue = _token.Substring(0, _token.IndexOf('"'));
                // The name is matched by Contains, not equality, and "utk" is tested first, so a
                // name containing both strings fills only the token. A later matching piece
                // overwrites an earlier one.
                if (_tokenName.Contains("utk"))
                {
                    msg.request.elnolinToken = _tokenValue;
                }
                else if (_tokenName.Contains("cid"))
                {
                    msg.request.elnolinChannelId = _tokenValue;
                }
            }
            // The action code and the filled payload field have to agree for the request to carry
            // this message.
            PBBaseMessage req = new PBBaseMessage();
            req.action = PBBaseMessage.Action.CHARGE_GET_REWARD;
            req.chargeGetReward = msg;
			// The first handler hides the button and shows the text_1487 dialog with an empty
			// confirm handler. The second handler is empty, so it does nothing on the UI.
			App.HttpManager.SendMessage(req,
			                            new HttpCallback((PBBaseMessage reqobj, PBBaseMessage response) =>
			    {
					button.SetActive(false);
					UICommon.ShowCommonDlg(MultilanguageMgr.GetMutiText("text_1487"), (confirm) =>
							{ 
							});
			    }, (PBBaseMessage reqobj, PBBaseMessage response) => {
				}));
            
        }

		/// <summary>
		/// Requests the player's own invite code and passes a localized text containing it to
		/// ChannelDockingManager.LaunchWeiXin. As above, the activity id is read from the user's
		/// charge-invite activity.
		/// </summary>
		public static void GetSelfActivationCode(int activityID)
		{
			PBChargeGetSelfInviteCodeMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBChargeGetSelfInviteCodeMessage>();
			
			DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
			view.PBViewUserActivity act = dataSysUser.GetActivity((int)rpc.PBActivityType.ACTIVITY_TYPE_CHARGE_INVITE);
			msg.request.activityId = act.activityId;

			PBBaseMessage req = new PBBaseMessage();
			req.action = PBBaseMessage.Action.CHARGE_GET_SELF_INVITE_CODE;
			req.chargeGetSelfInviteCode = msg;
			// Only one handler is given to HttpCallback here, so this method adds no handling of
			// its own for an unsuccessful call.
			App.HttpManager.SendMessage(req,
			                            new HttpCallback((PBBaseMessage reqobj, PBBaseMessage response) =>
				{
					PBChargeGetSelfInviteCodeMessage _msg = response.chargeGetSelfInviteCode;
					// The text_1502 template is formatted with the returned code as argument 0.
					ChannelDockingManager.Instance.LaunchWeiXin( string.Format(MultilanguageMgr.GetMutiText("text_1502"),_msg.response.inviteCode));
				}));
		}

		/// <summary>
		/// Submits another player's invite code for the charge-invite activity. On success it
		/// closes the ACCURATE_MARKETING_2_FRAME frame, shows a toast and refreshes the activity
		/// frame.
		/// </summary>
		public static void UseActivationCode(string code)
		{
			PBChargeSetInviteCodeMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBChargeSetInviteCodeMessage>();
			
			DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
			view.PBViewUserActivity act = dataSysUser.GetActivity((int)rpc.PBActivityType.ACTIVITY_TYPE_CHARGE_INVITE);
			msg.request.activityId = act.activityId;

			msg.request.inviteCode = code;
			PBBaseMessage req = new PBBaseMessage();
			req.action = PBBaseMessage.Action.CHARGE_SET_INVITE_CODE;
			req.chargeSetInviteCode = msg;
			App.HttpManager.SendMessage(req,
			                            new HttpCallback((PBBaseMessage reqobj, PBBaseMessage response) =>
				{
					App.Game.GUIFrameMgr.DeActive((int)(FrameList.ACCURATE_MARKETING_2_FRAME));
					UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1524"));
					// ActivityFrame.Instance is refreshed only while that frame is active, so a
					// closed frame is not rebuilt.
					if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.ActivityFrame))
					{
						ActivityFrame.Instance.Refresh();
					}
				}));
		}

        /// <summary>
        /// Claims a server-party task reward. The reward popup is built from the local task
        /// configuration, not from the response.
        /// </summary>
        public static void GetServerPartyTaskReward(int taskGid)
        {
            PBGetNewerTaskRewardMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBGetNewerTaskRewardMessage>();
            msg.request.taskGid = taskGid;
            PBBaseMessage request = new PBBaseMessage();
            request.action = PBBaseMessage.Action.RPC_GET_NEWER_TASK_REWARD;
            request.getNewerTaskReward = msg;
            App.HttpManager.SendMessage(request,
                new HttpCallback((PBBaseMessage reqObj, PBBaseMessage response) =>
                {
                    // Every UI step, the reward popup included, happens only if ServerPartyFrame
                    // is still open when the response arrives.
                    if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.ServerPartyFrame))
                    {
                        // Asks the frame to run its "RefreshUI" function with no arguments before
                        // the popup is prepared.
                        ServerPartyFrame.Instance.CallWapperFunction("RefreshUI", null);
                        PBNewerTaskConf taskConf = App.Game.ConfigureMgr.GetServerPartyTaskConf(taskGid);
                        if (null != taskConf)
                        {
                            List<PBViewReward> RewardBoxs = new List<PBViewReward>();
                            // Each configured reward becomes a view reward with type, count and
                            // level copied over. A task configured with two rewards gives a
                            // two-element list.
                            foreach (PBConfReward reward in taskConf.rewards)
                            {
                                PBViewReward r = new PBViewReward();
                                r.type = reward.type;
                                r.count = reward.count;
                                r.level = reward.level;
                                RewardBoxs.Add(r);
                            }
                            // With no configured rewards, no popup opens.
                            if (RewardBoxs.Count > 0)
                            {
                                // Rewards are assigned before Active, so the frame already has
                                // them when it is activated.
                                ReceiveRewardFrame frame = (ReceiveRewardFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ReceiveRewardFrame);
                                frame.Rewards = RewardBoxs;
                                App.Game.GUIFrameMgr.Active((int)GUIFrameID.ReceiveRewardFrame);
                            }
                        }
                    }
                }));
        }

        /// <summary>
        /// The rule id travels in the generic valueInt field of the request. Either callback may be
        /// null; a null one is skipped instead of invoked.
        /// </summary>
        public static void SendGetActivityReward(int activityID, int ruleId,  Action<rpc.PBBaseMessage, rpc.PBBaseMessage> successCallback, Action<rpc.PBBaseMessage, rpc.PBBaseMessage> errorCallback)
        {
            PBGetActivityRewardMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBGetActivityRewardMessage>();
            msg.request.activityId = activityID;
            msg.request.valueInt = ruleId;
            PBBaseMessage request = new PBBaseMessage();
            request.action = PBBaseMessage.Action.RPC_GET_ACTIVITY_REWARD;
            request.getActivityReward = msg;
            // The success handler goes in the first slot of HttpCallback and the error handler in
            // the second, the same order the other methods use.
            App.HttpManager.SendMessage(request, 
                new HttpCallback((PBBaseMessage reqObj, PBBaseMessage response) =>
                {
                    if (null != successCallback)
                    {
                        successCallback(reqObj, response);
                    }
                },
                (PBBaseMessage reqObj, PBBaseMessage response) =>
                {
                    if (null != errorCallback)
                    {
                        errorCallback(reqObj, response);
                    }
                }));
        }

        /// <summary>
        /// Claims a guide-task reward by task id, with the same null-guarded success and error
        /// forwarding as SendGetActivityReward.
        /// </summary>
        public static void SendGetGuideTaskRewardMessage(int taskGid, Action<rpc.PBBaseMessage, rpc.PBBaseMessage> successCallback, Action<rpc.PBBaseMessage, rpc.PBBaseMessage> errorCallback)
        {
            PBGetGuideTaskRewardMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBGetGuideTaskRewardMessage>();
            msg.request.taskGid = taskGid;
            PBBaseMessage request = new PBBaseMessage();
            request.action = PBBaseMessage.Action.RPC_GET_GUIDE_TASK_REWARD;
            request.getGuideTaskReward = msg;
            App.HttpManager.SendMessage(request,
                new HttpCallback((PBBaseMessage reqObj, PBBaseMessage response) =>
                {
                    if (null != successCallback)
                    {
                        successCallback(reqObj, response);
                    }
                },
                (PBBaseMessage reqObj, PBBaseMessage response) =>
                {
                    if (null != errorCallback)
                    {
                        errorCallback(reqObj, response);
                    }
                }));
        }

        /// <summary>
        /// Requests the rank data of one activity and passes the callback straight to HttpManager,
        /// with no wrapping.
        /// </summary>
        public static void SendGetActivityRank(int activityID, Action<rpc.PBBaseMessage, rpc.PBBaseMessage> callback)
        {
            PBGetActivityRankMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBGetActivityRankMessage>();
            msg.request.activityId = activityID;
            PBBaseMessage request = new PBBaseMessage();
            request.action = PBBaseMessage.Action.RPC_GET_ACTIVITY_RANK;
            request.getActivityRank = msg;
            App.HttpManager.SendMessage(request, callback);
        }

        /// <summary>
        /// Refreshes one activity. The caller's callback takes the first HttpCallback slot, where
        /// the other methods put their success handler.
        /// </summary>
        public static void SendRefreshActivityRequest(int activityID, Action<rpc.PBBaseMessage, rpc.PBBaseMessage> callback)
        {
            PBRefreshActivityMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<PBRefreshActivityMessage>();
            msg.request.activityId = activityID;
            PBBaseMessage request = new PBBaseMessage();
            request.action = PBBaseMessage.Action.RPC_REFRESH_ACTIVITY;
            request.refreshActivity = msg;
            // The second slot, where the other methods put their error handler, refreshes
            // ActivityFrame if it is open.
            App.HttpManager.SendMessage(request, new HttpCallback(callback, (PBBaseMessage reqObj, PBBaseMessage response) =>
            {
                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.ActivityFrame))
                {
                    ActivityFrame.Instance.Refresh();
                }
            }));
        }

        /// <summary>
        /// Sends the same refresh request as SendRefreshActivityRequest, but passes the callback
        /// straight through and never touches ActivityFrame.
        /// </summary>
        public static void SendRefreshActivityRequestEx(int activityID, Action<rpc.PBBaseMessage, rpc.PBBaseMessage> callback)
        {
            PBRefreshActivityMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<PBRefreshActivityMessage>();
            msg.request.activityId = activityID;
            PBBaseMessage request = new PBBaseMessage();
            request.action = PBBaseMessage.Action.RPC_REFRESH_ACTIVITY;
            request.refreshActivity = msg;
            App.HttpManager.SendMessage(request, callback);
        }

        /// <summary>
        /// Reports a share for an activity rule, identified by both activity id and rule id.
        /// </summary>
        public static void SendPBWechatShareMessage(int activityid, int ruleid, Action<rpc.PBBaseMessage, rpc.PBBaseMessage> callback)
        {
            PBWechatShareMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<PBWechatShareMessage>();
            msg.request.activityId = activityid;
            msg.request.ruleId = ruleid;
            PBBaseMessage request = new PBBaseMessage();
            request.action = PBBaseMessage.Action.RPC_WECHAT_SHARE;
            request.wechatShare = msg;
            App.HttpManager.SendMessage(request, callback);
        }

        /// <summary>
        /// Sends a phone verification code. Both callbacks are optional and are forwarded only when
        /// not null.
        /// </summary>
        public static void SendVerifyUserPhoneCodeMessage(string code, Action<rpc.PBBaseMessage, rpc.PBBaseMessage> successCallback, Action<rpc.PBBaseMessage, rpc.PBBaseMessage> errorCallback)
        {
            PBVerifyUserPhoneCodeMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<PBVerifyUserPhoneCodeMessage>();
            msg.request.phoneCode = code;
            PBBaseMessage request = new PBBaseMessage();
            request.action = PBBaseMessage.Action.RPC_VERIFY_USER_PHONE_CODE;
            request.verifyUserPhoneCode = msg;
            App.HttpManager.SendMessage(request, new HttpCallback(
                (PBBaseMessage reqObj, PBBaseMessage response) =>
                {
                    if (null != successCallback)
                    {
                        successCallback(reqObj, response);
                    }
                },
                (PBBaseMessage reqObj, PBBaseMessage response) =>
                {
                    if (null != errorCallback)
                    {
                        errorCallback(reqObj, response);
                    }
                }));
        }

        /// <summary>
        /// The useMojo flag tells the server whether this wish shop refresh should use mojo.
        /// </summary>
        public static void SendWishShopRefreshMessage(bool UseMojo, Action<rpc.PBBaseMessage, rpc.PBBaseMessage> callback)
        {
            PBWishShopRefreshMessage msg=HttpMessageBuilder.Instance.BuildCommonMessage<PBWishShopRefreshMessage>();
            msg.request.useMojo = UseMojo;
            PBBaseMessage request = new PBBaseMessage();
            request.action=PBBaseMessage.Action.RPC_WISH_SHOP_REFRESH;
            request.wishShopRefresh = msg;
            App.HttpManager.SendMessage(request, callback);
        }

        /// <summary>
        /// Selects a wish shop item by sending a list of two ints.
        /// </summary>
        public static void SendWishShopSelectItemMessage(WishShopItemInfo Wi, Action<rpc.PBBaseMessage, rpc.PBBaseMessage> callback)
        {
            PBWishShopSelectItemMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<PBWishShopSelectItemMessage>();
            // The list order is the contract: element 0 is the item Gid and element 1 is its
            // Count. Gid 7 with Count 3 sends [7, 3].
            List<int> items=new List<int>();
            items.Add(Wi.Gid);
            items.Add(Wi.Count);
            msg.request.item.AddRange(items);
            PBBaseMessage request = new PBBaseMessage();
            request.action = PBBaseMessage.Action.RPC_WISH_SHOP_SELECT;
            request.wishShopSelectItem = msg;
            App.HttpManager.SendMessage(request, callback);
        }

        /// <summary>
        /// Buys a wish shop entry by sending a one-element list that holds only its ShopGid. Gid
        /// and Count are not sent.
        /// </summary>
        public static void SendWishShopBuyItemMessage(WishShopItemInfo Wi, Action<rpc.PBBaseMessage, rpc.PBBaseMessage> callback)
        {
            PBWishShopBuyItemMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<PBWishShopBuyItemMessage>();
            List<int> items = new List<int>();
            items.Add(Wi.ShopGid);
            msg.request.item.AddRange(items);
            PBBaseMessage request = new PBBaseMessage();
            request.action = PBBaseMessage.Action.RPC_WISH_SHOP_BUY;
            request.wishShopBuyItem = msg;
            App.HttpManager.SendMessage(request, callback);
        }

        /// <summary>
        /// Claims the wish shop reward. No request fields are set beyond what BuildCommonMessage
        /// provides.
        /// </summary>
        public static void SendWishShopGetRewardMessage(Action<rpc.PBBaseMessage, rpc.PBBaseMessage> callback)
        {
            PBWishShopGetRewardMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<PBWishShopGetRewardMessage>();
            PBBaseMessage request = new PBBaseMessage();
            request.action = PBBaseMessage.Action.RPC_WISH_SHOP_GETREWARD;
            request.wishShopGetReward = msg;
            App.HttpManager.SendMessage(request, callback);
        }
    }
}
