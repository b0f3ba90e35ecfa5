/*
 * Shows one world boss reward entry, for either a ranking reward or a score reward. Each Init
 * fills the reward icons and description, then shows the claim state. SetRequestParams stores gid,
 * type and index, which OnObtain later sends through HttpWorldBossSender, so it must be called
 * before the claim button is used. Awake copies widget references from XDataWorldBossRewardItem.
 */
using System.Collections.Generic;
using config;
using LittleEmpire2;
using UnityEngine;
using LittleEmpire2.GameLogic.HttpMsgSender;

/// <summary>
/// 世界BOSS奖励子项
/// </summary>
public class WorldBossRewardItem : MonoBehaviour
{
    /// <summary>
    /// 物品排列
    /// </summary>
    public GameObject GridObj;

    /// <summary>
    /// 物品
    /// </summary>
    public GameObject Item;

    /// <summary>
    /// 奖励描述
    /// </summary>
    public UILabel RewardDesc;
    
    /// <summary>
    /// 可领取
    /// </summary>
    public GameObject CanObtain;

    /// <summary>
    /// 已领取
    /// </summary>
    public GameObject AlreadyObtain;

    /// <summary>
    /// Set only by SetRequestParams; stays 0 if that is never called.
    /// </summary>
    private int type;

    private int index;

    private int gid;

    void Start () 
    {
	
	}
	
	void Update () 
    {
	
	}

    /// <summary>
    /// 领取奖励
    /// </summary>
    public void OnObtain()
    {
        // The sender takes gid, type and index in that order, unlike SetRequestParams, which takes
        // index, gid and type.
        HttpWorldBossSender.SendPBWorldBossGetRewardMessage(gid,type,index);
    }

    /// <summary>
    /// 排名奖励初始化
    /// </summary>
    /// <param name="rewards"></param>
    /// <param name="desc"></param>
    /// <param name="status"></param>
    public void Init(List<PBConfReward> rewards, string desc, int status)
    {
        initRewards(rewards);
        this.RewardDesc.text = desc;
        updateStatus(status);
    }

    /// <summary>
    /// 积分奖励初始化
    /// </summary>
    /// <param name="conf"></param>
    /// <param name="status"></param>
    public void Init(PBBossScoreRewardConf conf, int status)
    {
        initRewards(conf.reward);
        // The description is the localized text formatted with the configured highScore.
        this.RewardDesc.text = string.Format(MultilanguageMgr.GetMutiText("text_2140"), conf.highScore);
        updateStatus(status);
    }

    /// <summary>
    /// 设置领取奖励协议的请求参数
    /// </summary>
    /// <param name="index">领取奖励次数的列表下标</param>
    /// <param name="gid">奖励gid</param>
    /// <param name="type">奖励类型</param>
    public void SetRequestParams(int index, int gid, int type)
    {
        this.index = index;
        this.gid = gid;
        this.type = type;
    }

    /// <summary>
    /// 根据状态进行展示
    /// </summary>
    /// <param name="status"></param>
    private void updateStatus(int status)
    {
        // Status values other than 0, 1 and 2 leave both widgets as they were.
        switch (status)
        {
            //可领取状态
            case 0:
                CanObtain.SetActive(true);
                AlreadyObtain.SetActive(false);
                break;
            //已领取状态
            case 1:
                CanObtain.SetActive(false);
                AlreadyObtain.SetActive(true);
                break;
            //不可领取状态
            case 2:
                CanObtain.SetActive(false);
                AlreadyObtain.SetActive(false);
                break;
        }
    }

    private void initRewards(List<PBConfReward> rewards)
    {
        // Adds children to GridObj without clearing earlier ones.
        foreach (PBConfReward reward in rewards)
        {
            GameObject item = NGUITools.AddChild(GridObj, Item);
            item.SetActive(true);
            item.GetComponent<LotteryItem>().RefreshItemByGid(reward.type, reward.level, reward.count);
        }
    }

    /// <summary>
    /// Copies widget references before either Init method uses them.
    /// </summary>
    void Awake()
    {
        XDataWorldBossRewardItem tmpItem = GetComponent<XDataWorldBossRewardItem>();
        if (tmpItem != null)
        {
            this.enabled = tmpItem.enabled;
            this.GridObj = tmpItem.GridObj;
            this.Item = tmpItem.Item;
            this.RewardDesc = tmpItem.RewardDesc;
            this.CanObtain = tmpItem.CanObtain;
            this.AlreadyObtain = tmpItem.AlreadyObtain;
        }
    }
}
