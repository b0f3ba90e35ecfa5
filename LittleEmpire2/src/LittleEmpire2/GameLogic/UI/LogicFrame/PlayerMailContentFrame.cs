/*
 * Shows one received mail in a modal frame and turns its button messages into mail and social
 * actions. A caller sets Item before activation, and Active passes it to the wrapper's SetData.
 * Delete runs through the shared confirmation dialog: OnConfirmRemoval sends the delete request
 * and closes this frame when the server answers. Favoriting skips the dialog. Reply hands the mail
 * to the compose frame, and the social button opens the sender's profile; neither acts on alliance
 * mail.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.Controller;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.Storage.Data.Mail.v0;
using LittleEmpire2.GameLogic.Storage;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base;
using rpc;
using LittleEmpire2.GameLogic.DataSystem;
using config;
using LittleEmpire2.Base.Util;

namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    public class PlayerMailContentFrame : GUIFrame
    {
        /// <summary>
        /// Mail shown by this frame; every button handler reads it, so it must be set before any
        /// button message arrives.
        /// </summary>
        public MailItem Item;

		public PlayerMailContentFrame(int id)
            : base(id)
        {
			isModal = true;
		}

        /// <summary>
        /// Handler keys are hashes of the message names, so these strings must match the names the
        /// wrapper sends and the ones UnRegisterHandlers removes.
        /// </summary>
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

			mgr.RegisterHandler(SysUtil.StringToHash("OnMailContentUICloseBtn"), OnUICloseBtn);
            mgr.RegisterHandler(SysUtil.StringToHash("OnUIRemoveBtn"), OnUIRemoveBtn);
            mgr.RegisterHandler(SysUtil.StringToHash("OnUIFavoriteBtn"), OnUIFavoriteBtn);
            mgr.RegisterHandler(SysUtil.StringToHash("OnUIReplyBtn"), OnUIReplyBtn);
            mgr.RegisterHandler(SysUtil.StringToHash("OnUIBlockBtn"), OnUIBlockBtn);
            mgr.RegisterHandler(SysUtil.StringToHash("OnUISocialBtn"), OnUISocialBtn);
			
		}
		

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnMailContentUICloseBtn"), OnUICloseBtn);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnUIRemoveBtn"), OnUIRemoveBtn);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnUIFavoriteBtn"), OnUIFavoriteBtn);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnUIReplyBtn"), OnUIReplyBtn);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnUIBlockBtn"), OnUIBlockBtn);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnUISocialBtn"), OnUISocialBtn);

            base.UnRegisterHandlers(mgr);
        }
		
		public override void Active()
		{
			base.Active();
            if (Item != null)
            {
                // Skipped when Item is null, so activating without setting Item leaves the wrapper
                // showing whatever data it already had.
                CallWapperFunction("SetData", Item);
            }
		}


        public void OnUICloseBtn(GUIMsg message)
        {
            App.Game.GUIFrameMgr.DeActive(id);
        }

        public void OnUIRemoveBtn(GUIMsg message)
        {
            // The dialog is activated first and then filled in, and OnConfirmRemoval is subscribed
            // to its confirm event, which also gets the cancel result as a bool.
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.CommonDialogFrame);
            CommonDialogFrame.Instance.ShowText = MultilanguageMgr.GetMutiText("text_621");
            CommonDialogFrame.Instance.NormalShow = true;
            CommonDialogFrame.Instance.OnDialogConfirm += new DialogEventHandler(OnConfirmRemoval);
        }

        public void OnUIBlockBtn(GUIMsg message)
        {
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.CommonDialogFrame);
            CommonDialogFrame.Instance.ShowText = MultilanguageMgr.GetMutiText("text_509");
            CommonDialogFrame.Instance.NormalShow = true;
            CommonDialogFrame.Instance.OnDialogConfirm += new DialogEventHandler(OnConfirmBlock);
        }

        public void OnUISocialBtn(GUIMsg message)
        {
            // Alliance mail gets no profile visit. For other mail the friends data system records
            // how the sender relates to this player before the visit request goes out, and the
            // request is sent even when that data system is missing.
            if (Item.Type != MailType.AllianceNormal)
            {
                DataSysFriends df = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_FRIENDS) as DataSysFriends;
                if(df != null)
                {
                    df.VisitType = df.GetOtherUserType(Item.SenderID);
                }
                HttpSocialSender.SendVisitUserRequset(Item.SenderID);
            }
        }

        private void OnConfirmRemoval(bool confirm)
        {
            if (confirm)
            {
                // Deletes just this mail's id. On a non-null reply the mail controller raises its
                // change event, and this frame is closed in the callback whatever the reply was.
                HttpMailSender.SendMailDeleteRequest(new List<long>() { Item.ID }, delegate(PBBaseMessage msg)
                {
                    if (msg != null)
                    {
                        MailController.Instance.TriggerChangeEvent();
                    }
                    App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.PlayerMailContentFrame);
                });
            }

            // The dialog is closed at once on both confirm and cancel, without waiting for the
            // delete response.
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame);
        }

        private void OnConfirmBlock(bool confirm)
        {
            if (confirm)
            {
            }
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame);
        }

        public void OnUIFavoriteBtn(GUIMsg message)
        {
            // Only an unfavorited mail is sent on, so the request below always asks to set
            // favorite to true; pressing again on a favorite does nothing.
            if (!Item.IsFavorite)
            {
                OnConfirmFavorite(true);
            }
        }

        private void OnConfirmFavorite(bool confirm)
        {
            if (confirm)
            {
                // The new value is the inverse of the current flag. On success the change event
                // fires, a toast appears and the wrapper redraws; a null reply changes nothing on
                // screen.
                HttpMailSender.SendSetFavoriteRequest(new List<long>() { Item.ID }, !Item.IsFavorite, delegate(PBBaseMessage msg)
                {
                    if (msg != null)
                    {
                        MailController.Instance.TriggerChangeEvent();
                        UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_870"));
                        CallWapperFunction("RefreshUI");
                    }
                });
            }

            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame);
        }

        public void OnUIReplyBtn(GUIMsg message)
        {
            // For non-alliance mail this frame closes, the compose frame opens, and its fields are
            // set after activation so it replies to this mail as a private message.
            if (Item.Type != MailType.AllianceNormal)
            {
                App.Game.GUIFrameMgr.DeActive(id);
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.MailComposeFrame);
                MailComposeFrame mailComposeFrame = (MailComposeFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.MailComposeFrame);
                mailComposeFrame.IsAllianceMail = false;
                mailComposeFrame.OriginMailItem = Item;
            }

        }
	}
}
