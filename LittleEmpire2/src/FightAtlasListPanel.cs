/*
 * Lists formations of one quality in a pooled scroll view, three per row. RefreshByQuality groups
 * the matching configs into FormationPoolItemData rows, and the pool's item callback loads each
 * row into a FightAtlasListContainer one frame later. FormationPoolItemData holds a row's configs.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.UnityEx;
using System.Collections.Generic;
using UnityEngine;

public class FightAtlasListPanel : MonoBehaviour
{
    public UIScrollViewPool ScrollViewPoolCtl;

    void Awake()
    {
        XDataFightAtlasListPanel xData = GetComponent<XDataFightAtlasListPanel>();
        if (xData != null)
        {
            enabled = xData.enabled;
            ScrollViewPoolCtl = xData.ScrollViewPoolCtl;
        }
    }

    public void RefreshByQuality(int quality)
    {
        var list = new List<PoolItemData>();
        var confLi = new List<config.PBFormationConf>();
        var tab = ScrollViewPoolCtl.GoPrefabItemParent.GetComponent<UITable>();
        // If the table already has rows, they are only refreshed and repositioned and the method
        // returns, so quality only takes effect when the table is empty.
        if (tab != null && tab.GetChildList().Count!=0)
        {
            for (int i = 0; i < tab.GetChildList().Count; i++)
            {
                tab.GetChildList()[i].gameObject.GetComponent<FightAtlasListContainer>().Refresh();
            }
            tab.Reposition();
            return;
        }
        foreach (var item in App.Game.ConfigureMgr.GetFormationConfDic().Values)
        {
            if (item.quality == quality)
                confLi.Add(item);
        }
        // Rows take three configs each; seven matches give rows of 3, 3 and 1, with i at 0, 3 and
        // 6.
        for (int i = 0; i < confLi.Count; i += 3)
        {
            var triConfs = new List<config.PBFormationConf>();
            if(i< confLi.Count)
                triConfs.Add(confLi[i]);
            if (i + 1 < confLi.Count)
                triConfs.Add(confLi[i + 1]);
            if (i + 2 < confLi.Count)
                triConfs.Add(confLi[i + 2]);
            FormationPoolItemData data = new FormationPoolItemData( triConfs);
            list.Add(data);
        }
        ScrollViewPoolCtl.Init(list, (item,data)=> 
        {
            FormationPoolItemData myData = data as FormationPoolItemData;
            // Loading runs one frame later, and the table is repositioned after each row's
            // container is filled.
            this.ExecuteNextFrame(() =>
            {
                var formationContainer= item.ItemWidget.GetComponent<FightAtlasListContainer>();
                formationContainer.gameObject.SetActive(true);
                formationContainer.GetComponent<FightAtlasListContainer>().Load(myData.TriConfs);
                ScrollViewPoolCtl.GoPrefabItemParent.GetComponent<UITable>().Reposition();
            });
        });
    }

    /// <summary>
    /// Has the same body as the callback passed to Init above; Init runs that lambda, not this
    /// method.
    /// </summary>
    void test(PoolItemObject item, PoolItemData data)   //简写lamada表达式编辑器无法跳转解析
    {
        FormationPoolItemData myData = data as FormationPoolItemData;
        this.ExecuteNextFrame(() =>
        {
            var formationContainer = item.ItemWidget.GetComponent<FightAtlasListContainer>();
            formationContainer.gameObject.SetActive(true);
            formationContainer.GetComponent<FightAtlasListContainer>().Load(myData.TriConfs);
            ScrollViewPoolCtl.GoPrefabItemParent.GetComponent<UITable>().Reposition();
        });
    }
}
public class FormationPoolItemData : PoolItemData
{
    /// <summary>
    /// Owns its own list: the constructor copies the given configs, so later changes to the
    /// caller's list do not reach it.
    /// </summary>
    public List<config.PBFormationConf> TriConfs = new List<config.PBFormationConf>();
    public FormationPoolItemData(List<config.PBFormationConf> confs)
    {
        TriConfs.AddRange(confs);
    }
}
