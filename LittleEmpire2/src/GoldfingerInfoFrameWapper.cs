/*
 * Fills a gold-bonus entry's labels and drives two floating effect labels. SetGoldfingerInfo
 * writes the static texts. SetEffect shows the total-gold label, and the multiplier label when the
 * multiplier is above 1, then starts their tweens. The two finish callbacks hide the labels again.
 * Awake may first replace every label reference with the one on an XData component, so these calls
 * must come after Awake.
 */
using UnityEngine;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;

/// <summary>
/// Shows a gold-bonus entry and plays the floating total-gold and multiplier effects.
/// </summary>
public class GoldfingerInfoFrameWapper : MonoBehaviour
{
    public UILabel Name;
    public UILabel Desc;
    public UILabel LeftCount;
    public UILabel DiamondNum;
    public UILabel GoldNum;
    public UILabel TotalGoldNum;
    public UILabel GoldTimes;

    /// <summary>
    /// Each number is written with plain ToString, and the effect labels TotalGoldNum and GoldTimes
    /// are not touched here.
    /// </summary>
    public void SetGoldfingerInfo(string name, string desc, int diamondNum, int goldNum, int leftCount)
    {
        Name.text = name;
        Desc.text = desc;
        DiamondNum.text = diamondNum.ToString();
        GoldNum.text = goldNum.ToString();
        LeftCount.text = leftCount.ToString();
    }

    /// <summary>
    /// Tweens are reset before playing so repeated calls restart the animation from its start.
    /// </summary>
    public void SetEffect(int totalGold, int goldTimes)
    {
        // Both effect labels need TweenPosition and TweenAlpha components, because GetComponent's
        // result is used without a null check.
        TotalGoldNum.gameObject.SetActive(true);
        TotalGoldNum.gameObject.GetComponent<TweenPosition>().ResetToBeginning();
        TotalGoldNum.gameObject.GetComponent<TweenPosition>().PlayForward();

        TotalGoldNum.gameObject.GetComponent<TweenAlpha>().ResetToBeginning();
        TotalGoldNum.gameObject.GetComponent<TweenAlpha>().PlayForward();

        string totGolText = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1134");
        // Replace swaps every "{0}" in the localized template, so a totalGold of 1500 puts "1500"
        // at each place the template marks.
        totGolText = totGolText.Replace("{0}", totalGold.ToString());
        TotalGoldNum.text = totGolText;

        // The multiplier line only appears for a multiplier above 1; otherwise it is hidden at
        // once.
        if (goldTimes > 1)
        {
            GoldTimes.gameObject.SetActive(true);
            GoldTimes.gameObject.GetComponent<TweenPosition>().ResetToBeginning();
            GoldTimes.gameObject.GetComponent<TweenPosition>().PlayForward();
            GoldTimes.gameObject.GetComponent<TweenAlpha>().ResetToBeginning();
            GoldTimes.gameObject.GetComponent<TweenAlpha>().PlayForward();

            string goldTimesText = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1135");
            goldTimesText = goldTimesText.Replace("{0}", goldTimes.ToString());
            GoldTimes.text = goldTimesText;
        }
        else
        {
            GoldTimes.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Effect finish callbacks hide the labels again after their tweens end.
    /// </summary>
    public void OnTotalGoldFxFinish()
    {
        TotalGoldNum.gameObject.SetActive(false);
    }

    public void OnGoldTimesFxFinish()
    {
        GoldTimes.gameObject.SetActive(false);
    }

    /// <summary>
    /// The XData component also sets this component's enabled flag.
    /// </summary>
    void Awake()
    {
        XDataGoldfingerInfoFrameWapper xdata = GetComponent<XDataGoldfingerInfoFrameWapper>();
        if (xdata != null)
        {
            this.enabled = xdata.enabled;
            this.Name = xdata.Name;
            this.Desc = xdata.Desc;
            this.LeftCount = xdata.LeftCount;
            this.DiamondNum = xdata.DiamondNum;
            this.GoldNum = xdata.GoldNum;
            this.TotalGoldNum = xdata.TotalGoldNum;
            this.GoldTimes = xdata.GoldTimes;
        }
    }
}
