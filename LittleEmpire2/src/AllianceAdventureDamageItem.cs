/*
 * Builds one row of an alliance adventure damage ranking. The rank is drawn as a row of digit
 * sprites cloned from the Rank grid's first child, and the labels are filled from either an index
 * or a rank record. Both record overloads turn the zero-based rank into a displayed one, then stop
 * early when their data is missing, so labels can keep earlier text. Awake can swap in every
 * widget reference held on an XDataAllianceAdventureDamageItem.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2;

public class AllianceAdventureDamageItem : MonoBehaviour
{
  public UIGrid Rank;
  public UILabel Damage;
  public UILabel Name;
  public UILabel LvNum;
  public UISprite HeroIcon;
  public UILabel AllianceName;
	// Use this for initialization
	void Start ()
  {
	}
	
	// Update is called once per frame
	void Update ()
  {
	}
  
  protected void InitDamageItem(int idx)
  {
    // Index 0 is shown as rank 1. The damage is a random integer from 2000 to 49999, since the
    // integer Random.Range excludes its upper bound.
    SetRankValue(idx + 1);
    Damage.text = UnityEngine.Random.Range(2000, 50000).ToString();
    Name.text = "Player";
    LvNum.text = "Lv." + idx;
    if (null != AllianceName)
    {
      AllianceName.text = "BigEmpire";
    }
  }

  protected void SetRankValue(int rank)
  {
    // The top three ranks get their grid scaled by 42/34, about 1.24. The scale is set before the
    // child check, so it applies even with no digit template.
    if (rank <= 3)
    {
      Rank.transform.localScale = Vector3.one * 42.0f / 34.0f;
    }
    else
    {
      Rank.transform.localScale = Vector3.one;
    }

    if (Rank.transform.childCount <= 0)
    {
      return;
    }

    Transform tmp = Rank.transform.GetChild(0);
    // Each digit gets its own clone of the template child. For example, rank 12 adds sprites
    // icon_1 and icon_2, and rank 0 or below adds none.
    List<int> dights = SpliteInt(rank);
    foreach (int d in dights)
    {
      GameObject dight = UnityEngine.Object.Instantiate(tmp.gameObject) as GameObject;
      dight.SetActive(true);
      dight.transform.parent = Rank.transform;
      dight.transform.localPosition = Vector3.zero;
      dight.transform.localScale = Vector3.one;
      UISprite numSprite = dight.GetComponent<UISprite>();
      if (null != numSprite)
      {
        numSprite.spriteName = "icon_" + d.ToString();
      }
    }
  }

  protected List<int> SpliteInt(int idx)
  {
    List<int> res = new List<int>();
    // Digits come out most significant first because each is inserted at the front: 305 gives 5,
    // then 0 before it, then 3, so [3, 0, 5]. Zero or negative input returns an empty list.
    while (idx > 0)
    {
      int tmp = idx % 10;
      idx /= 10;
      res.Insert(0, tmp);
    }
    return res;
  }

  void InitDamageItem(MemberRankItemArgs args)
  {
    SetRankValue(args.Rank + 1);
    if (null == args.Info)
    {
      return;
    }
    Damage.text = args.Info.dps.ToString();

    DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
    // A member missing from the user data system leaves name, level and icon as they were, though
    // damage is already written.
    view.PBViewAllianceMember member = dataUser.GetAllianceMember(args.Info.userId);
    if (null == member)
    {
      return;
    }
    Name.text = member.name;
    LvNum.text = member.level.ToString();
    HeroIcon.spriteName = UIUtils.GetUserIcon(member.icon);
  }

  void InitDamageItem(PersonRankItemArgs args)
  {
    SetRankValue(args.Rank + 1);
    if (null == args.Info)
    {
      return;
    }
    Damage.text = args.Info.dps.ToString();
    Name.text = args.Info.nickname;
    LvNum.text = args.Info.level.ToString();
    // Unlike the index overload, AllianceName is written without a null check, so this path needs
    // it assigned.
    AllianceName.text = args.Info.allianceName;
  }

  void Awake()
  {
    XDataAllianceAdventureDamageItem template = GetComponent<XDataAllianceAdventureDamageItem>();
    if (template != null)
    {
      enabled = template.enabled;

      Rank = template.Rank;
      Damage = template.Damage;
      Name = template.Name;
      LvNum = template.LvNum;
      HeroIcon = template.HeroIcon;
      AllianceName = template.AllianceName;
    }
  }
}
