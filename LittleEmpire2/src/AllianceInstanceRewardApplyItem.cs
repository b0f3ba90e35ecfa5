/*
 * Shows name, level and icon for one alliance member found by id in the user data system, for a
 * reward application list. An unknown id returns before any label changes, so the row keeps its
 * previous text. Awake can swap in widget references from an XDataAllianceInstanceRewardApplyItem.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.Utils;

public class AllianceInstanceRewardApplyItem : MonoBehaviour
{
  public UILabel Lv;
  public UILabel Name;
  public UISprite Icon;
  public UISprite FRank;
  public UISprite SRank;

  // Use this for initialization
  void Start()
  {

  }

  public void InitAllianceInstanceRewardApplyItem(long Id)
  {
    DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
    view.PBViewAllianceMember data = dataUser.GetAllianceMember(Id);
    if (null == data)
    {
      return;
    }
    Name.text = data.name;
    // The raw stored level is shown, with no prefix or offset.
    Lv.text = data.level.ToString();
    Icon.spriteName = UIUtils.GetUserIcon(data.icon);
  }

  // Update is called once per frame
  void Update()
  {

  }

  void OnClick()
  {
  }

  void Awake()
  {
    XDataAllianceInstanceRewardApplyItem template = GetComponent<XDataAllianceInstanceRewardApplyItem>();
    if (template != null)
    {
      enabled = template.enabled;
      this.Lv = template.Lv;
      this.Name = template.Name;
      this.Icon = template.Icon;
      this.FRank = template.FRank;
      this.SRank = template.SRank;
    }
  }
}
