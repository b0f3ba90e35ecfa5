/*
 * Fills one row of crusade history: a localized index label, two counters for two specific reward
 * types, and a single lottery slot for all other rewards.
 */
using UnityEngine;
using LittleEmpire2;


public class CrusadeSummaryItem : MonoBehaviour
{
    public GameObject LotteryObj;
    public UILabel CoinLabel;
    public UILabel MedalLabel;
    public UILabel IndexLabel;
   
	void Start () {
	
	}
	
	void Update () {
	
	}

    public void InitItem(int index , view.PBViewCrusade.PBHistoryReward re)
    {
        // index is zero-based, so 0 becomes 1 in the format.
        IndexLabel.text = string.Format(MultilanguageMgr.GetMutiText("text_1776"), index + 1);
        // Both counters start at "0" so that types missing from the list still show a value.
        CoinLabel.text = "0";
        MedalLabel.text = "0";
        foreach (view.PBViewReward rewarditem in re.rewards)
        {
            if (rewarditem.type == 98000001)
            {
                CoinLabel.text = rewarditem.count.ToString();
            }
            else if (rewarditem.type == 98000016)
            {
                MedalLabel.text = rewarditem.count.ToString();
            }
            else
            {
                // Every other reward refreshes the same LotteryObj, so only the last of them stays
                // visible.
                LotteryObj.GetComponent<LotteryItem>().RefreshRewardItem(rewarditem, false);
            }
        }
    }
    void Awake()
    {
        XDataCrusadeSummaryItem xDate = GetComponent<XDataCrusadeSummaryItem>();
        if (xDate != null)
        {
            this.enabled = xDate.enabled;
            this.LotteryObj = xDate.LotteryObj;
            this.CoinLabel = xDate.CoinLabel;
            this.MedalLabel = xDate.MedalLabel;
            this.IndexLabel = xDate.IndexLabel;
        }
    }
}
