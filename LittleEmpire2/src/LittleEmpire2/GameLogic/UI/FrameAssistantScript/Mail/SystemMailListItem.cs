/*
 * Renders one mail row and opens its content on tap. SetData stores the MailItem and sets the read
 * or unread icon, the sender avatar for non-system mail, the attachment and favorite markers, the
 * labels and the row background. OnClick then uses that stored item to mark it read and open the
 * matching content frame. Awake can replace the widget references with those of an
 * XDataSystemMailListItem on the same object.
 */
using System.Collections.Generic;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.Storage.Data.Mail.v0;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;
using config;
using LittleEmpire2.GameLogic.UI;

namespace LittleEmpire2.GameLogic.UI.FrameAssistantScript.Mail
{
    public class SystemMailListItem : MonoBehaviour
    {
        public UISprite MainIcon;
        public UISprite AttachmentIcon;
        public UISprite FavoriteIcon;

        public UILabel SenderLabel;
        public UILabel TitleLabel;
        public UILabel DateTimeLabel;

        MailItem mailItem;

        /// <summary>
        /// Reads the stored mail, so it is only valid after SetData has been called.
        /// </summary>
        public bool IsSystemMail
        {
            get
            {
                return mailItem.Category == MailCategory.SystemMail;
            }
        }

        void Start()
        {
        }

        public void SetData(MailItem mailItem)
        {
            this.mailItem = mailItem;

            UISprite IconSprite = MainIcon.GetComponent<UISprite>();
            IconSprite.spriteName = mailItem.IsRead ? "icon_mail_read" : "icon_mail_unread";
            IconSprite.MarkAsChanged();

            // Player mail swaps the envelope icon for the sender's avatar. If no avatar name comes
            // back, the read or unread icon set above stays.
            if (!IsSystemMail)
            {
                string tex = App.Game.ConfigureMgr.GetAvatarIconName(mailItem.SenderAvatarID);
                if (tex != null)
                {
                    MainIcon.spriteName = tex;
                }
            }

            this.AttachmentIcon.gameObject.SetActive(mailItem.HasAttachment);
            this.FavoriteIcon.gameObject.SetActive(mailItem.IsFavorite);

            TitleLabel.text = mailItem.Title;
            SenderLabel.text = mailItem.Sender;
            DateTimeLabel.text = SysUtil.ToStandardDateTimeString(mailItem.SendTime);

            // This second lookup is the row's own sprite, not MainIcon, so the row background also
            // shows the read state.
            IconSprite = this.gameObject.GetComponent<UISprite>();
            IconSprite.spriteName = mailItem.IsRead ? "panel_Press" : "panel_selected";
            IconSprite.MarkAsChanged();
        }

        void Update()
        {
        }

        void OnClick()
        {
            List<long> mailIds = new List<long>();
            mailIds.Add(mailItem.ID);

            // Only unread mail sends the mark-as-read request; the content frame opens either way.
            if (!mailItem.IsRead)
            {
                HttpMailSender.SendMarkAsReadRequest(mailIds);
            }

            if (IsSystemMail)
            {
                // The content frame is activated first, then fetched and given this mail.
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.SysMailContentFrame);
                SysMailContentFrame sysmf = (SysMailContentFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.SysMailContentFrame);
                sysmf.Item = mailItem;
            }
            else
            {
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.PlayerMailContentFrame);
                PlayerMailContentFrame pmf = (PlayerMailContentFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.PlayerMailContentFrame);
                pmf.Item = mailItem;
            }
        }

        void Awake()
        {
            XDataSystemMailListItem unit = this.gameObject.GetComponent<XDataSystemMailListItem>();

            if(unit != null)
            {
                enabled           = unit.enabled;
                
                MainIcon          = unit.MainIcon;
                AttachmentIcon    = unit.AttachmentIcon;
                FavoriteIcon      = unit.FavoriteIcon;
                SenderLabel       = unit.SenderLabel;
                TitleLabel        = unit.TitleLabel;
                DateTimeLabel     = unit.DateTimeLabel;
            }
        }
    }
}
