/*
 * Holds the references for one alliance battle report row, where the left and right sides each
 * have an icon, name, rank and score label. Awake swaps in the objects from an XData template
 * component when one is attached; nothing in this class sets their text.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.Utils;

public class AllianceBattleReportInfo : MonoBehaviour
{
  public LotteryItem LeftIcon;
  public LotteryItem RightIcon;
  public UILabel LeftName;
  public UILabel LeftRank;
  public UILabel LeftScore;
  public UILabel RightName;
  public UILabel RightRank;
  public UILabel RightScore;

  /// <summary>
  /// Copies the references from the XData template when one is present. Each icon reuses an
  /// existing LotteryItem, or adds one only when none exists.
  /// </summary>
  void Awake()
  {
    XDataAllianceBattleReportInfo template = GetComponent<XDataAllianceBattleReportInfo>();
    if (template != null)
    {
      enabled = template.enabled;

      // A null template icon leaves the inspector-wired LeftIcon in place, unlike the labels
      // below.
      if (template.LeftIcon != null)
      {
        LeftIcon = template.LeftIcon.gameObject.GetComponent<LotteryItem>();
        if (LeftIcon == null)
        {
          LeftIcon = template.LeftIcon.gameObject.AddComponent<LotteryItem>();
        }
      }

      if (template.RightIcon != null)
      {
        RightIcon = template.RightIcon.gameObject.GetComponent<LotteryItem>();
        if (RightIcon == null)
        {
          RightIcon = template.RightIcon.gameObject.AddComponent<LotteryItem>();
        }
      }

      //代理其他属性
      LeftName = template.LeftName;
      // Labels are copied even when null, so a null template label clears the inspector reference.
      LeftRank = template.LeftRank;
      LeftScore = template.LeftScore;
      RightName = template.RightName;
      RightRank = template.RightRank;
      RightScore = template.RightScore;
    }
  }
}
