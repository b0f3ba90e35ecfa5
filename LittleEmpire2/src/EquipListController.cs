/*
 * Builds the rows of an infinite scroll list from the player's bag. RefreshUI picks one of three
 * loaders by FilterType. Each loader rebuilds the bag list of data system 201, filters and sorts
 * the items, marks those whose ids appear in the selection, groups them into row lists inside an
 * ArrayList and hands that to the populator from index 0. SetSelected draws at once when the
 * object is active, and otherwise stashes the ids for Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using config;
using view;

using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;

using ItemSortFieldGetter = LittleEmpire2.Base.Util.CompareChain<UIGameItem>.FieldGetter<int>;

/// <summary>
/// 装备列表UI控制器
/// </summary>
[RequireComponent(typeof(InfiniteListPopulator))]
public class EquipListController : MonoBehaviour
{
    /// <summary>
    /// Items per row in the equipment and artifact lists.
    /// </summary>
    const int ColumnCount = 3;
    /// <summary>
    /// Items per row in the equipment fragment list.
    /// </summary>
    const int MaxColumnCountOfEquipFrag = 5;

    public config.PBEquipConf.PBConfEquipType EquipType;
    /// <summary>
    /// When true, Start draws the stashed initSelectedIDs. Awake may overwrite it from the XData
    /// component, and SetSelected sets it while inactive.
    /// </summary>
    public bool RefreshOnStart = false;
    public SelectListType FilterType = SelectListType.EEquip;

    private InfiniteListPopulator populator;
    /// <summary>
    /// Selection stashed by SetSelected while inactive. It is empty by default, so a refresh from
    /// Start without SetSelected marks nothing.
    /// </summary>
    List<long> initSelectedIDs = new List<long>();

    void Awake()
    {
        XDataEquipListController data = GetComponent<XDataEquipListController>();
        if (data != null)
        {
            enabled = data.enabled;
            RefreshOnStart = data.RefreshOnStart;
        }

        // This sits outside the XData branch, so it is set whether or not that component exists,
        // and RequireComponent keeps the populator present.
        populator = GetComponent<InfiniteListPopulator>();
    }

	// Use this for initialization
	void Start ()
	{
        if (RefreshOnStart)
        {
            RefreshUI(initSelectedIDs);
        }
	}

    /// <summary>
    /// While inactive, the IDs are copied rather than referenced, so later changes to the caller's
    /// list do not leak in. RefreshOnStart is also set, so the stashed IDs are drawn by
    /// Start after that.
    /// </summary>
    public void SetSelected(List<long> selectedIDs)
    {
        if (!gameObject.activeInHierarchy)
        {
            initSelectedIDs.Clear();
            initSelectedIDs.AddRange(selectedIDs);
            RefreshOnStart = true;
        }
        else
        {
            RefreshUI(selectedIDs);
        }
    }

    public void RefreshUI(List<long> selectedIDs)
    {
        // A FilterType outside the three handled values leaves the list unchanged.
        switch(FilterType)
        {
            case SelectListType.EEquip:
              LoadEquipList(selectedIDs);
              break;
            case SelectListType.EEquipFrag:
              LoadEquipFragList(selectedIDs);
              break;
            case SelectListType.EArtifact:
              LoadArtifactList(selectedIDs);
              break;
            default:
              break;
              
        }
    }

    void LoadEquipList(List<long> selectedIDs)
    {
        DataSysItem dataSysItem = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(201) as DataSysItem;
        dataSysItem.ReBuildBagList();

        List<UIGameItem> uiEquipList = new List<UIGameItem>();
        // Keeps only untouched, unworn equipment: level, star and legend all zero and no hero
        // assigned.
        uiEquipList.AddRange(dataSysItem.GetEquipList().FindAll(e =>
            e.ViewEquip.level == 0 && e.ViewEquip.star == 0 && e.ViewEquip.legend == 0 && e.ViewEquip.heroId == 0));

        // Orders by Quality, with ViewEquip.level breaking ties.
        uiEquipList.Sort(new CompareChain<UIGameItem>(true).Add(new ItemSortFieldGetter(
            item => item.Quality), false).Add(new ItemSortFieldGetter(
            item => item.ViewEquip.level), false));

        ArrayList proxyList = new ArrayList();
        // Rows are cut every ColumnCount items, so 7 items give rows of 3, 3 and 1, and an empty
        // bag gives an empty list.
        for (int i = 0; i < uiEquipList.Count; i += ColumnCount)
        {
            List<UIGameItem> rowItems = new List<UIGameItem>(ColumnCount);
            for (int j = 0; j < ColumnCount && i + j < uiEquipList.Count; j++)
            {
                // Equipment selection is matched against the instance id, not the gid.
                uiEquipList[i + j].ItemSelectedOnUI = selectedIDs.Contains(uiEquipList[i + j].ViewEquip.id);
                rowItems.Add(uiEquipList[i + j]);
            }
            proxyList.Add(rowItems);
        }
        // Each entry of proxyList is one row's List<UIGameItem>.
        populator.InitTableView(proxyList, 0);
    }

    void LoadEquipFragList(List<long> selectedIDs)
    {
        DataSysItem dataSysItem = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(201) as DataSysItem;
        dataSysItem.ReBuildBagList();
        List<UIGameItem> uiEquipList = new List<UIGameItem>();
        // All fragments are listed, with no filtering.
        uiEquipList.AddRange(dataSysItem.GetEquipFragList());

        // 只做装备强化碎片叠加排序
        uiEquipList.Sort(new CompareChain<UIGameItem>(true).Add(new ItemSortFieldGetter(
            item => item.Quality), false));

        ArrayList proxyList = new ArrayList();
        for (int i = 0; i < uiEquipList.Count; i += MaxColumnCountOfEquipFrag)
        {
            List<UIGameItem> rowItems = new List<UIGameItem>(MaxColumnCountOfEquipFrag);
            for (int j = 0; j < MaxColumnCountOfEquipFrag && i + j < uiEquipList.Count; j++)
            {
                // Here selectedIDs is read as pairs of gid then count. For [5001, 3], fragment gid
                // 5001 is marked selected with a count of 3. IndexOf takes the first match, and
                // the value right after it becomes ItemSelectCount.
                bool contained = selectedIDs.Contains(uiEquipList[i + j].ViewEquipFrag.gid);
                uiEquipList[i + j].ItemSelectedOnUI = contained;

                if (contained)
                {
                    int ind = selectedIDs.IndexOf(uiEquipList[i + j].ViewEquipFrag.gid);
                    uiEquipList[i + j].ItemSelectCount = (int)selectedIDs[ind + 1];
                }
                rowItems.Add(uiEquipList[i + j]);
            }
            proxyList.Add(rowItems);
        }
        populator.InitTableView(proxyList, 0);
    }

    void LoadArtifactList(List<long> selectedIDs)
    {
        DataSysItem dataSysItem = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(201) as DataSysItem;
        dataSysItem.ReBuildBagList();

        List<UIGameItem> uiEquipList = new List<UIGameItem>();
        // Keeps only artifacts not assigned to a hero.
        uiEquipList.AddRange(dataSysItem.GetArtifactList().FindAll(item =>
            item.ViewArtifact.heroId == 0));

        // Orders by Quality, then artifact level, then Gid.
        uiEquipList.Sort(new CompareChain<UIGameItem>(true).Add(new ItemSortFieldGetter(
            item => item.Quality), false).Add(new ItemSortFieldGetter(
            item => item.ViewArtifact.level), false).Add(new ItemSortFieldGetter(
            item => item.Gid), false));

        ArrayList proxyList = new ArrayList();
        for (int i = 0; i < uiEquipList.Count; i += ColumnCount)
        {
            List<UIGameItem> rowItems = new List<UIGameItem>(ColumnCount);
            for (int j = 0; j < ColumnCount && i + j < uiEquipList.Count; j++)
            {
                bool contained = selectedIDs.Contains(uiEquipList[i + j].ViewArtifact.gid);
                uiEquipList[i + j].ItemSelectedOnUI = contained;
                if (contained)
                {
                    // Each selected artifact counts as one.
                    uiEquipList[i + j].ItemSelectCount = 1;
                }
                rowItems.Add(uiEquipList[i + j]);
            }
            proxyList.Add(rowItems);
        }
        populator.InitTableView(proxyList, 0);
    }
}
