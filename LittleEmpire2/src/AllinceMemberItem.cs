/*
 * Fills one row of the alliance member list and decides what a click on it opens. InitiateByData
 * caches the member, then InitAllianceMember draws the head, frame and rank badge from its
 * argument. Name, level, power, title and the self check come from that cached field, so the field
 * must hold the member first. A click compares the current user's own record and id with the row's
 * member. It then opens the player interaction frame or the host dashboard in donate or manage
 * mode, setting the target frame's fields before activating it.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;

public class AllinceMemberItem : MonoBehaviour
{
  public GameObject GoAllianceMemHead;
  public GameObject GoDonateLabel;
  public UILabel Name;
  public UILabel Level;
  public UILabel Honor;
  public UILabel LabStatus;
  public UISprite RankIcon;
  public UISprite StatusIcon;
  view.PBViewAllianceMember member;

  void Awake()
  {
    XDataAllinceMemberItem template = GetComponent<XDataAllinceMemberItem>();
    if (template != null)
    {
      enabled = template.enabled;

      GoAllianceMemHead = template.GoAllianceMemHead;
      GoDonateLabel = template.GoDonateLabel;
      Name = template.Name;
      Level = template.Level;
      Honor = template.Honor;
      LabStatus = template.LabStatus;
      StatusIcon = template.StatusIcon;
      RankIcon = template.RankIcon;
    }
  }
  void InitiateByData(object data)
  {
    member = (view.PBViewAllianceMember)data;
    InitAllianceMember(member);
  }
  public void InitAllianceMember(view.PBViewAllianceMember me)
  {
    DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
    // Destiny quality drives both the head frame sprite and the tint of its background texture.
    GoAllianceMemHead.GetComponent<LotteryItem>().Icon.spriteName = UIUtils.GetUserIcon(me.icon);
    int destinyQuality = App.Game.ConfigureMgr.GetDestinyQuality(me.userDestiny);
    GoAllianceMemHead.GetComponent<LotteryItem>().IconBackGound.spriteName = UIUtils.GetUserPlayerFrameByQuality(destinyQuality);
    GoAllianceMemHead.GetComponent<LotteryItem>().IconBackGoundTex.color = UIUtils.GetTextColorByHeroQuality(destinyQuality);
    if (null != RankIcon)
    {
      RankIcon.spriteName = me.forwardBattleIcon;
    }
    Name.text = member.name;
    // Stored level 0 reads Lv.1.
    Level.text = "Lv." + (member.level + 1).ToString();

    int totalPower = dataUser.GetAllianceMemberPowerById(member.id);
    // A power of 0 from the user data system falls back to the member's own userPower.
    Honor.text = 0 == totalPower ? member.userPower.ToString() : totalPower.ToString();

    // 图 军团职位 0 随从 1 先锋官 2 参谋 3 将军
    if (member.title == 2)   // 参谋
    {
      StatusIcon.spriteName = "ui_panel_icon_official2";
    }
    else if (member.title == 3)  // 将军
    {
      StatusIcon.spriteName = "ui_panel_icon_official1";
    }
    else
    {
      // Any title other than 2 or 3 clears the title icon.
      StatusIcon.spriteName = string.Empty;
    }

    // The player's own row gets a warm tint and the donate label. Every other row is set to white
    // with the label hidden, so a row set up again for someone else loses them.
    if (dataUser.ViewUser.userInfo.id == member.id)  //自己
    {
      GetComponent<UISprite>().color = new Color(1.0f, 0.8235294f, 0.5529412f);
      GoDonateLabel.SetActive(true);
    }
    else
    {
      GetComponent<UISprite>().color = Color.white;
      GoDonateLabel.SetActive(false);
    }
  }

  void OnClick()
  {
    DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
    // The current user must appear in the alliance member list; otherwise Find returns null and
    // reading title throws.
    view.PBViewAllianceMember me = dataUser.ViewUser.alliance.members.Find(allMember => allMember.id == dataUser.ViewUser.userInfo.id);

    // A title-4 user clicking someone else opens the interaction frame. The user's own row always
    // opens the dashboard in donate mode, and any other case opens it in manage mode.
    if (me.title == 4 && member.id != dataUser.ViewUser.userInfo.id)
    {
      var owner = App.Game.GUIFrameMgr.GetFrame(GUIFrameID.PlayerInteractionFrame) as PlayerInteractionFrame;
      owner.UserId = member.id;
      owner.UserType = UserType.ALLIANCE;
      owner.Text = member.name;
      App.Game.GUIFrameMgr.Active(GUIFrameID.PlayerInteractionFrame);
    }
    else if (member.id == dataUser.ViewUser.userInfo.id)
    {
      AllianceHostDashBoardFrame.CachedMember = member;
      AllianceHostDashBoardFrame.OpenMode = AllianceHostDashBoardFrameOpenMode.EDonate;
      App.Game.GUIFrameMgr.Active(GUIFrameID.AllianceHostDashBoardFrame);
    }
    else
    {
      AllianceHostDashBoardFrame.CachedMember = member;
      AllianceHostDashBoardFrame.OpenMode = AllianceHostDashBoardFrameOpenMode.EManage;
      App.Game.GUIFrameMgr.Active(GUIFrameID.AllianceHostDashBoardFrame);
    }
  }
}
