/*
 * Shows one tournament round's reward list and its title. Both public properties redraw on
 * assignment: setting ForwardRoundRewardDataView rebuilds the reward table, and setting
 * ForwardChampionRoundType relabels the title, so the two can be set in either order. Awake first
 * copies the table, label and prefab from an XDataTournamentRewardItem when present, so the
 * widgets exist before either setter runs.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI;

public class TournamentRewardItem : MonoBehaviour {

    public UITable TabCtl;
    public UILabel LabTitle;
    public GameObject GoPrefabReward;

    /// <summary>
    /// The assigned value must be non-null with a non-null roundReward, because Refresh enumerates
    /// it straight away.
    /// </summary>
    public view.ForwardRoundReward ForwardRoundRewardDataView
    {
        get { return mForwardRoundRewardView; }
        set
        {
            mForwardRoundRewardView = value;
            Refresh();
        }
    }

    public view.ForwardChampionRound ForwardChampionRoundType
    {
        get { return mForwardChampionRound; }
        set
        {
            mForwardChampionRound = value;
            RefreshTitle();
        }
    }

    private view.ForwardRoundReward mForwardRoundRewardView;
    private view.ForwardChampionRound mForwardChampionRound;

	// Use this for initialization 
    private void Awake()
    {
        XDataTournamentRewardItem tmpData = GetComponent<XDataTournamentRewardItem>();
        if (tmpData != null)
        {
            enabled = tmpData.enabled;
            TabCtl = tmpData.TabCtl;
            LabTitle = tmpData.LabTitle;
            GoPrefabReward = tmpData.GoPrefabReward;
        }
    }

    /// <summary>
    /// Clears the table and adds one entry per reward, zero-count ones included, then repositions
    /// it. Each entry shows its own reward tip when clicked.
    /// </summary>
    private void Refresh()
    {
        TabCtl.gameObject.RemoveAllChildren(); 
        foreach (var tmpReward in mForwardRoundRewardView.roundReward)
        {
            GameObject tmpItem = GameObject.Instantiate(GoPrefabReward) as GameObject;
            XDataLotteryItem tmpPW = tmpItem.GetComponent<XDataLotteryItem>();
            tmpPW.gameObject.SetActive(true);
            tmpPW.GetComponent<LotteryItem>().RefreshItemByGid(
            tmpReward.type,
            tmpReward.level,
            tmpReward.count);
            tmpPW.gameObject.AddToParent(TabCtl.gameObject);
            UIEventListener.Get(tmpPW.gameObject).onClick = delegate(GameObject go)
            {
                LotteryItem tmpObj = go.GetComponent<LotteryItem>();
                UIUtils.OnIconClickShowTips(tmpObj.Reward.type, tmpObj.Reward.level, false);
            };
        }
        TabCtl.Reposition();
    }

    /// <summary>
    /// Maps four round values to their own title keys, and every other value falls to text_2457.
    /// </summary>
    private void RefreshTitle()
    {
        string tmpText = string.Empty;
        switch (mForwardChampionRound)
        {
            case view.ForwardChampionRound.ForwardChampionRound_Challenge:
                tmpText = "text_2458";
                break;
            case view.ForwardChampionRound.ForwardChampionRound_Dim:
                tmpText = "text_2512";
                break;
            case view.ForwardChampionRound.ForwardChampionRound_Diamond:
                tmpText = "text_2496";
                break;
            case view.ForwardChampionRound.ForwardChampionRound_Platinum:
                tmpText = "text_2495";
                break;
            default:
                tmpText = "text_2457";
                break;
        }

        LabTitle.text = MultilanguageMgr.GetMutiText(tmpText);
    }
}
