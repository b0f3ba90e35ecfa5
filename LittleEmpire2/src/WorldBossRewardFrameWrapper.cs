/*
 * Shows the world boss reward list in two tabs. Type 0 lists score rewards up to the score cap for
 * the current boss level, with statuses read from a bit mask. Type 1 lists two rows per boss, kill
 * and last-beat, with statuses read from flat gid, status lists. Each refresh rebuilds the rows
 * and decides whether the claim-all button is shown. Tab changes pick which list is drawn.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.SkillPlayer;

public class WorldBossRewardFrameWrapper : MonoBehaviour
{
    public GameObject ListObj;
    public GameObject RewardItem;
    public UIToggle ScoreTab;
    public UIToggle KillTab;
    public UIScrollView Scroll;
    public UILabel Damage;
    public UILabel Score;
    public UILabel Rank;
    public GameObject ObtainAll;
    /// <summary>
    /// Selected tab: 0 for score rewards, 1 for kill rewards.
    /// </summary>
    private int Type = 0;

    void Start()
    {
    }

    void Update()
    {
    }

    private int getMaxScore()
    {
        var list = LittleEmpire2.App.Game.ConfigureMgr.Cfg.bossDpsScoreConf;
        int bosslevel = LittleEmpire2.GameLogic.UI.WorldBossRewardFrame.Instance.BossLevel;
        int score = 0;
        // The config is expected in ascending bossLevel order. The last entry at or below the
        // current level wins; for example levels 0, 5 and 10 with scores 100, 200 and 300 give 200
        // at level 7, and an empty list gives 0.
        foreach (var conf in list)
        {
            if (conf.bossLevel > bosslevel)
                break;
            score = conf.score;
        }
        return score;
    }

    private int getBit(int value, int index)
    {
        // Returns 1 when bit index of value is set; for example value 5 with index 2 gives 1.
        int bit = value & (1 << index);
        return bit > 0 ? 1 : 0;
    }

    private void RefreshUI()
    {
        var data = LittleEmpire2.App.Game.DataSysMgr.DataSysUser.ViewUser.userBossWar;
        Score.text = data.score.ToString();
        Rank.text = data.rank.ToString();
        Damage.text = data.dps.ToString();
        Scroll.ResetPosition();
        // Old rows are removed and the scroll is reset before rebuilding, so switching tabs never
        // mixes the two lists.
        ListObj.RemoveAllChildren();
        refreshAllObtain();
        if (Type == 0)
        {
            int state = data.getRewardStatus;
            int scoreMax = getMaxScore();
            List<config.PBBossScoreRewardConf> allConf = LittleEmpire2.App.Game.ConfigureMgr.Cfg.bossScoreRewardConf;
			for (int i = 0; i < allConf.Count; i++)
			{
				config.PBBossScoreRewardConf conf = allConf[i];
                // Rows above the score cap are skipped, but i stays the position in the full
                // config, so the bit read and the request index still line up with that entry.
                if (conf.highScore > scoreMax)
                    continue;
                int status = getBit(state, i);
                // A score below the row's threshold forces status 2 whatever the bit says.
                if (data.score < conf.highScore)
                {
                    status = 2;
                }
                var go = NGUITools.AddChild(ListObj, RewardItem);
                go.SetActive(true);
                WorldBossRewardItem item = go.GetComponent<WorldBossRewardItem>();
                item.Init(conf, status);
                item.SetRequestParams(i, 0, 2);
			}
        }
        else if (Type == 1)
        {
            List<config.PBBossConf> allConf = LittleEmpire2.App.Game.ConfigureMgr.Cfg.bossConf;
            foreach (var conf in allConf)
            {
                config.PBWarriorItemConf warrior = LittleEmpire2.App.Game.ConfigureMgr.GetWarriorConf(conf.gid);
                var go = NGUITools.AddChild(ListObj, RewardItem);
                go.SetActive(true);
                // killedBoss and lastBeatBoss are flat gid, status lists: the status follows its
                // gid, and a gid that is not listed gives status 2.
                int indx = data.killedBoss.IndexOf(conf.gid);
                int status = indx == -1 ? 2 : data.killedBoss[indx + 1];
                string desc = String.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2141"), LittleEmpire2.MultilanguageMgr.GetMutiText(warrior.nameId));
                WorldBossRewardItem item = go.GetComponent<WorldBossRewardItem>();
                item.Init(conf.killRewards, desc, status);
                item.SetRequestParams(0, conf.gid, 3);
                go = NGUITools.AddChild(ListObj, RewardItem);
                go.SetActive(true);
                desc = String.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2142"), LittleEmpire2.MultilanguageMgr.GetMutiText(warrior.nameId));
                item = go.GetComponent<WorldBossRewardItem>();
                indx = data.lastBeatBoss.IndexOf(conf.gid);
                status = indx == -1 ? 2 : data.lastBeatBoss[indx + 1];
                item.Init(conf.lastBeatRewards, desc, status);
                item.SetRequestParams(0, conf.gid, 4);
            }
        }
        ListObj.GetComponent<UIGrid>().repositionNow = true;
    }

	private void refreshAllObtain()
	{
		bool hasClaimable = false;
        var data = LittleEmpire2.App.Game.DataSysMgr.DataSysUser.ViewUser.userBossWar;
        int state = data.getRewardStatus;
        int scoreMax = getMaxScore();
        List<config.PBBossScoreRewardConf> allConf = LittleEmpire2.App.Game.ConfigureMgr.Cfg.bossScoreRewardConf;
		for (int i = 0; i < allConf.Count; i++)
		{
            config.PBBossScoreRewardConf conf = allConf[i];
            if (conf.highScore > scoreMax)
                continue;
            int status = getBit(state, i);
            if (data.score < conf.highScore)
            {
                status = 2;
            }
			// Claim-all is shown as soon as any score row, kill row or last-beat row works out to
			// status 0, using the same status rules as RefreshUI.
			if (status == 0)
			{
                hasClaimable = true;
				break;
			}
		}
        if (!hasClaimable)
        {
            List<config.PBBossConf> bossConf = LittleEmpire2.App.Game.ConfigureMgr.Cfg.bossConf;
            foreach (var conf in bossConf)
            {
                int indx = data.killedBoss.IndexOf(conf.gid);
                int status = indx == -1 ? 2 : data.killedBoss[indx + 1];
                if (status == 0)
                {
                    hasClaimable = true;
                    break;
                }
                indx = data.lastBeatBoss.IndexOf(conf.gid);
                status = indx == -1 ? 2 : data.lastBeatBoss[indx + 1];
                if (status == 0)
                {
                    hasClaimable = true;
                    break;
                }
            }
        }
		this.ObtainAll.SetActive(hasClaimable);
	}

    public void OnToggleChange()
    {
        // The active toggle is read from group 3; a toggle that is neither tab falls back to type
        // 0, and choosing the current type again does not rebuild.
        UIToggle toggle = UIToggle.GetActiveToggle(3);
        int type = 0;
        if (toggle == ScoreTab)
        {
            type = 0;
        }
        else if (toggle == KillTab)
        {
            type = 1;
        }
        if (type == this.Type)
            return;
        this.Type = type;
        RefreshUI();
    }

    public void ObtainAllClick()
    {
        LittleEmpire2.GameLogic.HttpMsgSender.HttpWorldBossSender.SendPBWorldBossGetRewardMessage(0, 5, 0);
    }

    void CloseUI()
    {
        LittleEmpire2.App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.WorldBossRewardFrame, false);
    }

    void Awake()
    {
        // Copies the enabled flag and all scene references from the XData companion when one is
        // attached.
        XDataWorldBossRewardFrameWrapper xdata = GetComponent<XDataWorldBossRewardFrameWrapper>();
        if (xdata != null)
        {
            enabled = xdata.enabled;
            ListObj = xdata.ListObj;
            RewardItem = xdata.RewardItem;
            ScoreTab = xdata.ScoreTab;
            KillTab = xdata.KillTab;
            Scroll = xdata.Scroll;
            Damage = xdata.Damage;
            Rank = xdata.Rank;
            Score = xdata.Score;
            ObtainAll = xdata.ObtainAll;
        }
    }
}
