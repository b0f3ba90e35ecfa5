/*
 * Fills a UITable with one formation fragment item per PBFormationConf and can ask each existing
 * item to refresh. Load clears the table, clones GoFormationItem for each config, and repositions
 * once after all are added; each clone must carry both XDataHeroFightAtlasFormationFragItem and
 * HeroFightAtlasFormationFragItem components.
 */
using config;
using LittleEmpire2.UnityEx;
using System.Collections.Generic;
using UnityEngine;

public class FightAtlasListContainer : MonoBehaviour
{
    public UITable TabCtl;
    public GameObject GoFormationItem;
    public UIWidget WdBackground;

    void Awake()
    {
        XDataFightAtlasListContainer xData = GetComponent<XDataFightAtlasListContainer>();
        if (xData != null)
        {
            enabled = xData.enabled;
            TabCtl = xData.TabCtl;
            GoFormationItem = xData.GoFormationItem;
            WdBackground = xData.WdBackground;
        }
    }

	public void Load(List<PBFormationConf> confs)
    {
        TabCtl.gameObject.RemoveAllChildren();
        foreach(var conf in confs)
        {
            var go = GameObject.Instantiate(GoFormationItem) as GameObject;
            var xData = go.GetComponent<XDataHeroFightAtlasFormationFragItem>();
            // Clones are switched on here, so an inactive template still yields visible items.
            xData.gameObject.SetActive(true);
            var item = xData.GetComponent<HeroFightAtlasFormationFragItem>();
            item.FormationConf = conf;
            xData.gameObject.AddToParent(TabCtl.gameObject);
        }
        TabCtl.Reposition();
    }
    public void Refresh()
    {
        if (TabCtl!=null&& TabCtl.GetChildList().Count!=0)
        {
            for (int i = 0; i < TabCtl.GetChildList().Count; i++)
            {
                // Every child of TabCtl must carry HeroFightAtlasFormationFragItem.
                TabCtl.GetChildList()[i].gameObject.GetComponent<HeroFightAtlasFormationFragItem>().Refresh();
            }
        }
    }
}
