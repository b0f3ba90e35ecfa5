/*
 * Builds the data for an InfiniteListPopulator from the user's artifacts. It keeps only artifacts
 * that pass the quality range, enabled type flags, equipped and target-hero rules and the
 * selection container's blocked ids, sorts them, and wraps each as ArtifactListItemData. With
 * ColumnCount above 1 those entries are packed into fixed-size rows, which matches what
 * ArtifactSelect2x1Item expects. Rebuilds are triggered on enable and on ArtifactChange while
 * active, and the populator is reloaded on the next Update.
 */
using view;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.FrameAssistantScript.Artifact
{
    public class ArtifactListController : MonoBehaviour
    {
        public bool ShowAdvanced = false; // 高级道具
        public bool ShowBasic = false; // 基础道具
        public bool ShowIngot = false; // 元宝道具
        public GameObject ListItemObj;
        public int QualityLowBound; // 不显示品阶低于 quality low bound 的道具
        /// <summary>
        /// Inclusive upper quality bound, just as the low bound is inclusive.
        /// </summary>
        public int QualityHighBound;
        public EnhanceInputSelectionContainter selectionContainer = null;
        public bool HideEquipped = false;
        public SortModeEnum SortMode = SortModeEnum.Default;

        private List<PBViewHeroArtifact> artifacts = null;
        private bool needsRefreshData = false;
        /// <summary>
        /// With 1, each list entry is a single item. Otherwise each entry is an array of this
        /// length.
        /// </summary>
        public int ColumnCount = 1;
        private DataSysUser userData = null;

        private InfiniteListPopulator listPopulator = null;
        private ArrayList dataArray = null;

        private void Awake()
        {
            XDataArtifactListController dataComponent = GetComponent<XDataArtifactListController>();
            if(dataComponent != null)
            {
                enabled = dataComponent.enabled;
                ShowAdvanced = dataComponent.ShowAdvanced;
                ShowBasic = dataComponent.ShowBasic;
                ShowIngot = dataComponent.ShowIngot;
                ListItemObj = dataComponent.ListItemObj;
                QualityLowBound = dataComponent.QualityLowBound;
                QualityHighBound = dataComponent.QualityHighBound;
                if(dataComponent.selectionContainer != null)
                {
                    selectionContainer = dataComponent.selectionContainer.gameObject.GetComponent<EnhanceInputSelectionContainter>();
                    if(selectionContainer == null)
                        selectionContainer = dataComponent.selectionContainer.gameObject.AddComponent<EnhanceInputSelectionContainter>();
                }
                HideEquipped = dataComponent.HideEquipped;
                SortMode = dataComponent.SortMode;
                ColumnCount = dataComponent.ColumnCount;
            }
            // May be null. Update checks it before use.
            listPopulator = GetComponent<InfiniteListPopulator>();
        }

        private void OnEnable()
        {
            RefreshData();
        }

        // Use this for initialization
        void Start()
        {
            // The subscription made here is undone in OnDestroy. If Start never ran, userData
            // stays null and nothing is removed.
            userData = App.Game.DataSysMgr.DataSysUser;
            userData.ArtifactChange += OnDataChange;
        }

        /// <summary>
        /// Inactive lists skip rebuilding and catch up through OnEnable.
        /// </summary>
        private void OnDataChange(DataSysUser userData)
        {
            if (gameObject.activeInHierarchy)
                RefreshData();
        }

        private void OnDestroy()
        {
            if(null != userData)
                userData.ArtifactChange -= OnDataChange;
        }

        // Update is called once per frame
        void Update()
        {
            // Several RefreshData calls within one frame result in a single InitTableView.
            if (needsRefreshData)
            {
                if ((UnityEngine.Object)listPopulator != (UnityEngine.Object)null && dataArray != null)
                    listPopulator.InitTableView(dataArray, 0);
                needsRefreshData = false;
            }
        }

        public void RefreshData()
        {
            // Without frame 141, no target hero is blocked and the target id stays -1.
            ArtifactFrame artifactInfoFrame = (ArtifactFrame)(object)App.Game.GUIFrameMgr.GetFrame(141);
            bool blockTargetHeroWearEquip = false;
            long targetHeroID = -1L;
            if(artifactInfoFrame != null)
            {
                blockTargetHeroWearEquip = artifactInfoFrame.BlockTargetHeroWearEquip;
                targetHeroID = artifactInfoFrame.TargetHeroID;
            }
            DataSysUser userData = App.Game.DataSysMgr.DataSysUser;
            artifacts = userData.ViewUser.artifacts;
            List<PBViewHeroArtifact> filtered = artifacts.Where(delegate(PBViewHeroArtifact artifact) {
                if (artifact.GetConfQuality() >= QualityLowBound && artifact.GetConfQuality() <= QualityHighBound // 品阶过滤
                    && ((ShowAdvanced && artifact.GetConfType() == 3) || (ShowBasic && artifact.GetConfType() == 2) || (ShowIngot && artifact.GetConfType() == 1))) {
                    if (!HideEquipped || artifact.heroId == 0)
                    {
                        // With blocking on, artifacts worn by the target hero are dropped, while
                        // unworn ones always pass.
                        if (!blockTargetHeroWearEquip || artifact.heroId == 0 || artifact.heroId != targetHeroID)
                            return (selectionContainer == null || !selectionContainer.BlockIDs.Contains(artifact.id));
                    }
                }
                return false;
            }).ToList();
            // The default chain orders by conf type, quality, level and gid. The other mode maps
            // type 1 to 0 and every other type to 1, so non-type-1 artifacts tie on the first key.
            if(SortMode == SortModeEnum.Default) {
                filtered.Sort(new CompareChain<PBViewHeroArtifact>(true)
                              .Add(artifact => artifact.GetConfType(), false) // 道具 / 强化 真升序
                              .Add(artifact => artifact.GetConfQuality(), false) // quality 真升序
                              .Add(artifact => artifact.level, false) // level 真升序 
                              .Add(artifact => artifact.gid, false)); // gid 真升序
            } else {
                filtered.Sort(new CompareChain<PBViewHeroArtifact>(false)
                              .Add(artifact => {
                                        return artifact.GetConfType() == 1? 0:1;
                                        }, false)
                              .Add(artifact => artifact.GetConfQuality(), false) // quality 真升序
                              .Add(artifact => artifact.level, false) // level 真升序
                              .Add(Artifact => Artifact.gid, false)); // gid 真升序
            }
            dataArray = new ArrayList();
            if (ColumnCount == 1)
            {
                // IsChecked is captured from the container at build time, and targetHeroID is
                // always 0.
                filtered.ForEach((PBViewHeroArtifact e) => dataArray.Add(ArtifactListItem.ArtifactListItemData.Make(e, selectionContainer != null && selectionContainer.IsArtifactSelected(e.id), 0L)));
            }
            else
            {
                int row = 0;
                // Row count is rounded up. For example, 7 artifacts with 3 columns give 3 rows,
                // and the last row is [g, null, null].
                for (; row < (int)Math.Ceiling(filtered.Count / (double)ColumnCount); row++)
                {
                    ArtifactListItem.ArtifactListItemData[] rowData = new ArtifactListItem.ArtifactListItemData[ColumnCount];
                    for (int column = 0; column < ColumnCount; column++)
                    {
                        int index = row * ColumnCount + column;
                        if (index < filtered.Count)
                        {
                            var item = filtered[index];
                            rowData[column] = ArtifactListItem.ArtifactListItemData.Make(item, selectionContainer != null && selectionContainer.IsArtifactSelected(item.id), 0L);
                        }
                        else
                        {
                            rowData[column] = null;
                        }
                    }
                    dataArray.Add(rowData);
                }
            }
            // The actual list reload waits for Update.
            needsRefreshData = true;
        }
    }
}
