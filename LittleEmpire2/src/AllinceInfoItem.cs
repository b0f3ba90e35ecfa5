/*
 * Fills one row of an alliance list: icon, level frame, score, name, member count out of the
 * level's maximum, an applied-to marker, and a rank badge or number. Data arrives as an object
 * through InitiateByData and is cached, so a click can hand the same alliance to
 * AllianceInformationFrame before that frame opens. Awake can take widget references from an
 * XDataAllinceInfoItem and makes sure a LotteryItem exists on its Icon object.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2;

public class AllinceInfoItem : MonoBehaviour
{
  public LotteryItem Icon;
  public UILabel Score;
  public UILabel Name;
  public UILabel PeopleNum;
  public UILabel InApplyState;
  public UISprite NoFirst;
  public UISprite Back;

  public UILabel NoRankLabel;
  view.PBViewAllianceSimple cachedAlliance;

  void Awake()
  {
    XDataAllinceInfoItem template = GetComponent<XDataAllinceInfoItem>();
    if (template != null)
    {
      enabled = template.enabled;

      if (template.Icon != null)
      {
        // The icon needs LotteryItem behaviour, so one is added to the template's icon object when
        // it lacks it.
        Icon = template.Icon.gameObject.GetComponent<LotteryItem>();
        if (Icon == null)
        {
          Icon = template.Icon.gameObject.AddComponent<LotteryItem>();
        }
      }

      //代理其他属性
      Score = template.Score;
      Name = template.Name;
      PeopleNum = template.PeopleNum;
      InApplyState = template.InApplyState;
      NoFirst = template.NoFirst;
      Back = template.Back;
      NoRankLabel = template.NoRankLabel;
    }
  }

  void InitiateByData(object data)
  {
    // The cast throws InvalidCastException for any other data type.
    this.cachedAlliance = (view.PBViewAllianceSimple)data;
    InitAllianceItem(cachedAlliance);
  }

  void InitAllianceItem(view.PBViewAllianceSimple alliance)
  {
    DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
    // Every field the rank branches change is reset first, so a row set up again with a lower rank
    // loses an earlier badge and tint.
    Back.color = Color.white;
    this.NoRankLabel.text = string.Empty;
    this.NoRankLabel.gameObject.SetActive(false);
    this.NoFirst.gameObject.SetActive(true);
    this.NoFirst.spriteName = string.Empty;
    //设置等级框数字和图标
    Icon.RefreshItemByGid(alliance.icon, 0, 0, -1);
    Icon.IconBackGound.spriteName = UIUtils.GetAllianceLevelIconByLevel(alliance.level);
    Score.text = alliance.score.ToString();
    Name.text = alliance.allianceName.ToString();
    // Shows, for example, 12/30, where 30 is maxMemberCount from the config for this alliance's
    // level.
    PeopleNum.text = alliance.count.ToString() + "/" + App.Game.ConfigureMgr.GetAllianceLvConf(alliance.level).maxMemberCount.ToString();
    // The marker shows when the user's pending application list holds an entry with this
    // alliance's key.
    InApplyState.enabled = -1 != dataUser.ViewUser.userAppAlliance.FindIndex(e => e.key == alliance.key);

    //设置军团排名背景和第几名
    if (alliance.rank == 1)
    {
      NoFirst.spriteName = "ui_panel_icon_top1";
      Back.color = new Color(1.0f, 0.98039216f, 0.78431374f);
    }
    else if (alliance.rank == 2)
    {
      NoFirst.spriteName = "ui_panel_icon_top2";
      Back.color = new Color(1.0f, 0.98039216f, 0.78431374f);
    }
    else if (alliance.rank == 3)
    {
      NoFirst.spriteName = "ui_panel_icon_top3";
      Back.color = new Color(1.0f, 0.98039216f, 0.78431374f);
    }
    else
    {
      this.NoFirst.gameObject.SetActive(false);
      // Ranks above three show their number; rank 0 shows nothing.
      this.NoRankLabel.text = alliance.rank == 0 ? string.Empty : alliance.rank.ToString();
      this.NoRankLabel.gameObject.SetActive(true);
    }
  }

  void OnClick()
  {
    // The static field is set before activation so it is in place when the frame opens.
    AllianceInformationFrame.cachedAlliance = cachedAlliance;
    App.Game.GUIFrameMgr.Active(GUIFrameID.AllianceInformationFrame);
  }
}
