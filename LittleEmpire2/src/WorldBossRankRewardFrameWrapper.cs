/*
 * Fills a grid with one item per rank reward config entry, using the alliance boss table instead
 * of the world boss table when the frame singleton's AllianceBoss flag is set. The grid and
 * template references can be taken from an XData companion in Awake.
 */
using UnityEngine;
using System.Collections.Generic;

public class WorldBossRankRewardFrameWrapper : MonoBehaviour
{
    public GameObject GridObj;
    public GameObject ItemObj;

    void Start()
    {
    }

    void Update()
    {
    }

	public void InitUI()
	{
        List<config.PBBossRankRewardConf> allConf = LittleEmpire2.App.Game.ConfigureMgr.Cfg.bossRankConf;
        if (LittleEmpire2.GameLogic.UI.WorldBossRankRewardFrame.Instance.AllianceBoss)
        {
            allConf = LittleEmpire2.App.Game.ConfigureMgr.Cfg.allianceBossRankConf;
        }
        // Each item also receives the entry before it, which is null for the first, so it can work
        // out its rank range from the previous threshold.
        config.PBBossRankRewardConf prev = null;
        foreach (var conf in allConf)
        {
            var go = NGUITools.AddChild(GridObj, ItemObj);
            go.SetActive(true);
            WorldBossRankItem item = go.GetComponent<WorldBossRankItem>();
            item.InitUI(conf, prev);
            prev = conf;
        }
        // Tells the UIGrid to lay out the newly added items.
        GridObj.GetComponent<UIGrid>().repositionNow = true;
	}
	
	void CloseUI()
	{
        LittleEmpire2.App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.WorldBossRankRewardFrame, false);
	}

    void Awake()
    {
        XDataWorldBossRankRewardFrameWrapper xdata = GetComponent<XDataWorldBossRankRewardFrameWrapper>();
        if (xdata != null)
        {
            enabled = xdata.enabled;
            GridObj = xdata.GridObj;
            ItemObj = xdata.ItemObj;
        }
    }
}
