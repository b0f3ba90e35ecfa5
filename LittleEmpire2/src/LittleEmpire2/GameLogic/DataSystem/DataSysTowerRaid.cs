/*
 * Keeps the client-side state of the tower raid mode by joining one server update about the
 * current stage with the raid tower config and the user's VIP level. UpdateData must run before
 * the stage queries return anything, since the record list starts empty and is filled only there.
 * Listeners hear of each update through Refresh with the stage gid, then Change. Floor and stage
 * lists are built from a copy of the config sorted by gid. Two per-account markers are kept in
 * PlayerPrefs under the user id plus a tag, each holding one stage gid.
 */
namespace LittleEmpire2.GameLogic.DataSystem
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using view;
    using UnityEngine;
    using config;
    using LittleEmpire2.GameLogic.Storage;

    public class DataSysTowerRaid : DataSys
    {
        public DataSysTowerRaid(int id)
            : base(id)
        {

        }

        /// <summary>
        /// Raised at the end of every UpdateData call, whether or not the update named a stage,
        /// with this instance as the argument.
        /// </summary>
        public event Action<DataSysTowerRaid> Change;
        /// <summary>
        /// Carries the stage gid and fires before Change, but only when the update specified
        /// fightGid.
        /// </summary>
        public event Action<int> Refresh;

        /// <summary>
        /// Holds at most one record, because UpdateData clears it and then adds no more than one.
        /// </summary>
        List<TowerRaidData> dataList = new List<TowerRaidData>();

        public void UpdateData(PBViewUserRaidTower data)
        {
            // Clearing first means an update without fightGid leaves no tracked stage, so
            // GetCurActiveData returns null and the sweep count falls back to the full allowance.
            this.dataList.Clear();

            if(data.fightGidSpecified)
            {
                Debug.Log("--> data.fightGid  :" + data.fightGid);
                Debug.Log("--> data.sweepCount:" + data.sweepCount);
                if (GetData(data.fightGid) == null)
                {
                    // The server's sweepCount is cast to int to fit the record.
                    var pbRaidTower = new TowerRaidData(data.fightGid, data.isFinished, (int)data.sweepCount, data.sweepFreshTime);
                    this.dataList.Add(pbRaidTower);
                }
                
                if(Refresh!=null)
                {
                    Refresh(data.fightGid);
                }

            }
            if (Change != null)
            {
                Change(this);
            }
        }

        public TowerRaidData GetData(int gid)
        {
            TowerRaidData data = null;
            data = this.dataList.Find(e => e.FightGid==gid);
            return data;
        }

        public TowerRaidData GetCurActiveData()
        {
            TowerRaidData data = null;
            // Returns the tracked record only while its IsDone is false, so a finished stage
            // yields null here even though GetData still finds it.
            data = this.dataList.Find(e => e.IsDone == false);
            return data;
        }

        public int GetCurRemainSweepCount()
        {
            var userSys = App.Game.DataSysMgr.GetDataSys((int)DataSysType.DATA_USER_INFO) as DataSysUser;
            var data = GetCurActiveData();
            var vipConf = App.Game.ConfigureMgr.GetVipConf(userSys.ViewUser.vip.vipLevel);
            // Allowance is the global sweep count plus the VIP level's towerBattleCost, minus
            // sweeps already used: with 3, 2 and a SweepCount of 1 the result is 4, and with no
            // active record it is 5; nothing clamps it at zero.
            return App.Game.ConfigureMgr.Cfg.globalConf.towerSweepCount + vipConf.towerBattleCost - (data == null ? 0 : data.SweepCount);
        }

        //获取当前楼层的关卡列表
        public List<int> GetCurrentFloorData()
        {
            List<int> list = new List<int>();
            var data = GetCurActiveData();
                
            if (data != null)
            {
                List<config.PBRaidTowerConf> copy = new List<config.PBRaidTowerConf>();
                copy.AddRange(App.Game.ConfigureMgr.Cfg.raidTowerConf);
                copy = copy.OrderBy(item=>item.gid).ToList();
                for (int i = 0; i < copy.Count; i++)
                {
                    // The active stage's floor is looked up in the config for each entry, and
                    // matches are added in ascending gid order.
                    if (copy[i].floor == App.Game.ConfigureMgr.GetRaidTowerConf(data.FightGid).floor)
                    {
                        list.Add(copy[i].gid);
                    }
                }
            }
            return list;
        }


        //获取某层的关卡列表
        public List<int> GetFloorData(int floor)
        {
            // Lists the stage gids on the given floor in ascending gid order, giving the same
            // result as GetTowerRaidsByFloor; a floor with no entries gives an empty list.
            List<int> list = new List<int>();
            List<config.PBRaidTowerConf> copy = new List<config.PBRaidTowerConf>();
            copy.AddRange(App.Game.ConfigureMgr.Cfg.raidTowerConf);
            copy = copy.OrderBy(item => item.gid).ToList();
            for (int i = 0; i < copy.Count; i++)
            {
                if (copy[i].floor == floor)
                {
                    list.Add(copy[i].gid);
                }
            }
            
            return list;
        }


        public List<int> GetTowerRaids()
        {
            List<int> data = new List<int>();
            List<config.PBRaidTowerConf> copy = new List<config.PBRaidTowerConf>();
            copy.AddRange(App.Game.ConfigureMgr.Cfg.raidTowerConf);
            copy = copy.OrderBy(item=>item.gid).ToList();
            // Collects every configured stage gid, lowest first.
            copy.ForEach(item => 
                {
                    data.Add(item.gid);
                });

            return data;
        }


        public List<int> GetTowerRaidsByFloor(int floor)
        {
            List<int> list = new List<int>();
            List<config.PBRaidTowerConf> copy = new List<config.PBRaidTowerConf>();
            copy.AddRange(App.Game.ConfigureMgr.Cfg.raidTowerConf);
            copy = copy.OrderBy(item => item.gid).ToList();
            for (int i = 0; i < copy.Count; i++)
            {
                if (copy[i].floor == floor)
                {
                    list.Add(copy[i].gid);
                }
            }

            return list;
        }


        public int GetMaxFloor()
        {
            List<config.PBRaidTowerConf> copy = new List<PBRaidTowerConf>();
            copy.AddRange(App.Game.ConfigureMgr.Cfg.raidTowerConf);
            copy = copy.OrderBy(item => item.gid).ToList();
            // Takes the floor of the highest-gid entry; an empty config makes the index -1, which
            // throws ArgumentOutOfRangeException.
            return copy[copy.Count -1].floor;
        }

        public bool GetCur1stLevelStatus(int gid)
        {
            bool result = false;

            // Checks for the key through StateStorage, then reads the value from PlayerPrefs under
            // the same per-user key.
            if(StateStorage.HasKey(GetUserName()+TowerRaidCurLevelStatusTag))
            {
                int value = 0;
                var str = PlayerPrefs.GetString(GetUserName()+TowerRaidCurLevelStatusTag);
                Debug.Log("---> tag: " + str);

                // When parsing fails, TryParse leaves value at 0, so an unreadable entry matches
                // only gid 0.
                if(int.TryParse(str,out value))
                { }
                else
                {
                    Debug.LogWarning("{0} is not parseable" + str);
                }
                Debug.Log("---> cur: " + value);
                if (value == gid)
                {
                    result = true;
                }
            }

            return result;
        }

        const string TowerRaidCurLevelStatusTag = "CurLevelStatus";
        
        public void Set1stLevelStatus(int gid)
        {
           
            // Overwrites any earlier gid for this user, and Save writes it to disk at once so it
            // survives a restart.
            PlayerPrefs.SetString(GetUserName()+ TowerRaidCurLevelStatusTag, gid.ToString());
            PlayerPrefs.Save();
        }

        public bool GetCurMaxLevelStatus(int gid)
        {
            bool result = false;

            if (StateStorage.HasKey(GetUserName() + TowerRaidCurMaxLvStatusTag))
            {
                int value = 0;
                // Unlike GetCur1stLevelStatus, int.Parse throws FormatException if the stored text
                // is not an integer.
                value = int.Parse(PlayerPrefs.GetString(GetUserName()+TowerRaidCurMaxLvStatusTag));
                Debug.Log("---> cur: " + value);
                if (value == gid)
                {
                    result = true;
                }
            }

            return result;
        }

        const string TowerRaidCurMaxLvStatusTag = "CurMaxLvStatus";
        public void SetMaxLevelStatus(int gid)
        {
            // Uses a separate tag from the first-level marker, so the two values never overwrite
            // each other.
            PlayerPrefs.SetString(GetUserName()+TowerRaidCurMaxLvStatusTag, gid.ToString());
            PlayerPrefs.Save();
        }

        public bool IsCurMaxLevel(int gid)
        {
            List<config.PBRaidTowerConf> copy = new List<PBRaidTowerConf>();
            copy.AddRange(App.Game.ConfigureMgr.Cfg.raidTowerConf);
            copy = copy.OrderBy(item => item.gid).ToList();
            // The last element of the gid-sorted copy is the highest-gid stage; an empty config
            // throws here.
            PBRaidTowerConf maxConf = copy[copy.Count - 1];
            // GetData returns null for any gid other than the single tracked stage, so the last
            // stage counts as done only when it is the one tracked; the gid check runs first, so other
            // gids return false without the lookup.
            return ( maxConf.gid == gid && GetData(gid) != null && GetData(gid).IsDone);
        }

        private string GetUserName()
        {
            var userSys = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysType.DATA_USER_INFO);
            // The user id becomes the prefix of every PlayerPrefs key, keeping markers apart per
            // account; the direct cast throws InvalidCastException if the registered system is not
            // a DataSysUser.
            return userSys.ViewUser.userInfo.id.ToString();
        }

        /// <summary>
        /// Snapshot of one server update; the setters are private, so values can only be set
        /// through the constructor.
        /// </summary>
        public class TowerRaidData
        {
            public TowerRaidData(int fightGid, bool isDone, int sweepCount, long sweepFreshTime)
            {
                FightGid = fightGid;
                IsDone = isDone;
                SweepCount = sweepCount;
                SweepFreshTime = sweepFreshTime;
            }

            public int FightGid { get; private set; }

            public int SweepCount { get; private set; }

            public long SweepFreshTime { get; private set; }

            public bool IsDone { get; private set; }
        }
    }
}
