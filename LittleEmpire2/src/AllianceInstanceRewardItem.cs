/*
 * Shows one alliance instance reward and the buttons a viewer may use on it. The item id and count
 * are kept in CurGid and CurCount and handed to a VipRewardItem on this object or a child, which
 * draws the reward. The leader flag then decides which buttons appear. Detail and Distribute both
 * open the reward application list frame.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;

public class AllianceInstanceRewardItem : MonoBehaviour
{
  public GameObject BtnApply;
  public GameObject BtnDetail;
  public GameObject BtnDistribute;
  public int CurCount;
  public int CurGid;

  // Use this for initialization
  void Start()
  {

  }

  public void InitAllianceInstanceRewardItem(int Count,int Gid , bool IsLeader = false)
  {
    this.CurCount = Count;
    this.CurGid = Gid;
    // Needs a VipRewardItem on this object or below; otherwise GetComponentInChildren returns null
    // and the call throws.
    base.GetComponentInChildren<VipRewardItem>().InitVipRewardInfo(Gid, Count, 0, string.Empty);
    // A leader sees only Distribute; anyone else sees Apply and Detail.
    if (IsLeader)
    {
      this.BtnApply.SetActive(false);
      this.BtnDetail.SetActive(false);
      this.BtnDistribute.SetActive(true);
    }
    else
    {
      this.BtnApply.SetActive(true);
      this.BtnDetail.SetActive(true);
      this.BtnDistribute.SetActive(false);
    }
  }

  // Update is called once per frame
  void Update()
  {

  }

  void OnDetail()
  {
    App.Game.GUIFrameMgr.Active(GUIFrameID.AllianceInstanceRewardApplyListFrame);
  }

  void OnApply()
  {
  }

  void OnDistribute()
  {
    App.Game.GUIFrameMgr.Active(GUIFrameID.AllianceInstanceRewardApplyListFrame);
  }

  void OnClick()
  {
   
  }

  void Awake()
  {
    XDataAllianceInstanceRewardItem template = GetComponent<XDataAllianceInstanceRewardItem>();
    if (template != null)
    {
      enabled = template.enabled;

      this.BtnApply = template.BtnApply;
      this.BtnDetail = template.BtnDetail;
      this.BtnDistribute = template.BtnDistribute;
    }
  }
}
