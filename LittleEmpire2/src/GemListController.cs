/*
 * Feeds an InfiniteListPopulator with a filtered gem list laid out two per row. RefreshUI picks
 * the user's gems matching Filter, wraps each in GemItemData and groups them into
 * List<GemItemData> rows, the shape GemItem2x1.SetItemData casts to. Start builds once with the
 * selection kept by the gem decompose frame, then subscribes to user data changes. After a change,
 * Update rebuilds using the select frame's current counts. preSelectDict is set only around a
 * single RefreshUI call and cleared right after.
 */
using LittleEmpire2;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic.DataSystem;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using view;

/// <summary>
/// 宝石从组成排序过的两列列表，两个宝石列表项为一行
/// </summary>
[RequireComponent(typeof(InfiniteListPopulator))]
public class GemListController : MonoBehaviour
{
    public XDataGemListController.GemFilter Filter;
    const int ColumnNum = 2;

    private InfiniteListPopulator populator;
    private bool initialized = false;
    private Dictionary<GlobalType, int> preSelectDict;  // 打开时，提前已经选择的宝石，比如有玩家选后返回则须保持
    private DataSysUser userData;

    private bool needsRefreshUI = false;

    /// <summary>
    /// Indexed by (int)Filter, so the entry order must follow the GemFilter values; the type codes
    /// are the ones in the inline labels.
    /// </summary>
    private Predicate<view.PBViewGem>[] filters = new Predicate<view.PBViewGem>[]
    {
        gem => true,                // ALL
        gem => GetGemType(gem) == 1,    // DEFENCE
        gem => GetGemType(gem) == 3,    // HP
        gem => GetGemType(gem) == 2,    // ATTACK
        gem => GetGemType(gem) > 3  // OTHER
    };

    private static int GetGemType(PBViewGem gem)
    {
        return App.Game.ConfigureMgr.GetGemConf(gem.gid).type;
    }

    public class GemItemData
    {
        public PBViewGem Gem;
        public int SelectCount;

        public GemItemData()
        {
        }

        public GemItemData(PBViewGem gem, int selectCount = 0)
        {
            Gem = gem;
            SelectCount = selectCount;
        }
    }

    void Awake()
    {
        var xdata = GetComponent<XDataGemListController>();
        if (xdata != null)
        {
            this.enabled = xdata.enabled;
            Filter = xdata.Filter;
        }
        populator = GetComponent<InfiniteListPopulator>();
    }

    // Use this for initialization
    void Start()
    {
        // 宝石分解界面下生效
        // 保存选中的宝石状态，方便下次进入恢复
        if (GemDecomposeFrameWrapper.ActiveInstance != null)
        {
            // The earlier selection is applied to the first build and cleared right after;
            // later data-driven refreshes re-read the select frame's current selection.
            this.preSelectDict = GemDecomposeFrameWrapper.ActiveInstance.SelectedDict;
        }

        userData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        RefreshUI();
        this.preSelectDict = null;
        userData.Change += OnDataChange;
    }

    // Update is called once per frame
    void Update()
    {
        if (needsRefreshUI)
        {
            if (GemSelectFrameWrapper.ActiveInstance != null)
            {
                this.preSelectDict = GemSelectFrameWrapper.ActiveInstance.SelectedDict;
            }
            RefreshUI();
            this.preSelectDict = null;
            needsRefreshUI = false;
        }
    }


    void OnDataChange(DataSysUser userData)
    {
        // Only flags the change, so several changes in one frame lead to a single rebuild in
        // Update.
        needsRefreshUI = true;
    }

    void OnDestroy()
    {
        if (userData != null)
        {
            // Unsubscribing stops the data system from calling back into a destroyed component.
            userData.Change -= OnDataChange;
        }
    }

    /// <summary>
    /// 刷新ui
    /// </summary>
    void RefreshUI()
    {
        DataSysUser dsUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;

        var gemList = dsUser.ViewUser.gem.FindAll(e => filters[(int)Filter](e)).ToList();

        ArrayList arrList = new ArrayList();

        // Pairs the filtered gems into rows of ColumnNum: five gems give rows [0,1], [2,3] and
        // [4], the last holding one item.
        for (int i = 0; i < gemList.Count; i += ColumnNum)
        {
            var list = new List<GemItemData>();
            for (int j = 0; j < ColumnNum && i + j < gemList.Count; j++)
            {
                int previousSelectCount;
                // A gem keeps an earlier selection count when preSelectDict has its gid as a
                // GlobalType key; otherwise it starts at 0.
                list.Add(new GemItemData(gemList[i + j],
                    preSelectDict != null && preSelectDict.TryGetValue((GlobalType)gemList[i + j].gid, out previousSelectCount) ? previousSelectCount : 0));
            }
            
            arrList.Add(list);
        }

        populator.InitTableView(arrList, 0 );
    }
}
