/*
 * Holds the play counts of event adventure instances and derives the raid indicators from them.
 * UpdateData replaces the list from a PBViewRaidInstance, sends a home building indicator event
 * and raises Change. The query methods read that list, so they need UpdateData to have run first.
 * Instance types are numbered in groups of AdventureCount per belong type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRORIO.Data;
using LittleEmpire2.GameLogic.GameEvent;
using view;

namespace LittleEmpire2.GameLogic.DataSystem
{
    public class DataSysEventAdventure : DataSys
    {
        public const int BelongTypeNormal = 1;
        public const int BelongTypeHero = 2;
        public const int AdventureCount = 3;
        /// <summary>
        /// Null until the first UpdateData call, so GetData and every query built on it throw
        /// before then.
        /// </summary>
        private List<Data> dataList;

        public DataSysEventAdventure(int id) : base(id)
        {
        }

        public event ChangeDelegate Change;

        public VALRORIO.Data.PlaybackData NextPlayback { get; set; }

        // 更新数据
        public void UpdateData(PBViewRaidInstance pbData)
        {
            // Replaces the whole list, dropping any instance absent from this update.
            dataList = pbData.instances.Select(e => new Data(e.type, e.playCount, e.maxCount)).ToList();

            var hasIndicator = App.Game.DataSysMgr.DataSysUser.ViewUser.level >=
                App.Game.ConfigureMgr.Cfg.globalConf.raidInstanceLevel && HasPlayableEvent(BelongTypeNormal);
            // The event is sent on every update, with both true and false values.
            App.Game.EventMgr.SendEvent(new HomeBuildingIndicatorEvent(10000021, hasIndicator));
            //调用change方法
            if (Change != null)
            {
                Change(this);
            }
        }

        //获得红点值
        public bool ShowRaidIndicator()
        {
            // Uses the same rule as the indicator sent in UpdateData, recomputed from the current
            // data.
            var isShowRadIndicator = (App.Game.DataSysMgr.DataSysUser.ViewUser.level >=
                App.Game.ConfigureMgr.Cfg.globalConf.raidInstanceLevel && HasPlayableEvent(BelongTypeNormal));
            return isShowRadIndicator;
        }

        /// <summary>
        /// 世界BOSS CD中不能跳转入口
        /// </summary>
        public bool IsWorldBossOpen()
        {
            // Counts as open only when the user level reaches raidInstanceLevel and the cooldown
            // is at or below zero.
            var leftCd = App.Game.DataSysMgr.DataSysUser.BossOpenCD;
            var isOpen = App.Game.DataSysMgr.DataSysUser.ViewUser.level >=
                App.Game.ConfigureMgr.Cfg.globalConf.raidInstanceLevel && leftCd <= 0;
            return isOpen;
        }

        public bool IsTypeAvailable(int type)
        {
            return GetData(type) != null;
        }

        /// <summary>
        /// True when the type exists and PlayCount is still below MaxCount, e.g. 2 of 3 played.
        /// </summary>
        public bool IsTypeAvailableAndHavePlayCount(int type)
        {
            var data = GetData(type);
            return data != null && data.PlayCount < data.MaxCount;
        }

        /// <summary>
        /// Hero types need the user level to reach raidInstanceLevel; normal types are checked at
        /// any level.
        /// </summary>
        public bool HasPlayableEvent(int belongType)
        {
            var ret = false;
            var userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysType.User);
            if (belongType != BelongTypeHero
                || userData.ViewUser.level >= App.Game.ConfigureMgr.Cfg.globalConf.raidInstanceLevel)
            {
                for (var i = 0; i < AdventureCount; i++)
                {
                    // Maps a belong type and a slot to an instance type: belongType 1 gives types
                    // 1 to 3, and belongType 2 gives types 4 to 6.
                    var type = (belongType - 1) * AdventureCount + i + 1;
                    if (IsTypeAvailableAndHavePlayCount(type))
                    {
                        ret = true;
                        break;
                    }
                }
            }

            return ret;
        }


        public Data GetData(int type)
        {
            // Returns null when no instance has this type.
            return dataList.Find(e => e.Type == type);
        }

        public class Data
        {
            public Data(int type, int playCount, int maxCount)
            {
                Type = type;
                PlayCount = playCount;
                MaxCount = maxCount;
            }

            public int Type { get; private set; }

            public int PlayCount { get; private set; }

            public int MaxCount { get; private set; }
        }

        public delegate void ChangeDelegate(DataSysEventAdventure eventAdventureData);
    }
}
