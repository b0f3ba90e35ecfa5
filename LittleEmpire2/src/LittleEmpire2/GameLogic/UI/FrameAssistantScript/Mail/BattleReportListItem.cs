/*
 * Shows one battle report row: opponent level, name and alliance, a win or loss icon, the battle
 * time as a local date and time, and favorite and friend markers. SetData stores the report and
 * passes it to the BattleReportDetailButton on DetailButton's object, so clicking there replays
 * the battle, and then redraws the row. Awake copies the widget references from
 * XDataBattleReportListItem.
 */
using LittleEmpire2.GameLogic.Storage.Data.Mail.v0;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.FrameAssistantScript.Mail
{
    public class BattleReportListItem : MonoBehaviour
    {
        private const string LostIconResName = "icon_failure";
        private const string WinIconResName = "icon_win";

        public UISprite MainIcon;
        public UISprite FavoriteIcon;
        public UISprite FriendshipIcon;
        public UILabel LevelLabel;
        public UILabel NameLabel;
        public UILabel AllianceLabel;
        public UILabel LocationLabel;
        public UISprite ResultIcon;
        public UILabel ScoreLabel;
        public UILabel DateTimeLabel;
        public UISprite DetailButton;

        ReportItem reportItem;

        void RefreshData()
        {
            LevelLabel.text = reportItem.OppoUserLevel.ToString();
            NameLabel.text = reportItem.OppoUserName;
            AllianceLabel.text = reportItem.OppoAllianceName;
            // The result sprite is swapped by name, and MarkAsChanged is called so the widget
            // redraws with it.
            ResultIcon.spriteName = reportItem.IsWin ? WinIconResName : LostIconResName;
            ResultIcon.MarkAsChanged();
            // BattleTime is converted to local time before formatting, which gives the short date,
            // a space, then the short time in the current culture.
            DateTimeLabel.text = reportItem.BattleTime.ToLocalTime().ToShortDateString() + " " + reportItem.BattleTime.ToLocalTime().ToShortTimeString();
            FavoriteIcon.gameObject.SetActive(reportItem.IsFavorite);
            FriendshipIcon.gameObject.SetActive(reportItem.IsFriend);
        }

        public void SetData(ReportItem data)
        {
            reportItem = data;
            // DetailButton is optional; when it is set, its object is expected to carry a
            // BattleReportDetailButton, whose Item is set here.
            if (DetailButton != null)
            {
                var detailButton = DetailButton.GetComponent<BattleReportDetailButton>();
                detailButton.Item = data;
            }
            // RefreshData writes through the widget fields, so these must already be bound,
            // whether by the inspector or by Awake.
            RefreshData();
        }

        void Awake()
        {
            var xData = GetComponent<XDataBattleReportListItem>();
            if (xData != null)
            {
                enabled = xData.enabled;

                MainIcon = xData.MainIcon;
                FavoriteIcon = xData.FavoriteIcon;
                FriendshipIcon = xData.FriendshipIcon;
                LevelLabel = xData.LevelLabel;
                NameLabel = xData.NameLabel;
                AllianceLabel = xData.AllianceLabel;
                LocationLabel = xData.LocationLabel;
                ResultIcon = xData.ResultIcon;
                ScoreLabel = xData.ScoreLabel;
                DateTimeLabel = xData.DateTimeLabel;
                DetailButton = xData.DetailButton;
            }
        }
    }
}
