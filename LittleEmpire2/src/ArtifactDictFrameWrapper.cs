/*
 * Fills a table with one cloned entry per artifact config of the quality picked by a tab index.
 * Awake can take the template and table references from a sibling XData component. A tab click
 * calls RefreshDict, which rebuilds the table and asks the UITable to reposition.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using view;
using config;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI.Utils;
using System.Linq;
using LittleEmpire2.GameLogic.HttpMsgSender;


public class ArtifactDictFrameWrapper : MonoBehaviour {

    public GameObject ItemObj;
    public GameObject TableObj;
    private void Awake()
    {
        XDataArtifactDictFrameWrapper xData = base.GetComponent<XDataArtifactDictFrameWrapper>();
        if (xData != null)
        {
            this.enabled = xData.enabled;
            this.ItemObj = xData.ItemObj;
            this.TableObj = xData.TableObj;
        }
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void OnDictTabClick(int idx)
    {
        RefreshDict(idx);
    }

    public void RefreshDict(int idx)
    {
        // Tabs map to descending quality: index 0 gives quality 6, and index 2 gives quality 4.
        int quality = 6 - idx;
        List<PBArtifactConf> all = App.Game.ConfigureMgr.GetAllArtifactConf();
        // Only configs of that quality with type 3 are kept, sorted by gid in ascending order.
        List<PBArtifactConf> artifacts = all.Where<PBArtifactConf>(delegate(PBArtifactConf art)
        {
            return art.quality == quality && art.type.Equals(3);
        }).OrderBy<PBArtifactConf, int>(delegate(PBArtifactConf art)
        {
            return art.gid;
        }).ToList<PBArtifactConf>();
        // Old entries are removed first, so repeated tab clicks do not stack entries.
        this.TableObj.RemoveAllChildren();
        foreach (PBArtifactConf conf in artifacts)
        {
            GameObject item = NGUITools.AddChild(this.TableObj, this.ItemObj);
            item.SetActive(true);
            item.GetComponent<LotteryItem>().RefreshItemByGid(conf.gid, 0, 0, -1);
            item.GetComponent<ItemFrame>().SetItem(conf.gid, 0);
        }
        this.TableObj.GetComponent<UITable>().repositionNow = true;
    }

}
