/*
 * Keeps the tavern recruit state in static fields, which a server snapshot fills and later calls
 * age by wall-clock time. UpdateDataFromServer stores the snapshot, copies its cooldowns and
 * counts, stamps the sync times and sends an update event. Unless either recruit frame is open, it
 * then sends an indicator event for building type 10000006.
 * UpdateHeroRecruitCDTimesDependOnServerSyncTime later subtracts the time since those stamps from
 * the stored snapshot values.
 */
using System;
using LittleEmpire2.GameLogic.GameEvent;
using view;

namespace LittleEmpire2.GameLogic.DataSystem
{
    public class DataSysHeroRecruit : DataSys
    {
        /// <summary>
        /// Static, so every instance shares these values, and each server update overwrites them.
        /// </summary>
        public static int smallRecruitCDLeftSeconds;
        public static int middleRecruitCDLeftSeconds;
        public static int CustomRecuritNum;
        public static int ElitRecuritNum;
        public static int DailyCustomRecuritNum;
        public static int DailyElitRecuritNum;
        public static DateTime smallRecruitServerSyncTime;
        public static DateTime middleRecruitServerSyncTime;
        public static DateTime bigRecruitServerSyncTime;

        public static int currentSmallRecruitAvailableNum = 1;

        public static PBViewUserTavern CurrnetTavernData;

        public DataSysHeroRecruit(int id) : base(id)
        {
        }

        //更新数据
        public static void UpdateDataFromServer(PBViewUserTavern tavern)
        {
            // A null snapshot returns early and leaves every earlier value unchanged, including
            // the sync times.
            if (tavern == null) return;
            CurrnetTavernData = tavern;
            // Reset to 1 on every update, whatever the snapshot holds.
            currentSmallRecruitAvailableNum = 1;
            smallRecruitCDLeftSeconds = tavern.nextGetRewardCustomTime;
            middleRecruitCDLeftSeconds = tavern.nextGetRewardElitTime;
            CustomRecuritNum = tavern.lotteryCustomCount;
            ElitRecuritNum = tavern.lotteryElitCount;
            DailyCustomRecuritNum = tavern.dailyCustomCount;
            DailyElitRecuritNum = tavern.dailyElitCount;

            // Elapsed time is measured from these stamps, so the server's remaining seconds count
            // from when the snapshot arrived here.
            smallRecruitServerSyncTime = DateTime.Now;
            middleRecruitServerSyncTime = DateTime.Now;
            bigRecruitServerSyncTime = DateTime.Now;

            App.Game.EventMgr.SendEvent(new NorGameEvent("UpdateTimeDataFromServer"));
            // With either frame open, no indicator event is sent at all.
            if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.BistroFrame)
                || App.Game.GUIFrameMgr.IsActive(GUIFrameID.RecruitHeroFrame))
            {
                return;
            }
            var userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysType.User);
            // The indicator needs the prompt level, plus either a free small recruit with daily
            // count left or a finished middle CD.
            var showIndicators = userData.ViewUser.level >= App.Game.ConfigureMgr.Cfg.globalConf.promptLevel
                && ((smallRecruitCDLeftSeconds <= 0
                    && DailyCustomRecuritNum < App.Game.ConfigureMgr.GetTavernConf(0).maxDailyCount)
                || middleRecruitCDLeftSeconds <= 0);
            App.Game.EventMgr.SendEvent(new ShowBuildingIndicatorByTypeEvent(10000006, showIndicators));
        }

        public static int GetPassedSeconds(DateTime syncTime)
        {
            var timeSpan = (DateTime.Now - syncTime);
            // The cast truncates, so 2.9 s counts as 2. A sync time in the future gives a negative
            // value.
            var passTime = (int)timeSpan.TotalSeconds;
            return passTime;
        }

        /// <summary>
        /// Recomputes the remaining CD as the server value minus the seconds since sync, clamped at
        /// 0. For example 300 − 120 gives 180. CurrnetTavernData must have been set first.
        /// </summary>
        public static void UpdateHeroRecruitCDTimesDependOnServerSyncTime()
        {
            var smallPassedTime = GetPassedSeconds(smallRecruitServerSyncTime);
            // Middle recruits use the middle sync time; bigRecruitServerSyncTime is not used here.
            var bigPassedTime = GetPassedSeconds(middleRecruitServerSyncTime);
            // This is worked out from the snapshot on each call rather than decremented, so
            // repeated calls don't compound.
            smallRecruitCDLeftSeconds = CurrnetTavernData.nextGetRewardCustomTime - smallPassedTime;
            if (smallRecruitCDLeftSeconds < 0)
            {
                smallRecruitCDLeftSeconds = 0;
            }
            middleRecruitCDLeftSeconds = CurrnetTavernData.nextGetRewardElitTime - bigPassedTime;
            if (middleRecruitCDLeftSeconds < 0)
            {
                middleRecruitCDLeftSeconds = 0;
            }
        }
    }
}
