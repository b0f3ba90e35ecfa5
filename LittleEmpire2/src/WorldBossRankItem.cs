/*
 * Builds one row of world boss rank rewards. InitUI labels the row with a single rank or a rank
 * range, then adds one LotteryItem child under GridObj per configured reward. Awake copies widget
 * references from XDataWorldBossRankItem.
 */
using UnityEngine;
using LittleEmpire2;
using config;

/// <summary>
/// 世界BOSS排行榜子项
/// </summary>
public class WorldBossRankItem : MonoBehaviour
{
    /// <summary>
    /// 排名
    /// </summary>
    public UILabel RankLabel;

    /// <summary>
    /// 物品排列
    /// </summary>
    public GameObject GridObj;

    /// <summary>
    /// 物品
    /// </summary>
    public GameObject ItemObj;
    
    void Start () 
    {
	
	}
	
	void Update () 
    {
	
	}

    public void InitUI(PBBossRankRewardConf conf, PBBossRankRewardConf pre)
    {
        // Ranks are shown one higher than stored. With no previous row, or consecutive ranks, one
        // rank shows. Otherwise a range shows, e.g. previous rank 2 and this rank 9 display 4 to
        // 10.
        if (pre == null || conf.rank - pre.rank == 1)
        {
            RankLabel.text = string.Format(MultilanguageMgr.GetMutiText("text_2221"), conf.rank + 1);
        }
        else
        {
            RankLabel.text = string.Format(MultilanguageMgr.GetMutiText("text_2220"), pre.rank + 2, conf.rank + 1);
        }

        // Each call adds children without removing earlier ones.
        foreach (PBConfReward reward in conf.rewards)
        {
            GameObject item = NGUITools.AddChild(GridObj, ItemObj);
            item.SetActive(true);
            item.GetComponent<LotteryItem>().RefreshItemByGid(reward.type, reward.level, reward.count);
        }
    }

    void Awake()
    {
        XDataWorldBossRankItem tmpItem = GetComponent<XDataWorldBossRankItem>();
        if (tmpItem != null)
        {
            this.enabled = tmpItem.enabled;
            this.RankLabel = tmpItem.RankLabel;
            this.GridObj = tmpItem.GridObj;
            this.ItemObj = tmpItem.ItemObj;
        }
    }
}
