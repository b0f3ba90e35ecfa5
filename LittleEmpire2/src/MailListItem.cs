/*
 * Renders one row of a mail list that may hold either a mail or a battle report, and opens the
 * matching detail frame when clicked. PushData stores the object in one of two fields and clears
 * the other. RefreshUI then draws either a mail row (read icon, attachment icon, clamped title,
 * sender line, send time) or a report row (attack or defense icon, title, battle time, victory or
 * loss marker). A click switches the row's icon to read at once. The server read request goes out
 * one second later for a mail but immediately for a report.
 */
using System.Collections.Generic;

using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.Storage.Data.Mail.v0;
using UnityEngine;

public class MailListItem : MonoBehaviour
{
    /// <summary>
    /// Set in Awake from XDataMailListItem; FriendMail rows show the mail content and the sender
    /// name, where other rows show the title and a fixed sender text.
    /// </summary>
    public XDataMailListItem.ItemType itemType;

    public UISprite MailIcon;
    public UISprite AttachmentIcon;
    public UISprite StarIcon;
    public UISprite AvatarIcon;
    public UISprite BattleIcon;
    public UILabel TitleLabel;
    public UILabel FromLabel;
    public GameObject Victory;
    public GameObject Lose;
    public UILabel DateTimeLabel;

    MailItem mailItem;
    ReportItem reportItem;

    /// <summary>
    /// Pending IDs for the delayed read request; OnMailClick fills it and MarkAsRead sends it and
    /// sets it back to null.
    /// </summary>
    List<long> markAsReadList;

    public bool IsMail
    {
        get
        {
            // Before any PushData both fields are null and this returns true; RefreshUI returns
            // early in that state.
            return reportItem == null;
        }
    }

    public void PushData(object data)
    {
        // Objects of any other type leave both fields unchanged, and the row redraws with its
        // previous data.
        if (data is MailItem)
        {
            mailItem = (MailItem)data;
            reportItem = null;
        }
        else if (data is ReportItem)
        {
            reportItem = (ReportItem)data;
            mailItem = null;
        }
        RefreshUI();
    }

    public void RefreshUI()
    {
        if (mailItem == null && reportItem == null)
        {
            return;
        }

        if (IsMail)
        {
            RefreshReadState(mailItem.IsRead);
            AttachmentIcon.gameObject.SetActive(mailItem.HasAttachment);
            // Mail titles are clamped and filled through the DotDotDotLabel on the same object,
            // while report titles below switch to ResizeHeight and set the text directly; one row
            // object can show either kind.
            TitleLabel.overflowMethod = UILabel.Overflow.ClampContent;
            var dotdotdotLabel = TitleLabel.GetComponent<DotDotDotLabel>();
            if (itemType == XDataMailListItem.ItemType.FriendMail)
            {
                dotdotdotLabel.SetText(mailItem.Content);
                // The localized text serves as the format string, with the sender name as its
                // argument.
                FromLabel.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1555"), mailItem.Sender);
            }
            else
            {
                dotdotdotLabel.SetText(mailItem.DisplayTitle);
                FromLabel.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_499");
            }
            DateTimeLabel.text = SysUtil.ToStandardDateTimeString(mailItem.SendTime);
        }
        else
        {
            TitleLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
            TitleLabel.text = reportItem.Title;
            if (reportItem.Category == MailCategory.AttackReport)
            {
                BattleIcon.spriteName = "ui_panel_icon_mail_report_attack";
            }
            else
            {
                BattleIcon.spriteName = "ui_panel_icon_mail_report_defense";
            }
            RefreshReadState(reportItem.IsRead);
            AttachmentIcon.gameObject.SetActive(false);

            DateTimeLabel.text = SysUtil.ToStandardDateTimeString(reportItem.BattleTime);
            Victory.SetActive(reportItem.IsWin);
            Lose.SetActive(!reportItem.IsWin);
        }
    }

    void RefreshReadState(bool isRead)
    {
        // Only the mail icon sprite shows the read state; the item's IsRead flag is not changed
        // here.
        MailIcon.spriteName = (isRead) ? "ui_panel_icon_mail_read" : "ui_panel_icon_mail";
    }

    void OnClick()
    {
        if (IsMail)
        {
            OnMailClick();
        }
        else
        {
            OnReportClick();
        }
        // The icon turns to read right away, before the server request that OnMailClick delays by
        // one second.
        RefreshReadState(true);
    }

    void OnMailClick()
    {
        if (!mailItem.IsRead)
        {
            // A fresh list replaces any pending one, so it holds only this mail's ID.
            markAsReadList = new List<long>();
            markAsReadList.Add(mailItem.ID);
            // Unity's Invoke calls MarkAsRead by name after a one second delay.
            Invoke("MarkAsRead", 1);
        }

        // Categories other than system and player mail open no frame.
        if (mailItem.Category == MailCategory.SystemMail)
        {
            var mailContentFrame = (SysMailContentFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.SysMailContentFrame);
            mailContentFrame.Item = mailItem;
            App.Game.GUIFrameMgr.Active(GUIFrameID.SysMailContentFrame);
        }
        else if (mailItem.Category == MailCategory.PlayerMail)
        {
            var mailContentFrame = (PlayerMailContentFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.PlayerMailContentFrame);
            mailContentFrame.Item = mailItem;
            App.Game.GUIFrameMgr.Active(GUIFrameID.PlayerMailContentFrame);
        }
    }

    void MarkAsRead()
    {
        // Two clicks within the second schedule two calls, but the first one sends the request and
        // nulls the list, so the second does nothing.
        if (markAsReadList != null)
        {
            LittleEmpire2.GameLogic.HttpMsgSender.HttpMailSender.SendMarkAsReadRequest(markAsReadList);
            markAsReadList = null;
        }
    }

    void OnReportClick()
    {
        if (!reportItem.IsRead)
        {
            // Reports are marked read at once, without the delay used for mails.
            LittleEmpire2.GameLogic.HttpMsgSender.HttpMailSender.SendMarkAsReadRequest(new List<long> { reportItem.ID });
        }

        // The frame is fetched and given the report before it is activated, so its Item is already
        // set when it is shown.
        var battleReportFrame = (BattleReportFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.BattleReportFrame);
        battleReportFrame.Item = reportItem;
        App.Game.GUIFrameMgr.Active(GUIFrameID.BattleReportFrame);
    }

    void Awake()
    {
        var xData = GetComponent<XDataMailListItem>();
        if (xData != null)
        {
            enabled = xData.enabled;

            itemType = xData.itemType;
            MailIcon = xData.MailIcon;
            AttachmentIcon = xData.AttachmentIcon;
            StarIcon = xData.StarIcon;
            AvatarIcon = xData.AvatarIcon;
            BattleIcon = xData.BattleIcon;
            TitleLabel = xData.TitleLabel;
            FromLabel = xData.FromLabel;
            Victory = xData.Victory;
            Lose = xData.Lose;
            DateTimeLabel = xData.DateTimeLabel;
        }
    }
}
