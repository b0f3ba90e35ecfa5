/*
 * Shows the rewards for one rank tier. Assigning DanGradingConf at once rebuilds the reward table
 * from its rewards list and sets the rank title from its nameId. Each reward becomes a copy of
 * GoPrefabReward, filled through its LotteryItem, placed under TabCtl and given a click handler
 * that opens item tips. Awake first swaps in the widget references of an XDataCrossPvpRewardItem
 * on the same object when one exists.
 */
using UnityEngine;
using config;
using view;
using LittleEmpire2;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI.Utils;

public class CrossPvpRewardItem : MonoBehaviour
{
    public UILabel RankName;
    public UITable TabCtl;
    public GameObject GoPrefabReward;
    PBDanGradingConf mDanGradingConf;
    public PBDanGradingConf DanGradingConf
    {
        get { return mDanGradingConf; }
        // Every assignment rebuilds the table, even when the conf is the same one. Refresh reads
        // the conf's rewards, so a null value is not expected.
        set
        {
            mDanGradingConf = value;
            Refresh();
        }
    }
    void Awake()
    {
        XDataCrossPvpRewardItem xDate = GetComponent<XDataCrossPvpRewardItem>();
        if (xDate != null)
        {
            this.enabled = xDate.enabled;
            this.RankName = xDate.RankName;
            this.TabCtl = xDate.TabCtl;
            this.GoPrefabReward = xDate.GoPrefabReward;
        }
    }
    void Refresh()
    {
        TabCtl.gameObject.RemoveAllChildren();
        foreach (PBConfReward conf in DanGradingConf.rewards)
        {
            GameObject item = GameObject.Instantiate(GoPrefabReward) as GameObject;
            XDataLotteryItem itemLottery = item.GetComponent<XDataLotteryItem>();
            itemLottery.gameObject.SetActive(true);
            itemLottery.GetComponent<LotteryItem>().RefreshItemByGid(conf.type, conf.level, conf.count);
            itemLottery.gameObject.AddToParent(TabCtl.gameObject);
            // The handler reads the Reward stored on the clicked LotteryItem rather than the
            // loop's conf, so the tips follow what RefreshItemByGid recorded.
            UIEventListener.Get(itemLottery.gameObject).onClick = go =>
            {
                UIUtils.OnIconClickShowTips(go.GetComponent<LotteryItem>().Reward.type, go.GetComponent<LotteryItem>().Reward.level, false);
            };
        }
        TabCtl.Reposition();
        RankName.text = MultilanguageMgr.GetMutiText(mDanGradingConf.nameId);
    }
}
