/*
 * Keeps the client-side list of buildings as PBViewBuilding records matched by key, and answers
 * lookups and gold-mine totals from it. UpdateBuilding and DelBuilding keep the list in step with
 * incoming data, and UpdataPerSec ticks each entry's timeLeft. TransformBuilding writes a moved
 * scene object's position both into TransformedBuildings and into the matching record. ObjsInBag
 * collects the scene objects passed to BuildToBox, once each.
 */
using System.Collections.Generic;
using config;
using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;
using view;

namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// Only ServerId and Pos are set in this file, both by TransformBuilding.
    /// </summary>
    public class BuildingInfo
    {
        public float LeftTime;
        public int Level;
        public Vector3 Pos;
        public long ServerId;
        public int Status;
        public int Type;
    }

    public class DataSysBuildings : DataSys
    {
        public List<PBViewBuilding> BuildList = new List<PBViewBuilding>();
        public Dictionary<long, Vector3> BuildingOriPosDic = new Dictionary<long, Vector3>();
        public List<LogicObj> ObjsInBag = new List<LogicObj>();
        public List<BuildingInfo> TransformedBuildings = new List<BuildingInfo>();
        /// <summary>
        /// Real-time stamp used by Sync; zero means no sync has happened yet.
        /// </summary>
        private float previousSyncTime;

        public DataSysBuildings(int id)
            : base(id)
        {
        }

        /// <summary>
        /// Scans the whole list and returns the last entry whose key matches, or null if none does.
        /// </summary>
        public PBViewBuilding GetBuildingDataById(long BuildingId)
        {
            PBViewBuilding data = null;
            foreach (var o in BuildList)
            {
                if (o.key == BuildingId)
                {
                    data = o;
                }
            }
            return data;
        }

        /// <summary>
        /// Returns the last entry of the given type after a full scan, or null if there is none.
        /// </summary>
        public PBViewBuilding GetBuildingDataByGlobalType(int globalType)
        {
            PBViewBuilding data = null;
            foreach (var o in BuildList)
            {
                if (o.type == globalType)
                {
                    data = o;
                }
            }
            return data;
        }

        /// <summary>
        /// Requires Building.Go to be set, because its transform position is read below.
        /// </summary>
        public void TransformBuilding(LogicObj Building)
        {
            if (Building == null)
            {
                return;
            }
            var isNewly = false;
            // isNewly is set when an entry with this ServerId already exists; that entry's Pos is
            // updated in place instead of a new one being added.
            foreach (var b in TransformedBuildings)
            {
                if (b.ServerId == Building.ServerId)
                {
                    b.Pos = Building.Go.transform.position;
                    isNewly = true;
                }
            }

            if (!isNewly)
            {
                var newInfo = new BuildingInfo();
                newInfo.ServerId = Building.ServerId;
                newInfo.Pos = Building.Go.transform.position;
                TransformedBuildings.Add(newInfo);
            }

            // The scene's x and z go into centerX and centerY, so the y coordinate is not kept.
            foreach (var o in BuildList)
            {
                if (o.key == Building.ServerId)
                {
                    o.centerX = Building.Go.transform.position.x;
                    o.centerY = Building.Go.transform.position.z;
                }
            }
        }

        /// <summary>
        /// Adds the object to ObjsInBag unless an equal one is already there, so repeated calls
        /// leave a single entry.
        /// </summary>
        public void BuildToBox(LogicObj Building)
        {
            var isDuplicate = false;
            foreach (var o in ObjsInBag)
            {
                if (o == Building)
                {
                    isDuplicate = true;
                }
            }
            if (!isDuplicate)
            {
                ObjsInBag.Add(Building);
            }
        }

        /// <summary>
        /// Replaces the first entry with the same key, or appends when none matches. This keeps one
        /// entry per key as long as every addition goes through here.
        /// </summary>
        public void UpdateBuilding(PBViewBuilding Building)
        {
            for (var i = 0; i < BuildList.Count; i++)
            {
                if (BuildList[i].key == Building.key)
                {
                    BuildList[i] = Building;
                    return;
                }
            }
            BuildList.Add(Building);
        }

        /// <summary>
        /// Removes only the first entry with a matching key; nothing happens when none matches.
        /// </summary>
        public void DelBuilding(PBViewBuilding Building)
        {
            for (var i = 0; i < BuildList.Count; i++)
            {
                if (BuildList[i].key == Building.key)
                {
                    BuildList.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Applies Delta to every entry's timeLeft. Idle (status 0) entries of type 10000002 count
        /// up, and non-idle entries count down while still positive. Example: a timeLeft of 1 and a
        /// Delta of 3 gives -2, after which the entry is skipped.
        /// </summary>
        public void UpdataPerSec(int Delta)
        {
            foreach (var building in BuildList)
            {
                if (building == null)
                {
                    // This return ends the whole pass, so a null entry leaves every later
                    // building unticked.
                    return;
                }
                if (building.status == 0)
                {
                    // Idle entries of any other type keep their timeLeft unchanged.
                    if (building.type == 10000002)
                    {
                        building.timeLeft += Delta;
                    }
                }
                else
                {
                    if (building.timeLeft <= 0)
                    {
                        continue;
                    }
                    building.timeLeft -= Delta;
                }
            }
        }

        public override void Update()
        {
        }

        /// <summary>
        /// Returns the whole seconds since the last sync and advances previousSyncTime by that
        /// integer, so the fraction carries over to the next call. Example: previous 10.0 and now
        /// 12.7 give 2, and previous becomes 12.0. The first call only records the time and returns
        /// 0.
        /// </summary>
        private int Sync()
        {
            var delta = 0;
            if (previousSyncTime == 0)
            {
                previousSyncTime = Time.realtimeSinceStartup;
            }
            else
            {
                delta = (int)(Time.realtimeSinceStartup - previousSyncTime);
                if (delta > 0)
                {
                    previousSyncTime += delta;
                }
            }
            return delta;
        }

        /// <summary>
        /// Sums storage over all type 10000002 entries, using each entry's level directly as the
        /// index into goldenMineConf. That table must therefore have an entry for every level in
        /// use.
        /// </summary>
        public int GetGoldMineTotolStorage()
        {
            var ret = 0;
            foreach (var building in BuildList)
            {
                if (building != null && building.type == 10000002)
                {
                    var buildingInfo = App.Game.ConfigureMgr.GetBuildingConf(building.type);
                    ret += buildingInfo.goldenMineConf[building.level].storage;
                }
            }
            return ret;
        }

        /// <summary>
        /// Sums productionPerHour the same way, again indexing goldenMineConf by the entry's level.
        /// </summary>
        public int GetGoldMineTotolSpeed()
        {
            var ret = 0;
            foreach (var building in BuildList)
            {
                if (building != null && building.type == 10000002)
                {
                    var buildingInfo = App.Game.ConfigureMgr.GetBuildingConf(building.type);
                    ret += buildingInfo.goldenMineConf[building.level].productionPerHour;
                }
            }
            return ret;
        }
    }
}
