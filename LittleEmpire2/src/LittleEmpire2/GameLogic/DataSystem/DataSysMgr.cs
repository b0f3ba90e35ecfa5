/*
 * Registry of data systems keyed by integer id, with a separate list of which ones are active.
 * Register adds one system per id. Active and DeActive call the system's own hooks and track the
 * id in activeList. Shutdown deactivates the active systems, releases every registered one and
 * empties both collections. Several constant sets and an enum give other names for DataSysID
 * values.
 */
using System.Collections.Generic;


namespace LittleEmpire2.GameLogic.DataSystem
{
    public class DataSysMgr
    {
        // The ids under the names some callers use; the values are DataSysID's.
        public const int User = DataSysID.DS_USER;
        public const int DATASYS_USER = DataSysID.DS_USER;
        public const int DATASYS_WARRIOR = DataSysID.DS_WARRIOR;
        public const int Adventure = DataSysID.DS_ADVENTURE;

        public enum DATASYS_TYPE
        {
            USER = DataSysID.DS_USER,
            ITEM = DataSysID.DS_ITEM,
            WARRIOR = DataSysID.DS_WARRIOR,
        }

        public static class SysDataIdEnum
        {
            public const int User = DataSysID.DS_USER;
            public const int Adventure = DataSysID.DS_ADVENTURE;
        }

        public static class DataSysType
        {
            public const int Formantion = DataSysID.DS_FORMATION;
            public const int Warrior = DataSysID.DS_WARRIOR;
        }

        /// <summary>
        /// The manager that the game made last.
        /// </summary>
        public static DataSysMgr Instance { get; private set; }

        public DataSysMgr()
        {
            Instance = this;
        }

        public DataSysUser DataSysUser
        {
            // Fixed-id lookups; the as cast gives null when the id is unregistered or holds
            // another type.
            get { return GetDataSys(14) as DataSysUser; }
        }

        public DataSysPlayBackData DataSysPlayback
        {
            get { return GetDataSys(203) as DataSysPlayBackData; }
        }

        private Dictionary<int, DataSys> dataSysDic = new Dictionary<int, DataSys>();
        /// <summary>
        /// Active adds only registered ids, and UnRegister removes an id from both collections, so
        /// every active id stays registered; DeActive and Shutdown rely on this when they index
        /// dataSysDic.
        /// </summary>
        private List<int> activeList = new List<int>();

        public void Start()
        {
        }

        public void Shutdown()
        {
            // Every active system is deactivated before any Release runs.
            foreach (int id in activeList)
            {
                dataSysDic[id].DeActive();
            }
            foreach (var item in dataSysDic.Values)
            {
                item.Release();
            }

            activeList.Clear();
            dataSysDic.Clear();
        }

        public void Register(DataSys mod)
        {
            if (null == mod) return;

            // A second system with an ID already in use is ignored, and the first one stays.
            if (!dataSysDic.ContainsKey(mod.ID))
            {
                dataSysDic.Add(mod.ID, mod);
            }
        }

        /// <summary>
        /// Removes the id from the active list but does not deactivate the system.
        /// </summary>
        public void UnRegister(int id)
        {
            if (dataSysDic.ContainsKey(id))
            {
                dataSysDic.Remove(id);
            }
            activeList.Remove(id);
        }

        public bool IsRegister(int id)
        {
            return dataSysDic.ContainsKey(id);
        }

        public DataSys GetDataSys(int id)
        {
            if (!dataSysDic.ContainsKey(id)) return null;

            return dataSysDic[id];
        }

        /// <summary>
        /// The first registered system of that type.
        /// </summary>
        public T GetDataSys<T>() where T : DataSys
        {
            foreach (DataSys dataSys in dataSysDic.Values)
            {
                T found = dataSys as T;
                if (found != null) return found;
            }
            return null;
        }

        public DataSys GetDataSys(GlobalType type)
        {
            // GlobalType values are used directly as ids.
            return GetDataSys((int)type);
        }

        public void Active(int id)
        {
            // check is activated, return
            if (activeList.Contains(id)) return;

            if (!dataSysDic.ContainsKey(id)) return;
            // The id is added to activeList only after Active() returns, so if it throws, the id
            // is not marked active.
            dataSysDic[id].Active();

            activeList.Add(id);
        }

        public void DeActive(int id)
        {
            // Ids that are not active are ignored, so repeated calls are harmless.
            if (!activeList.Contains(id)) return;

            dataSysDic[id].DeActive();

            activeList.Remove(id);
        }

        public bool IsActive(int id)
        {
            return activeList.Contains(id);
        }
    }
}
