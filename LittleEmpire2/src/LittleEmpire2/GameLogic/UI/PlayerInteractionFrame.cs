/*
 * Runs the modal popup of actions on another player; the caller fills in the name, alliance,
 * relation type and id before activation. Active hands those fields to the wrapper. The delete and
 * invite buttons choose their server request from UserType, so one button serves friends, pending
 * invites, blacklist entries and nearby players. Mail reuses the compose frame with a mail item
 * built from this player.
 */
using UnityEngine;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.Base;
using System.Collections.Generic;
using rpc;
using config;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base.Util;

namespace LittleEmpire2.GameLogic.UI
{
    internal class PlayerInteractionFrame : GUIFrame
    {
		/// <summary>
		/// Player name. It is shown by the wrapper and becomes the Sender of the mail item built
		/// for composing.
		/// </summary>
		public string Text = string.Empty;
		public string Alliance = string.Empty;
		/// <summary>
		/// Relation type compared with FriendType values; the default -1 matches none of the cases
		/// below, so delete and invite only close the popup.
		/// </summary>
		public int UserType = -1;
		public long UserId = 0;

		public static PlayerInteractionFrame Instance = null;

		public PlayerInteractionFrame(int id)
            : base(id)
        {
 			Instance = this;
			isModal = true;
		}

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

			mgr.RegisterHandler(SysUtil.StringToHash("DeleteFriendMsg"), HandleDeleteFriendMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("InviteFriendMsg"), HandleInviteFriendMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("VisitFriendMsg"), HandleVisitFriendMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("SendMailMsg"), HandleSendMailMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("ClosePlayerInteractionMsg"), HandleClosePlayerInteractionMsg);

        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

			mgr.UnRegisterHandler(SysUtil.StringToHash("DeleteFriendMsg"), HandleDeleteFriendMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("InviteFriendMsg"), HandleInviteFriendMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("VisitFriendMsg"), HandleVisitFriendMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("SendMailMsg"), HandleSendMailMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("ClosePlayerInteractionMsg"), HandleClosePlayerInteractionMsg);

        }

		private void HandleSendMailMsg(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.Active((int)GUIFrameID.MailComposeFrame);
			MailComposeFrame mailComposeFrame = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.MailComposeFrame) as MailComposeFrame;
			mailComposeFrame.IsAllianceMail = false;
			// A new mail item holding just this player's id and name fills the compose frame's
			// origin mail, the same slot the mail view's reply fills from a received mail.
			mailComposeFrame.OriginMailItem = new Storage.Data.Mail.v0.MailItem();
			mailComposeFrame.OriginMailItem.SenderID = UserId;
			mailComposeFrame.OriginMailItem.Sender = Text;
		}

		private void HandleClosePlayerInteractionMsg(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.PlayerInteractionFrame);
		}

		private void HandleDeleteFriendMsg(GUIMsg msg)
		{
			// The popup closes before the request. FRIEND deletes the friendship, PRESEEK rejects
			// that user's invite as a one-element list, BLACK removes them from the blacklist, and
			// any other type sends nothing.
			App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.PlayerInteractionFrame);

			if(UserType == (int)FriendType.FRIEND)
			{
				HttpSocialSender.SendDeleteFriendRequset(UserId);
			}
			else if(UserType == (int)FriendType.PRESEEK)
			{
				List<long> userList = new List<long>(){UserId};
				HttpSocialSender.SendRejectInviteRequset(userList);
			}
			else if(UserType == (int)FriendType.BLACK)
			{
				HttpSocialSender.SendRemoveFromBlackListRequset(UserId);
			}
		}

		private void HandleInviteFriendMsg(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.PlayerInteractionFrame);
			if(UserType == (int)FriendType.NEARBY || UserType == (int)FriendType.RECENTLY_CONTACT) 
			{
				DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
				
				// Inviting yourself only shows a toast and sends nothing.
				if(UserId == user.ViewUser.userInfo.id)
				{
					UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1108"), 0f); //don't add yourself
					return;
				}
				
				DataSysFriends df = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_FRIENDS) as DataSysFriends;
				// The limit is a strict greater-than: with 50 friends the invite is still sent,
				// and with 51 the toast shows instead.
				if(df.Friends.Count > 50)
				{
					UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1020"), 0f);
					return;
				}		
				// The success toast and the refresh of the find-friend frame, done only if it is
				// active, wait for the response.
				HttpSocialSender.SendInviteFriendRequest(UserId, (reqMsg, reqRsp)=>
				{
					if(reqRsp.inviteFriend.commonResponse.success)
					{
						UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1646"), 0f);
						if(App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.FindFriendFrame))
						{
							FindFriendFrame.Instance.Refresh();
						}	
					}
				});
				// The player is dropped from the friends data's player collection right after the
				// request is sent, without waiting for its result.
				df.Players.Remove(UserId);
			}
			else if(UserType == (int)FriendType.INVITE)
			{
				HttpSocialSender.SendAgreeInviteRequset(UserId);
			}			
			else if(UserType == (int)FriendType.NEARBY_ALLIANCE)
			{		
				HttpAllianceSender.SendPBAllianceAllowRequestMessage(UserId);
			}
		}
		
		private void HandleVisitFriendMsg(GUIMsg msg)
		{
			DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
			
			// The self check runs before the popup closes, so the popup stays open when you try to
			// visit yourself.
			if(UserId == user.ViewUser.userInfo.id)
			{
				UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1108"), 0f);
				return;
			}
			App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.PlayerInteractionFrame);
			DataSysFriends df = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_FRIENDS) as DataSysFriends;
			// The visit type is stored in the friends data system before the visit request, so it
			// is already set when the visited player's data arrives.
			df.VisitType = UserType;
			HttpSocialSender.SendVisitUserRequset(UserId);
		}

		public override void Active()
		{
			base.Active();
			CallWapperFunction("InitPlayerInteractionFrame",UserType);
			CallWapperFunction("SetPlayerInteractionName",Text);
			CallWapperFunction("SetPlayInteractionAlliance",Alliance);
		}

        private void HandleOk(GUIMsg msg) 
        {
		}
	}
}
