/*
 * Shows the player's artifacts in a list filtered by quality tab. Start maps each tab to a
 * filtering strategy and opens the first tab. A tab click converts the index to a TabItemIndex,
 * asks that tab's strategy for the artifacts for heroId, and loads the result into the
 * InfiniteListPopulator. Awake copies references from an XData component when one is present.
 */
using UnityEngine;
using System.Collections;
using view;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic.UI.LogicFrame;

public class ArtifactSingleListWrapper : MonoBehaviour {

    // 左右选项卡的Button
    public UIGrid TabList;
    public GameObject OnlyOneTab;
    public InfiniteListPopulator ArtifactList;
    public GameObject ArtifactItem;

    enum TabItemIndex{
        Recommand,      // 推荐
        White, // 白色
        Green, // 绿色
        Blue, // 蓝色
        Purple, // 紫色
        
    };

    TabItemIndex CurrentTab;

    long heroId;



    /// <summary>
    /// Start fills this with one strategy for each of the five tabs, so any converted index has an
    /// entry.
    /// </summary>
    Dictionary<TabItemIndex, TabStrategy> tabStrategies;

    // 推荐装备
    bool ShowOneTab = false;


    void Start()
    {
        // Replaces any reference set in the inspector with the first child populator found.
        ArtifactList = GetComponentInChildren<InfiniteListPopulator>();
        tabStrategies = new Dictionary<TabItemIndex, TabStrategy>();
        tabStrategies.Add(TabItemIndex.Recommand, new RecommandTabStrategy());
        tabStrategies.Add(TabItemIndex.White, new OtherTabStrategy(ArtifactQualityColor.White));
        tabStrategies.Add(TabItemIndex.Green, new OtherTabStrategy(ArtifactQualityColor.Green));
        tabStrategies.Add(TabItemIndex.Blue, new OtherTabStrategy(ArtifactQualityColor.Blue));
        tabStrategies.Add(TabItemIndex.Purple, new OtherTabStrategy(ArtifactQualityColor.Purple));

        // 默认过滤白色装备
        OnTabItemClick(0);
    }

    void Update()
    {

    }
    public void SetShowOneTab(bool flag)
    {
        this.ShowOneTab = flag;
        if (ShowOneTab)
        {
        }
        else
        {
            this.TabList.gameObject.SetActive(true);
            OnlyOneTab.SetActive(false);
        }
    }

    TabItemIndex ConvertIndexToTabItemIndex(int Index)
    {
        // ShowOneTab forces Recommand; otherwise indexes 0 to 3 map to White through Purple, and
        // any other index falls back to White.
        TabItemIndex TabIndex = TabItemIndex.White;
        if (this.ShowOneTab)
            TabIndex = TabItemIndex.Recommand;
        else
        {
            switch (Index)
            {
                case 0:
                    TabIndex = TabItemIndex.White;
                    break;
                case 1:
                    TabIndex = TabItemIndex.Green;
                    break;
                case 2:
                    TabIndex = TabItemIndex.Blue;
                    break;
                case 3:
                    TabIndex = TabItemIndex.Purple;
                    break;
                default:
                    break;
            }
        }
        return TabIndex;
    }

    void OnTabItemClick(int idx)
    {
        CurrentTab = ConvertIndexToTabItemIndex(idx);

        TabStrategy instance = tabStrategies[CurrentTab];

        ArrayList artifactList = instance.FilterData(heroId);
        // The list is reloaded from the start each time a tab is picked.
        ArtifactList.InitTableView(artifactList, 0, null);
    }

    void RefreshList(long heroid)
    {
        this.heroId = heroid;
        // Before Start has run, only heroId is stored, and the first tab click uses it.
        if (ArtifactList == null)
            return;
        // Converts the enum back to a tab index by subtracting 1: Blue (3) becomes 2, which maps
        // back to Blue, while Recommand (0) becomes -1, which maps to White unless ShowOneTab is
        // set.
        OnTabItemClick((int)CurrentTab - 1);
    }

    private void Awake()
    {
        XDataArtifactSingleListWrapper xData = this.GetComponent<XDataArtifactSingleListWrapper>();
        if (xData != null)
        {
            this.enabled = xData.enabled;
            this.TabList = xData.TabList;
            this.OnlyOneTab = xData.OnlyOneTab;
            this.ArtifactItem = xData.ArtifactItem;
        }
    }
}
