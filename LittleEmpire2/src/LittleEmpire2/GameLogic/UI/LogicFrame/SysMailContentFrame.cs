/*
 * Shows one system mail in a modal frame and turns its four button messages into server requests
 * through HttpMailSender. Whoever opens the frame sets Item and IsFromFavoriteList, and Active
 * passes Item to the view's SetData wrapper function. Removing goes through a confirmation dialog
 * and then either unfavorites or deletes the mail, depending on where it came from. Favoriting and
 * claiming attachments send their requests directly. Each successful response calls
 * MailController.Instance.TriggerChangeEvent.
 */
using System.Linq;
using LittleEmpire2.GameLogic.Controller;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using rpc;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.Storage.Data.Mail.v0;

namespace LittleEmpire2.GameLogic.UI.LogicFrame {
    public class SysMailContentFrame : GUIFrame
    {
        /// <summary>
        /// Minimum number of seconds between two accepted attachment taps, compared against
        /// Time.time in OnUIGetAttachmentBtn.
        /// </summary>
        private const float MinGetAttachmentDuration = 2.0f;

        public SysMailContentFrame(int id)
            : base(id)
        {
            this.isModal = true;
        }

        /// <summary>
        /// The mail being shown. The button handlers read it directly, so it must be set before any
        /// of them can fire.
        /// </summary>
        public MailItem Item;

        /// <summary>
        /// When true, removal unfavorites the mail instead of deleting it (see OnConfirmRemoval).
        /// </summary>
        public bool IsFromFavoriteList;

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            // Handlers are keyed by the hash of the message name, so UnRegisterHandlers must use
            // the same names and methods to remove them.
            mgr.RegisterHandler(SysUtil.StringToHash("OnSMUICloseBtn"), OnUICloseBtn);
            mgr.RegisterHandler(SysUtil.StringToHash("OnSMUIRemoveBtn"), OnUIRemoveBtn);
            mgr.RegisterHandler(SysUtil.StringToHash("OnSMUIFavoriteBtn"), OnUIFavoriteBtn);
            mgr.RegisterHandler(SysUtil.StringToHash("OnSMUIGetAttachmentBtn"), OnUIGetAttachmentBtn);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnSMUICloseBtn"), OnUICloseBtn);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnSMUIRemoveBtn"), OnUIRemoveBtn);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnSMUIFavoriteBtn"), OnUIFavoriteBtn);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnSMUIGetAttachmentBtn"), OnUIGetAttachmentBtn);
            base.UnRegisterHandlers(mgr);
        }

        public override void Active()
        {
            base.Active();
            if (Item != null)
                this.CallWapperFunction("SetData", Item);
        }

        private void OnUICloseBtn(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(this.id);
        }

        /// <summary>
        /// Time.time of the last accepted attachment tap. Because it starts at 0, taps in the first
        /// 2 seconds of play are also ignored.
        /// </summary>
        private float lastGetAttachTime = 0;

        private void OnUIRemoveBtn(GUIMsg msg)
        {
            // Opens frame 190 and configures CommonDialogFrame.Instance, and OnConfirmRemoval runs
            // when the dialog reports the user's choice.
            App.Game.GUIFrameMgr.Active(190);
            CommonDialogFrame.Instance.ShowText = MultilanguageMgr.GetMutiText("text_621");
            CommonDialogFrame.Instance.BtnLabel3 = MultilanguageMgr.GetMutiText("text_13");
            CommonDialogFrame.Instance.NormalShow = true;
            CommonDialogFrame.Instance.OnDialogConfirm += OnConfirmRemoval;
        }

        private void OnConfirmRemoval(bool confirm)
        {
            if (confirm)
            {
                var lst = new List<long>();
                lst.Add(Item.ID);
                // A mail already out of its source folder, or opened from the favorites list, is
                // unfavorited (flag false) rather than deleted.
                if (Item.IsRemovedFromSourceFolder || IsFromFavoriteList)
                {
                    HttpMailSender.SendSetFavoriteRequest(lst, false, msg =>
                    {
                        if (msg != null)
                        {
                            MailController.Instance.TriggerChangeEvent();
                        }
                        // Frame 348 is closed whether or not the request returned a message.
                        App.Game.GUIFrameMgr.DeActive(348);
                    });
                }
                else
                {
                    HttpMailSender.SendMailDeleteRequest(lst, msg =>
                    {
                        if (msg != null)
                        {
                            MailController.Instance.TriggerChangeEvent();
                        }
                        App.Game.GUIFrameMgr.DeActive(348);
                    });
                }
            }
            // Runs for both confirm and cancel, closing frame 190.
            App.Game.GUIFrameMgr.DeActive(190);
        }

        private void OnUIFavoriteBtn(GUIMsg msg)
        {
            // Only an unfavorited mail can be favorited here, and no dialog is shown:
            // OnConfirmFavorite is called as if the user had confirmed.
            if (!Item.IsFavorite)
                OnConfirmFavorite(true);
        }

        private void OnConfirmFavorite(bool confirm)
        {
            if (confirm)
            {
                // Item.IsFavorite is false on this path, so the flag sent is true.
                HttpMailSender.SendSetFavoriteRequest(new List<long> { Item.ID }, !Item.IsFavorite, msg =>
                {
                    if (msg != null)
                    {
                        MailController.Instance.TriggerChangeEvent();
                        UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_870"), 0f);
                        CallWapperFunction("RefreshUI", null);
                    }
                });
            }
            App.Game.GUIFrameMgr.DeActive(190);
        }

        private void OnUIGetAttachmentBtn(GUIMsg msg)
        {
            // Taps less than 2 seconds apart are dropped. The timestamp updates before the
            // HasAttachment check, so the no-attachment toast also starts the cooldown.
            if (Time.time - lastGetAttachTime > MinGetAttachmentDuration)
            {
                lastGetAttachTime = Time.time;
                if (Item.HasAttachment)
                {
                    HttpMailSender.SendGetPropertyRequest(Item.ID, respMsg =>
                    {
                        if (respMsg != null)
                        {
                            App.Game.GUIFrameMgr.DeActive(348);
                            MailController.Instance.TriggerChangeEvent();

                            var receiveRewardFrame = (ReceiveRewardFrame)App.Game.GUIFrameMgr.GetFrame(316);
                            // The rewards are built locally from Item.Attachments via
                            // ToViewReward, not from respMsg.
                            receiveRewardFrame.Rewards = Item.Attachments.Select(e => e.ToViewReward()).ToList();
                            App.Game.GUIFrameMgr.Active(316);
                            App.SoundMgr.Play(AudioResources.reward);
                        }
                    });
                }
                else
                {
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_646"), 0f);
                }
            }
        }
    }
}
