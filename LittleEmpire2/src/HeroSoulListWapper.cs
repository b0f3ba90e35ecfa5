/*
 * Builds the hero soul fragment list. It gathers owned fragments that have a soul config and adds
 * zero-count entries for configured souls whose showType is Reference and that are not owned. It
 * then sorts them and splits their gids into rows of four for the InfiniteListPopulator. Below
 * user level 9 only the first row is built. NoSouls appears when nothing qualifies. Awake copies
 * references from an XData component and gets or adds the populator.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using view;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.Base.InfiniteList;

public class HeroSoulListWapper : UnityEngine.MonoBehaviour
{
	public    	UnityEngine.GameObject			 	GridImprint	;
	public    	UnityEngine.GameObject			 	ImprintItem	;
    public      UnityEngine.GameObject              NoSouls     ;
	public      UILabel                             HeroCount   ;

    /// <summary>
    /// Awake resolves this field on the XData component's populator object.
    /// </summary>
    public      InfiniteListPopulator populator = null;
    
	void Start()
	{
	}

	void Update()
	{
	}

    private void InitHeroListUI()
    {
        InitImprintList();
    }

    void   RefreshCurrentList()
    {
        // Invoke finds the method by its name string after 0.2 s, so renaming InitImprintList
        // silently stops this refresh.
        Invoke("InitImprintList", 0.2f);
    }
    private int DefaultComparator(PBViewHero lhs, PBViewHero rhs)
    {
        if(lhs.heroState == rhs.heroState 
        && lhs.GetQuality() == rhs.GetQuality()
        && lhs.upgrade == rhs.upgrade
        && lhs.level == rhs.level)
        {
            return 0;
        }

        return lhs.heroState < rhs.heroState
        || (lhs.heroState == rhs.heroState && lhs.GetQuality() < rhs.GetQuality())
        || (lhs.heroState == rhs.heroState && lhs.GetQuality() == rhs.GetQuality() && lhs.upgrade < rhs.upgrade)
        || (lhs.heroState == rhs.heroState && lhs.GetQuality() == rhs.GetQuality() && lhs.upgrade == rhs.upgrade && lhs.level < rhs.level)
        ? 1 : -1;
    }

    /// <summary>
    /// Returns 1 when lhs ranks lower, so the sort is descending: recruit state first, then
    /// quality, then count. For example, counts 5 and 3 with equal state and quality return -1,
    /// putting 5 first.
    /// </summary>
    private int DefaultSoulComparator(PBViewSoulFragment lhs, PBViewSoulFragment rhs)
    {
        if(lhs.GetQuality() == rhs.GetQuality()
        && lhs.GetSoulRecruitState() == rhs.GetSoulRecruitState()
        && lhs.count == rhs.count)
        {
            return 0;
        }

        return lhs.GetSoulRecruitState() < rhs.GetSoulRecruitState()
        || (lhs.GetSoulRecruitState() == rhs.GetSoulRecruitState() && lhs.GetQuality() < rhs.GetQuality())
        || (lhs.GetSoulRecruitState() == rhs.GetSoulRecruitState() && lhs.GetQuality() == rhs.GetQuality() && lhs.count < rhs.count)
        ? 1 : -1;
    }

    private void InitImprintList()
    {
        // Hidden first and shown again at the end only when no fragment qualifies.
        NoSouls.SetActive(false);

        var stoneSys = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(200) as DataSysWarrior;

        List<int> soulIds = new List<int>();
        List<PBViewSoulFragment> tempList = new List<PBViewSoulFragment>();
        foreach (var dataStone in stoneSys.GetSoulDic().Values)
        {
            // Fragments with no soul config are neither listed nor recorded in soulIds.
            if (LittleEmpire2.App.Game.ConfigureMgr.GetSoulConf(dataStone.gid) == null)
            {
                continue;
            }
            tempList.Add(dataStone);
            soulIds.Add(dataStone.gid);
        }

        var soulConfigs = LittleEmpire2.App.Game.ConfigureMgr.GetSoulDic();
        foreach(var key in soulConfigs.Keys)
        {
            //如果不在本阵营内，则不显示
            if(soulConfigs[key].showType != (int)SoulShowType.SoulShowType_Reference)
            {
                continue;
            }
            //有碎片，则不显示
            if(soulIds.Contains(key))
            {
                continue;
            }
            else
            {
                PBViewSoulFragment soulFragment = new PBViewSoulFragment();
                soulFragment.gid = key;
                soulFragment.count = 0;
                tempList.Add(soulFragment);
            }
        }
        // List.Sort is not stable, so fragments that compare equal may appear in any order.
        tempList.Sort(DefaultSoulComparator);

        ArrayList arrayList = new ArrayList();

        var userSys = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
        // 等级开启条件
        if(userSys.ViewUser.level < 9)
        {
            for (int arrayIdx = 0; arrayIdx < 4; arrayIdx = arrayIdx + 4)
            {
                List<int> list = new List<int>();
                for (int listIdx = arrayIdx; listIdx < tempList.Count && listIdx < arrayIdx + 4; listIdx++)
                {
                    list.Add(tempList[listIdx].gid);
                }
                if (list.Count > 0)
                {
                    arrayList.Add(list);
                }
            }
        }
        else
        {
            // At level 9 or above every fragment is placed; 10 fragments give rows of 4, 4 and 2.
            for (int arrayIdx = 0; arrayIdx < tempList.Count; arrayIdx = arrayIdx + 4)
            {
                List<int> list = new List<int>();
                for (int listIdx = arrayIdx; listIdx < tempList.Count && listIdx < arrayIdx + 4; listIdx++)
                {
                    list.Add(tempList[listIdx].gid);
                }
                if (list.Count > 0)
                {
                    arrayList.Add(list);
                }
            }
        }

        populator.InitTableView(arrayList, 0);

        // The empty check uses the fragment count, which is zero exactly when no row was added.
        if (tempList.Count == 0)
        {
            NoSouls.SetActive(true);
        }
    }


	void Awake()
	{
		var tempComponent = GetComponent<XDataHeroSoulListWapper>();
		if (tempComponent != null)
		{
			this.enabled = tempComponent.enabled;
			GridImprint = tempComponent.GridImprint;
			ImprintItem = tempComponent.ImprintItem;
            NoSouls = tempComponent.NoSouls;
			HeroCount = tempComponent.HeroCount;
            // The populator is taken from the XData populator's GameObject, and one is added there
            // if that object lacks it.
            if (tempComponent.populator != null)
            {
                this.populator = tempComponent.populator.gameObject.GetComponent<InfiniteListPopulator>();
                if (this.populator == null)
                {
                    this.populator = tempComponent.populator.gameObject.AddComponent<InfiniteListPopulator>();
                }
            }
		}
	}
};
