/*
 * Draws one artifact slot in a picker grid. InitiateByData receives a LootArtInfinitInitItem
 * payload and draws the icon, level and count through the inherited RefreshItemByGid. It stores
 * the gid here and on QuickIntMessage, and highlights the slot when that gid matches the combine
 * gid of the active frame. It can grey the icon out and then re-enables and toggles the object.
 * Awake first copies values from XDataLootArtifactItem when that component is present.
 */
using System;
using System.Linq;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using config;
using view;
using UnityEngine;

/// <summary>
/// 神器合成 现在是单个神器显示界面
/// </summary>
public class LootArtifactItem : LotteryItem
{
    //父节点赋的值
    public int Index;

    //父节点赋的值
    public int Gid;

    /// <summary>
    /// 可合成时选中框的提示
    /// </summary>
    public GameObject indicator;
    /// <summary>
    /// 头像
    /// </summary>
    public UISprite ArtIcon;

    /// <summary>
    /// Payload handed in as a plain object to InitiateByData; maxCount is not read in this class.
    /// </summary>
    public class LootArtInfinitInitItem
    {
        public int index;
        public int maxCount;//神器总类数量
        public int gid;
        public int level;
        public int count;
        public bool canSyn;
    }

    void InitiateByData(System.Object data)
    {
        LootArtInfinitInitItem initItemData = data as LootArtInfinitInitItem;
        RefreshItemByGid(initItemData.gid, initItemData.level, initItemData.count);
        QuickIntMessage quickMessage = this.GetComponent<QuickIntMessage>();
        quickMessage.param = initItemData.gid;
        // Gid must be set here, before SelectArtifact and the icon block, because both of them
        // compare against or look up by this.Gid.
        this.Index = initItemData.index;
        Gid = initItemData.gid;
        // LootFrame is checked first, so its combine gid wins even if the synthesis frame is also
        // active.
        if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.LootFrame))
        {
            SelectArtifact(LootFrameWrapper.currentCombineGid);
        }
        else
        {
            SelectArtifact(ArtifactSynthesisFrameWrapper.currentCombineGid);
        }
        if (null != indicator)
            indicator.SetActive(initItemData.canSyn);
        #region 神器头像
        if (null != ArtIcon)
        {
            PBArtifactConf artConf = App.Game.ConfigureMgr.GetArtifactConf(this.Gid);
            DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            // The colour is reset to white on every call, so a grey tint from an earlier payload
            // does not stay on the icon.
            ArtIcon.color = Color.white;

            // Greying is only considered for an artifact that is not in chartArtGid and whose
            // showLevel is above the user level. For example, showLevel 20 at user level 15 goes
            // on; at level 20 the icon stays white.
            if (!user.ViewUser.chartArtGid.Contains(artConf.gid) &&
                artConf.showLevel > user.ViewUser.level)
            {
                // Takes the first synthesis material that is a scroll; with no scroll material the
                // icon stays white.
                PBArtifactSynthesisConf scrollSynConf = artConf.synConf.Find(mat => DataSysUser.IsScorll(mat.gid));
                if (scrollSynConf != null)
                {
                    int index = user.ViewUser.scrolls.FindIndex(scroll => scroll.gid == scrollSynConf.gid);
                    // FindIndex returns -1 when the user holds no scroll with that gid; only then
                    // are fragments checked.
                    if (index == -1)
                    {
                        PBScrollConf scrollConf = App.Game.ConfigureMgr.GetScrollConf(scrollSynConf.gid);
                        bool fragmentFound = false;
                        // The loop variable is never read, so this runs the same fragment search
                        // once per material entry; the first hit sets fragmentFound, and an empty map
                        // leaves fragmentFound false.
                        foreach (var pair in scrollConf.synthesisMaterialMap)
                        {
                            if (user.ViewUser.heroArtFragments.Find(scrollFragment =>
                                {
                                    // A held fragment counts when its configured
                                    // synthesisArtifactGid equals the scroll's gid.
                                    return App.Game.ConfigureMgr.GetArtifactFragmentConf(scrollFragment.gid).synthesisArtifactGid == scrollSynConf.gid;
                                }) != null)
                            {
                                fragmentFound = true;
                                break;
                            }
                            else
                            {
                                continue;
                            }
                        }

                        if (!fragmentFound)
                        {
                            ArtIcon.color = new Color(0.5f, 0.5f, 0.5f);
                            // This return also skips the state-update region, so for a greyed icon
                            // the collider is not re-enabled and the object is not toggled.
                            return;
                        }
                    }
                }
            }
        }
        #endregion
        #region 状态更新
        // Toggling the object off and on makes Unity run OnDisable and then OnEnable on its
        // components.
        this.GetComponent<BoxCollider>().enabled = true; this.gameObject.SetActive(false); this.gameObject.SetActive(true);
        #endregion
    }

    void SelectArtifact(int gid)
    {
        // Select comes from LotteryItem and gets true only for the slot whose Gid matches.
        Select(gid == this.Gid);
    }

    // Use this for initialization
    void Start()
    {
        SetNumberVisible(false);
    }

    // Update is called once per frame
    void Update()
    {

    }

    protected override void Awake()
    {
        base.Awake();
        // When XDataLootArtifactItem is present, its values replace the inspector fields;
        // otherwise they are left as they are.
        XDataLootArtifactItem thisData = this.GetComponent<XDataLootArtifactItem>();
        if (thisData != null)
        {
            this.enabled = thisData.enabled;
            this.Index = thisData.Index;
            this.Gid = thisData.Gid;
            this.indicator = thisData.indicator;
            this.ArtIcon = thisData.ArtIcon;
        }
    }
}
