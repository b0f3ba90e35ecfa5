/*
 * Fills the information panel for a union boss. Awake takes its widget references from an
 * XDataUnionBossIntelligenceFrameWrapper when present. InitUI fills the icon, the description and
 * three reward grids from a PBAllianceBossConf and the player's boss-war view, and OnClose
 * deactivates the frame. Each grid entry is a clone of RewardObj.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using config;
using view;
using System.Collections.Generic;

public class UnionBossIntelligenceFrameWrapper : MonoBehaviour
{
    public GameObject BossIcon;
    public UILabel BossDesc;
    public GameObject RewardObj;
    public GameObject KillGrid;
    public GameObject LastGrid;
    public GameObject DPSGrid;

    private void Start()
    {
    }

    void Update()
    {
    }

    /// <summary>
    /// Looks up the boss by gid in the player's allBossView. A boss not found there is treated as
    /// level 0, and that level also drives the icon and the scaled DPS rewards.
    /// </summary>
    public void InitUI(PBAllianceBossConf conf)
    {
        List<PBViewAllianceBoss> bossLst =
            App.Game.DataSysMgr.DataSysUser.ViewUser.userAllianceBossWar.allBossView;
        PBViewAllianceBoss curBoss = bossLst.Find(e => e.gid == conf.gid);
        int level = curBoss == null ? 0 : curBoss.level;

        BossIcon.GetComponent<LotteryItem>().RefreshItemByGid(conf.gid, level, 0, -1);

        var warrInfoConf = App.Game.ConfigureMgr.GetWarriorConf(conf.gid);
        BossDesc.text = MultilanguageMgr.GetMutiText(warrInfoConf.descId);

        foreach(var reward in conf.killRewards)
        {
            // Each reward clones RewardObj under the grid, activates the clone, and shows the
            // reward's type, level and count.
            var go = NGUITools.AddChild(KillGrid, RewardObj);
            go.SetActive(true);
            go.GetComponent<LotteryItem>().RefreshItemByGid(reward.type, reward.level, (int)reward.count);
        }

        foreach (var reward in conf.lastBeatRewards)
        {
            var go = NGUITools.AddChild(LastGrid, RewardObj);
            go.SetActive(true);
            go.GetComponent<LotteryItem>().RefreshItemByGid(reward.type, reward.level, (int)reward.count);
        }

        // The DPS grid always gets exactly two entries, gold then score, each computed as base +
        // grow × level. For example, goldRewardBase 100 and goldRewardGrow 20 at level 3 give 160.
        var dpsRew = NGUITools.AddChild(DPSGrid, RewardObj);
        dpsRew.SetActive(true);
        int rewardAmount = conf.goldRewardBase + conf.goldRewardGrow * level;
        dpsRew.GetComponent<LotteryItem>().RefreshItemByGid(98000001, 0, rewardAmount);

        dpsRew = NGUITools.AddChild(DPSGrid, RewardObj);
        dpsRew.SetActive(true);
        rewardAmount = conf.scoreRewardBase + conf.scoreRewardGrow * level;
        dpsRew.GetComponent<LotteryItem>().RefreshItemByGid(98000014, 0, rewardAmount);
    }

	public void OnSummonClick()
	{
        
	}

	public void OnClose()
	{
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.UnionBossIntelligenceFrame);
	}

	void Awake()
	{
		var wrapper = base.GetComponent<XDataUnionBossIntelligenceFrameWrapper>();
		if(wrapper != null)
		{
			enabled = wrapper.enabled;
			BossIcon = wrapper.BossIcon;
			BossDesc = wrapper.BossDesc;
			RewardObj = wrapper.RewardObj;
			KillGrid = wrapper.KillGrid;
			LastGrid = wrapper.LastGrid;
			DPSGrid = wrapper.DPSGrid;
		}
	}
}
