using System;
using UnityEngine;

using LittleEmpire2.GameLogic.Storage.Data.Mail.v0;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;

namespace LittleEmpire2.GameLogic.UI.GUIWapper
{
    /// <summary>
    /// Compose screen for a reply or alliance mail; the draft for the recipient is cached on close
    /// and restored on open.
    /// </summary>
    public class MailComposeFrameWrapper : MonoBehaviour
    {
        private const int MaxContentLength = 300;
        private const int MaxTitleLength = 50;

        public UILabel ToLabel;
        public UILabel TitleLabel;
        public UILabel ContentLabel;
        public UIInput ToInput;
        public UIInput ContentInput;
        public UIScrollView TitleScrollView;

        private MailItem mailItem;
        private bool isAllianceMail = false;

        private void Awake()
        {
            XDataMailComposeFrameWrapper dataWrapper = gameObject.GetComponent<XDataMailComposeFrameWrapper>();
            if (dataWrapper != null)
            {
                this.enabled = dataWrapper.enabled;
                this.ToLabel = dataWrapper.ToLabel;
                this.TitleLabel = dataWrapper.TitleLabel;
                this.ContentLabel = dataWrapper.ContentLabel;
                this.ToInput = dataWrapper.ToInput;
                this.ContentInput = dataWrapper.ContentInput;
                this.TitleScrollView = dataWrapper.TitleScrollView;
            }

            // The label texts are format strings that take the length limit as their argument.
            if (!string.IsNullOrEmpty(this.TitleLabel.text))
            {
                this.TitleLabel.text = string.Format(this.TitleLabel.text, MailComposeFrameWrapper.MaxTitleLength);
            }

            if (!string.IsNullOrEmpty(this.ContentLabel.text))
            {
                this.ContentLabel.text = string.Format(this.ContentLabel.text, MailComposeFrameWrapper.MaxContentLength);
            }
        }



        void Start()
        {
            var userData = App.Game.DataSysMgr.GetDataSys((int)LittleEmpire2.GameLogic.DataSystem.DataSysType.User) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
            if (userData != null)
            {
                // Expects mailItem to be set before Start, since its SenderID keys the cached
                // draft together with the user id.
                var composeInfo = MailCacheManager.Instance.TryLoadMail(userData.ViewUser.userInfo.id, this.mailItem.SenderID);
                if (composeInfo != null)
                {
                    // The cached Title field fills the ToInput field, matching what OnCloseBtn
                    // stores.
                    this.ToInput.value = composeInfo.Title;
                    this.ContentInput.value = composeInfo.Content;
                }
            }
        }



        public void OnInputChange()
        { }



        private void SetAllianceMail(bool isAllianceMail)
        {
            this.isAllianceMail = isAllianceMail;
        }

        private void SetOriginMailOfReceiver(MailItem mailItem)
        {
            if (mailItem == null)
            {
                return;
            }

            this.mailItem = mailItem;
            this.ToLabel.text = mailItem.Sender;
        }

        /// <summary>
        /// Nothing is sent without an origin mail to reply to.
        /// </summary>
        private void OnSendBtn(Action successCallback)
        {
            if (this.mailItem == null)
            {
                return;
            }

            // Only the content length is checked here; the title value is trimmed and sent as is.
            if (this.ContentInput.value.Length > MaxContentLength)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1097"));
                return;
            }

            if (this.isAllianceMail)
            {
                HttpMailSender.SendAllianceMailSendingRequest(this.mailItem.SenderID, this.ToInput.value.Trim(), this.ContentInput.value,
                    (req, resp) => {
                        // After a successful send the draft cache is cleared so the text is not
                        // restored next time.
                        MailCacheManager.Instance.ClearCache();
                        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.MailComposeFrame, false);
                        UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1111"));
                        successCallback();
                    });
            }
            else
            {
                HttpMailSender.SendMailSendingRequest(this.mailItem.SenderID, this.ToInput.value.Trim(), this.ContentInput.value, 
                    (req, resp) => {
                        MailCacheManager.Instance.ClearCache();
                        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.MailComposeFrame, false);
                        UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1111"));
                        successCallback();
                    });
            }
        }

        private void OnCloseBtn()
        {
            var userData = App.Game.DataSysMgr.GetDataSys((int)LittleEmpire2.GameLogic.DataSystem.DataSysType.User) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
            if (userData != null)
            {
                // Stores the current draft so Start can restore it for the same user and
                // recipient.
                MailCacheManager.Instance.StoreMail(userData.ViewUser.userInfo.id, this.mailItem.SenderID, this.ToInput.value, this.ContentInput.value);
            }
        }
    }
}
