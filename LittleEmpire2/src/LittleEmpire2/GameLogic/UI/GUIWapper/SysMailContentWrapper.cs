/*
 * Shows one mail in a content view: sender icon, title, sender, date and body, plus either a grid
 * of attachment items or a status note, and resizes the scroll panel for each case. SetData stores
 * the mail and calls RefreshUI, which starts SetDataCoroutine. The coroutine waits one frame
 * before reading the stored mail, so the mail must be set before RefreshUI runs. Awake first pulls
 * references from an XDataSysMailContentWrapper when present and blanks the labels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.Storage.Data.Mail.v0;
using LittleEmpire2.GameLogic.UI.FrameAssistantScript.Mail;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.GUIWapper
{
    public class SysMailContentWrapper : MonoBehaviour
    {
        public UILabel TitleLabel;
        public UILabel FromLabel;
        public UILabel DateLabel;
        public UILabel ContentLabel;
        public UILabel AttachmentStatusMsgLabel;
        public UISprite FavoriteIcon;
        public GameObject AttachmentItemObj;
        public GameObject AttachmentGrid;
        public GameObject AttachmentView;
        public GameObject ObtainBtn;
        public UIPanel ContentPanel;
        public UISprite ContentFrame;
        public UISprite Icon;
        private MailItem mailItem;
        /// <summary>
        /// Paired layout tables indexed by status: 0 when the mail has attachments, pending or
        /// taken, and 1 when it has none, which gives the content panel more room (214 to 298
        /// high).
        /// </summary>
        private readonly float[] PanelCenterYSettings  = new float[]{-50, -8};
        private readonly float[] PanelSizeYSettings    = new float[]{214, 298};
        private readonly float[] ContentFrameYSettings = new float[]{-54, -11};
        private readonly int[] ContentFrameSizeYSettings = new int[]{216, 303};
        private readonly float[] ContentLabelYSettings = new float[]{42, 130};
        
        void Awake()
        {
            XDataSysMailContentWrapper data = GetComponent<XDataSysMailContentWrapper>();
            if (data != null)
            {
                enabled = data.enabled;
                TitleLabel = data.TitleLabel;
                FromLabel = data.FromLabel;
                DateLabel = data.DateLabel;
                ContentLabel = data.ContentLabel;
                AttachmentStatusMsgLabel = data.AttachmentStatusMsgLabel;
                FavoriteIcon = data.FavoriteIcon;
                AttachmentItemObj = data.AttachmentItemObj;
                AttachmentGrid = data.AttachmentGrid;
                AttachmentView = data.AttachmentView;
                ContentPanel = data.ContentPanel;
                ContentFrame = data.ContentFrame;
                Icon = data.Icon;
                ObtainBtn = data.ObtainBtn;
            }
            // The labels are blanked whether or not the data component exists, so nothing shows
            // before the coroutine fills them.
            TitleLabel.text = string.Empty;
            FromLabel.text = string.Empty;
            DateLabel.text = string.Empty;
            ContentLabel.text = string.Empty;
        }

        public IEnumerator SetDataCoroutine()
        {
            // Waits one frame before filling; mailItem is read after the wait, so the latest
            // SetData made during that frame is what gets shown.
            yield return null;
            string userIcon = Utils.UIUtils.GetUserIcon(mailItem.SenderAvatarID);
            // An empty or null icon name keeps the sprite that is already set.
            if (userIcon != null && userIcon.Length > 0)
            {
                Icon.spriteName = userIcon;
            }
            TitleLabel.text = mailItem.DisplayTitle;
            // A sender id of -1 shows the localized text_499 instead of the sender name.
            FromLabel.text = mailItem.SenderID == -1 ? MultilanguageMgr.GetMutiText("text_499") : mailItem.Sender;
            DateLabel.text = LittleEmpire2.Base.Util.SysUtil.ToStandardDateTimeString(mailItem.SendTime);
           ContentLabel.text =StringExtension.DecodeSlashChar(mailItem.DisplayContent);

            int status;
            if (mailItem.HasAttachment)
            {
                ObtainBtn.SetActive(true);
                status = 0;
                AttachmentView.SetActive(true);
                AttachmentStatusMsgLabel.gameObject.SetActive(false);
                // Removes every AttachmentItem in the loaded scenes, not only this grid's. Each is
                // unparented first because Destroy only takes effect at the end of the frame, so
                // the grid repositioning below sees only the new items.
                AttachmentItem[] existingItems = FindObjectsOfType<AttachmentItem>();
                for (int i = 0; i < existingItems.Length; i++)
                {
                    AttachmentItem attachmentItem = existingItems[i];
                    attachmentItem.transform.parent = null;
                    Destroy(attachmentItem.gameObject);
                }

                foreach (MailItem.AttachmentItemStruct attachment in mailItem.Attachments)
                {
                    // Each attachment clones the template under the grid and fills its LotteryItem
                    // and ItemFrame from type, level and count.
                    var attachmentGo = NGUITools.AddChild(AttachmentGrid, AttachmentItemObj);
                    attachmentGo.SetActive(true);
                    LotteryItem largePackItemFrame = attachmentGo.GetComponent<LotteryItem>();
                    largePackItemFrame.RefreshItemByGid(attachment.Type, attachment.Level, attachment.Count);
                    attachmentGo.SetActive(true);
                    attachmentGo.GetComponent<ItemFrame>().SetItem(attachment.Type, attachment.Level);
                }
            }
            else
            {
                ObtainBtn.SetActive(false);
                // No pending attachment but a non-empty list means the attachments were already
                // taken: status 0 keeps the smaller panel and shows the taken message. An empty
                // list gives status 1: panel centre -8, height 298, frame at -11 with height 303,
                // and label at 130.
                bool hasTakenAttachments = mailItem.Attachments.Count > 0;
                status = hasTakenAttachments ? 0 : 1;
                AttachmentView.SetActive(false);
                AttachmentStatusMsgLabel.gameObject.SetActive(hasTakenAttachments);
                AttachmentStatusMsgLabel.text = mailItem.Attachments.Count > 0
                    ? MultilanguageMgr.GetMutiText("mail_attachment_taken")
                    : string.Empty;
            }

            // Only the Y centre and the height of the clip region change; X and width are kept.
            ContentPanel.SetRect(ContentPanel.baseClipRegion.x, PanelCenterYSettings[status],
                ContentPanel.baseClipRegion.z, PanelSizeYSettings[status]);

            ContentFrame.transform.localPosition = new Vector3(ContentFrame.transform.localPosition.x,
                ContentFrameYSettings[status], ContentFrame.transform.localPosition.z);

            ContentFrame.height = ContentFrameSizeYSettings[status];

            ContentLabel.transform.localPosition = new Vector3(ContentLabel.transform.localPosition.x,
                ContentLabelYSettings[status], ContentLabel.transform.localPosition.z);

            //更新内容并刷新并滚动区域
            ContentPanel.SetDirty();

            //附件刷新
            AttachmentGrid.GetComponent<UIGrid>().repositionNow = true;
            // Needs a UIScrollView on the grid's parent; resetting it returns the view to its
            // start after the layout change.
            AttachmentGrid.transform.parent.gameObject.GetComponent<UIScrollView>().ResetPosition();
        }

        public void RefreshUI()
        {
            // Each call starts a new coroutine, and calls made in the same frame each fill the
            // view from the latest stored mail.
            StartCoroutine(SetDataCoroutine());
        }

        public void SetData(MailItem mailItem)
        {
            this.mailItem = mailItem;
            RefreshUI();
        }
    }
}
