/*
 * Shows one player's line in a war report member list. InitiateByData casts and keeps the
 * PBWarPlayer, then InitMemberItem writes level, name, honor, attack score, defence record, office
 * icon and rank marker. Awake first swaps in the references held by a sibling XDataABmemberItem
 * when one exists.
 */
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;

public class ABmemberItem : MonoBehaviour {
    public UILabel Index;
    public UILabel Level;
    public UILabel Name;
    public UILabel Honor;
    public UILabel Score;
    public UILabel Defense;
    public UISprite StateIcon;
    public UISprite NoFirst;
    public UISprite NoSec;
    public UISprite Back;

    private rpc.PBAllianceWarReportDetail.PBWarPlayer cachedPlayer;

    void Awake() {
        XDataABmemberItem xdata = this.GetComponent<XDataABmemberItem>();
        if(null != xdata) {
            this.enabled = xdata.enabled;
            Index = xdata.Index;
            Level = xdata.Level;
            Name = xdata.Name;
            Honor = xdata.Honor;
            Score = xdata.Score;
            Defense = xdata.Defense;
            StateIcon = xdata.StateIcon;
            NoFirst = xdata.NoFirst;
            NoSec = xdata.NoSec;
            Back = xdata.Back;
        }
    }

    public void InitiateByData(object data) {
        cachedPlayer = (rpc.PBAllianceWarReportDetail.PBWarPlayer)data;
        InitMemberItem(cachedPlayer);
    }

    private void InitMemberItem(rpc.PBAllianceWarReportDetail.PBWarPlayer member) {
        NoFirst.spriteName  = string.Empty;
        StateIcon.spriteName= string.Empty;

        // Level is stored zero-based, so level 4 shows "Lv.5". The defence label reads wins over
        // total, e.g. "3/5".
        Level.text = "Lv." + (member.level + 1).ToString();
        Name.text = member.name;
        Honor.text = member.honor.ToString();
        Score.text = member.attackScoreCount.ToString();

        Defense.text = member.defenceWinCount.ToString() + "/" + member.defenceTotalCount.ToString();

        // Only the two office titles get an icon; any other title clears it.
        if (member.title == (int)AllianceOfficeType.OFFICE_SECOND_LEADER) {//二当家
            StateIcon.spriteName = "ui_panel_icon_official2";
        } else if (member.title == (int)AllianceOfficeType.OFFICE_CO_LEADER) {//总管
            StateIcon.spriteName = "ui_panel_icon_official1";
        }else {
            StateIcon.spriteName = string.Empty;
        }

        // Ranks 1–3 get a medal sprite and leave the Index text as it was. Every other rank,
        // including 0 or negatives, clears the sprite and prints the number.
        if(member.index == 1) {
            NoFirst.spriteName = "ui_panel_icon_top1";
        }else if(member.index == 2) {
            NoFirst.spriteName = "ui_panel_icon_top2";
        }else if(member.index == 3) {
            NoFirst.spriteName = "ui_panel_icon_top3";
        }else {
            NoFirst.spriteName = string.Empty;
            Index.text = member.index.ToString();
        }
    }
}
