/*
 * Fills a table with one item per equipment gid of a suit config. Awake replaces the inspector
 * references with those of an XData component on the same object when one exists. Assigning
 * EquipSuite stores the config and redraws at once: the table's children are removed, the item
 * template is cloned and activated once per gid, and the table is repositioned.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.UnityEx;
using config;
using view;

public class EquipDestinySuite : MonoBehaviour {

  public UITable TableEquips;
  public GameObject GoEquipItem;
  public UILabel LabName;
  public UILabel LabDesc;
  // Use this for initialization
  void Awake()
  {
      XDataEquipDestinySuite data = GetComponent<XDataEquipDestinySuite>();
      if (data != null)
      {
        enabled = data.enabled;
        TableEquips = data.TableEquips;
        GoEquipItem = data.GoEquipItem;
        LabName = data.LabName;
        LabDesc = data.LabDesc;
      }
  }

  void Start () {
  }

    PBEquipSuitConf mEquipSuite;
  //装备
    public PBEquipSuitConf EquipSuite
  {
    get
    {
      return mEquipSuite;
    }
    set
    {
      mEquipSuite = value;
      OnRefresh();
    }
  }
  
  /// <summary>
  /// 刷新界面
  /// </summary>
  void OnRefresh()
  {
    this.TableEquips.gameObject.RemoveAllChildren();
    foreach (int gid in mEquipSuite.equips)
    {
      GameObject go = NGUITools.AddChild(this.TableEquips.gameObject, this.GoEquipItem);

      go.SetActive(true);
      go.GetComponent<LotteryItem>().RefreshItemByGid(gid);
    }
    this.TableEquips.Reposition();
  }
}
