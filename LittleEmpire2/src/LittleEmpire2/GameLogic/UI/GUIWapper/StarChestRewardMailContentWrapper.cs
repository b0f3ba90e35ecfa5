/*
 * Fills a star chest reward mail view from a MailItem. SetData stores the mail and RefreshUI
 * starts SetDataCoroutine. After one frame the coroutine writes the sender icon, title, sender,
 * date and decoded content, then rebuilds the attachment grid from mailItem.Attachments. It
 * finishes by placing the panel, frame and label, marking the panel dirty, repositioning the grid
 * and resetting its scroll view.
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
    
    /// <summary>
    /// Star chest reward mail view that always uses the index-1 layout, whatever the attachments
    /// are.
    /// </summary>
    public class StarChestRewardMailContentWrapper : MonoBehaviour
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
        public UIPanel ContentPanel;
        public UISprite ContentFrame;
        public UISprite Icon;
        private MailItem mailItem;
        /// <summary>
        /// Each array holds one value per layout state; at index 1 the panel gets center Y 156 and
        /// height 298, the frame Y 150 and height 303, and the label Y 258.
        /// </summary>
        private readonly float[] PanelCenterYSettings  = new float[]{163, 156};
        private readonly float[] PanelSizeYSettings    = new float[]{298, 298};
        private readonly float[] ContentFrameYSettings = new float[]{158f, 150f};
        private readonly int[] ContentFrameSizeYSettings = new int[]{303, 303};
        private readonly float[] ContentLabelYSettings = new float[]{256, 258};
        
        /// <summary>
        /// There is no XData lookup, so the labels must be assigned in the inspector before Awake.
        /// </summary>
        void Awake()
        {
            TitleLabel.text = string.Empty;
            FromLabel.text = string.Empty;
            DateLabel.text = string.Empty;
            ContentLabel.text = string.Empty;
        }

        /// <summary>
        /// mailItem must already be set through SetData, since it is read right after the first
        /// yield.
        /// </summary>
        public IEnumerator SetDataCoroutine()
        {
            // A second SetData in the same frame replaces mailItem before both coroutines resume,
            // so each of them shows the latest mail.
            yield return null;
            string userIcon = Utils.UIUtils.GetUserIcon(mailItem.SenderAvatarID);
            // A null or empty icon name leaves Icon with whatever sprite it already had.
            if (userIcon != null && userIcon.Length > 0)
            {
                Icon.spriteName = userIcon;
            }
            TitleLabel.text = mailItem.DisplayTitle;
            FromLabel.text = mailItem.SenderID == -1 ? MultilanguageMgr.GetMutiText("text_499") : mailItem.Sender;
            DateLabel.text = LittleEmpire2.Base.Util.SysUtil.ToStandardDateTimeString(mailItem.SendTime);
            ContentLabel.text =StringExtension.DecodeSlashChar(mailItem.DisplayContent);
            
            // Clears every AttachmentItem in the scene before rebuilding, detaching each one
            // because Destroy is deferred to the end of the frame.
            AttachmentItem[] existingItems = FindObjectsOfType<AttachmentItem>();
            for (int i = 0; i < existingItems.Length; i++)
            {
                AttachmentItem attachmentItem = existingItems[i];
                attachmentItem.transform.parent = null;
                Destroy(attachmentItem.gameObject);
            }

            // The attachment view is shown only inside the loop, so a mail with no attachments
            // leaves it in whatever state it was.
            foreach (MailItem.AttachmentItemStruct attachment in mailItem.Attachments)
            {
                AttachmentView.SetActive(true);
                // This label is hidden only when at least one attachment exists.
                AttachmentStatusMsgLabel.gameObject.SetActive(false);
                // AddChild instantiates a copy of the AttachmentItemObj template under the grid
                // and leaves the template untouched.
                var attachmentGo = NGUITools.AddChild(AttachmentGrid, AttachmentItemObj);
                attachmentGo.SetActive(true);
                // The template must carry both LotteryItem and ItemFrame, or GetComponent returns
                // null and the following call throws.
                LotteryItem largePackItemFrame = attachmentGo.GetComponent<LotteryItem>();
                largePackItemFrame.RefreshItemByGid(attachment.Type, attachment.Level, attachment.Count);
                attachmentGo.SetActive(true);
                attachmentGo.GetComponent<ItemFrame>().SetItem(attachment.Type, attachment.Level);
            }

            // Keeps the clip region's x and width (z) and replaces only its center Y and height.
            ContentPanel.SetRect(ContentPanel.baseClipRegion.x, PanelCenterYSettings[1],
                ContentPanel.baseClipRegion.z, PanelSizeYSettings[1]);

            ContentFrame.transform.localPosition = new Vector3(ContentFrame.transform.localPosition.x,
                ContentFrameYSettings[1], ContentFrame.transform.localPosition.z);

            ContentFrame.height = ContentFrameSizeYSettings[1];

            ContentLabel.transform.localPosition = new Vector3(ContentLabel.transform.localPosition.x,
                ContentLabelYSettings[1], ContentLabel.transform.localPosition.z);

            //更新内容并刷新并滚动区域
            ContentPanel.SetDirty();

            //附件刷新
            AttachmentGrid.GetComponent<UIGrid>().repositionNow = true;
            // The grid's parent object must hold a UIScrollView; ResetPosition returns it to its
            // starting scroll offset.
            AttachmentGrid.transform.parent.gameObject.GetComponent<UIScrollView>().ResetPosition();
        }

        public void RefreshUI()
        {
            // The coroutine runs on this component, so it ends early if the GameObject is
            // deactivated or destroyed before the next frame.
            StartCoroutine(SetDataCoroutine());
        }

        public void SetData(MailItem mailItem)
        {
            // Only the reference is stored here; the coroutine reads its fields one frame later.
            this.mailItem = mailItem;
            RefreshUI();
        }
    }
}
