/*
 * Builds the list shown when the player picks a new building to place. InitBuildingCreateInfo
 * first copies the building configs and sorts them by disOrder. It then fills one
 * BuildingCreateInfo per config from the count, upgrade and reward configs and from the user's
 * level, gold, mojo and items. Finally it re-sorts the list with DefaultComparator, so unlocked
 * entries come first. While filling, it recomputes ShowIndicator and pushes each change to the
 * main UI frame through SetBuildingShowIndicator.
 */
using System.Collections.Generic;
using config;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// One row of the build list, filled by InitBuildingCreateInfo. Count is the number already
    /// placed and MaxCount is the cap at the user's level.
    /// </summary>
    public class BuildingCreateInfo
    {
        public int Type;
        public int Category;
        public long NeedTime;
        public string Name;
        public string Desc;
        public PBConfReward Reward;
        public string IconId;
        public int Count;
        public int MaxCount;
        /// <summary>
        /// Stays -1 when no higher user level raises the cap; otherwise holds the first level that
        /// does, as found by GetMoreCountUserLv.
        /// </summary>
        public int NextLvMoreCount = -1;
        public int NeedUserLevel;
        public bool IsUserLevelLock;
        public bool IsCastleLevelLock;
        public bool IsCountLock;
        public bool IsGoldLock;
        public bool IsMojoLock;
        public bool IsRewardLock;
        public int Order;
    }

    public class DataSysBuildingCreate : DataSys
    {
        /// <summary>
        /// Cleared and refilled by each InitBuildingCreateInfo call, so entries from an earlier
        /// call do not survive it.
        /// </summary>
        public List<BuildingCreateInfo> BuildingCreateInfos = new List<BuildingCreateInfo>();
        public bool   ShowIndicator;
        public BuildingCreateInfo CurCreateInfo = new BuildingCreateInfo();

        public DataSysBuildingCreate(int id)
            : base(id)
        {
        }

        /// <summary>
        /// Puts unlocked entries (neither count-locked nor user-level-locked) before locked ones,
        /// then sorts by ascending Order within the same lock state; the reward lock plays no part.
        /// Example: A with Order 3 unlocked and B with Order 1 count-locked give lCLock 0 and
        /// rCLock 1, so A sorts first (-1).
        /// </summary>
        private int DefaultComparator(BuildingCreateInfo lC, BuildingCreateInfo rC)
        {
            int ret;
            var lCLock = 0;
            if (lC.IsCountLock || lC.IsUserLevelLock)
            {
                lCLock = 1;
            }
            else
            {
                lCLock = 0;
            }

            var rCLock = 0;
            if (rC.IsCountLock || rC.IsUserLevelLock)
            {
                rCLock = 1;
            }
            else
            {
                rCLock = 0;
            }

            // Equal Order with an equal lock state compares as 0, and List.Sort is not stable, so
            // such entries may come out in any relative order.
            if (lC.Order == rC.Order && lCLock == rCLock)
            {
                ret = 0;
            }
            else
            {
                ret = lCLock < rCLock
                    || lC.Order < rC.Order && lCLock == rCLock ? -1
                    : 1;
            }

            return ret;
        }

        /// <summary>
        /// For optimize run, replace UserCastleLevel by UserLevel.
        /// </summary>
        private int GetMoreCountUserLv(int buildingType)
        {
            // Finds the first user level, from the current one up to 99, whose count cap is higher
            // than the cap at the current level. Example: a cap of 2 at current level 5 and a cap
            // of 3 from level 7 returns 7. A missing config ends the scan, and -1 means no raise
            // was found.
            var userData = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;
            var conf = App.Game.ConfigureMgr.GetBuildingCountConf(buildingType, userData.ViewUser.level);
            var curCount = conf.count;
            var ret = -1;
            for (var i = userData.ViewUser.level; i < 100; i++)
            {
                conf = App.Game.ConfigureMgr.GetBuildingCountConf(buildingType, i);
                if (conf == null)
                {
                    break;
                }
                if (conf.count > curCount)
                {
                    ret = i;
                    break;
                }
            }
            return ret;
        }

        public void InitBuildingCreateInfo()
        {
            // Resetting to false first means the indicator ends true only if some entry in this
            // pass qualifies.
            SetBuildingShowIndicator(false);
            BuildingCreateInfos.Clear();
            // Copying into a new list means the sort below does not reorder the config's own list.
            var buildingConfs = new List<PBBuildingConf>(App.Game.ConfigureMgr.Cfg.buildingConf);
            // Sorting by disOrder before building keeps the rows in display order before the
            // lock-aware sort at the end.
            buildingConfs.Sort((a, b) => a.disOrder - b.disOrder);
            var userData = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;
            foreach (var buildConf in buildingConfs)
            {
                var countConf = App.Game.ConfigureMgr.GetBuildingCountConf(buildConf.gId, userData.ViewUser.level);
                var creatInfo = new BuildingCreateInfo();
                creatInfo.Type = buildConf.gId;
                creatInfo.Category = buildConf.category;
                creatInfo.Name = MultilanguageMgr.GetMutiText(buildConf.nameId);
                creatInfo.Desc = MultilanguageMgr.GetMutiText(buildConf.descId);
                creatInfo.Count = App.Game.LogicSceneMgr.GetBuildingCount(creatInfo.Type);
                creatInfo.Order = buildConf.disOrder;
                creatInfo.MaxCount = countConf.count;
                creatInfo.NextLvMoreCount = GetMoreCountUserLv(buildConf.gId);
                // The level 0 upgrade config supplies the icon, cost, build time and required user
                // level. Without it those fields and all lock flags keep their defaults, so the
                // entry counts as unlocked.
                var upgradeConf = App.Game.ConfigureMgr.GetBuildingUpgradeConf(buildConf.gId, 0);
                if (upgradeConf != null)
                {
                    creatInfo.IconId = upgradeConf.icon;
                    creatInfo.Reward = App.Game.ConfigureMgr.GetReward(upgradeConf);
                    creatInfo.NeedTime = upgradeConf.useTime;
                    creatInfo.NeedUserLevel = upgradeConf.userLevel;
                    creatInfo.IsUserLevelLock = userData.ViewUser.level < upgradeConf.userLevel;
                    // A count at or above the cap locks the entry, e.g. 2 placed with a MaxCount
                    // of 2.
                    creatInfo.IsCountLock = creatInfo.Count >= creatInfo.MaxCount;
                    var itemData = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Item) as DataSysItem;
                    if (creatInfo.Reward != null)
                    {
                        // The reward type picks what the cost is checked against: mojo for
                        // 98000002, gold for 98000001, otherwise the item count held in
                        // DataSysItem.
                        if (creatInfo.Reward.type == 98000002)
                        {
                            creatInfo.IsRewardLock = userData.ViewUser.mojo
                                < creatInfo.Reward.count;
                        }
                        else if (creatInfo.Reward.type == 98000001)
                        {
                            creatInfo.IsRewardLock = userData.ViewUser.gold
                                < creatInfo.Reward.count;
                        }
                        else
                        {
                            creatInfo.IsRewardLock = itemData.GetItemCount(creatInfo.Reward.type)
                                < creatInfo.Reward.count;
                        }
                    }
                }
                BuildingCreateInfos.Add(creatInfo);
                // Any entry outside these five types that has no user-level, reward or count lock
                // turns the indicator on. Each such entry calls SetBuildingShowIndicator again,
                // which refreshes the UI again.
                if (creatInfo.Type != 10000001
                    && creatInfo.Type != 10000014
                    && creatInfo.Type != 10000005
                    && creatInfo.Type != 10000006
                    && creatInfo.Type != 10000017
                    && creatInfo.IsUserLevelLock == false
                    && creatInfo.IsRewardLock == false
                    && creatInfo.IsCountLock == false)
                {
                    SetBuildingShowIndicator(true);
                }
            }
            // The final sort groups unlocked entries ahead of locked ones while keeping Order
            // ascending inside each group.
            BuildingCreateInfos.Sort(DefaultComparator);
        }

        public void SetBuildingShowIndicator(bool Show)
        {
            // The flag is stored even when the UI root or the MainUIFrameWapper is missing; only
            // the refresh is skipped then.
            ShowIndicator = Show;
            if (MainUIFrame.Instance.Root != null
                && MainUIFrame.Instance.Root.GetComponent<MainUIFrameWapper>() != null
                )
            {
                MainUIFrame.Instance.Root.GetComponent<MainUIFrameWapper>().UpdateNewBuildingIndicator();
            }
        }
    }
}
