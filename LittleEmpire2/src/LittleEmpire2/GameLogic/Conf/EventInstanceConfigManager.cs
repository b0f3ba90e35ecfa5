using System;
using System.Collections.Generic;
using System.Linq;
using config;

namespace LittleEmpire2.GameLogic.Conf
{
    /// <summary>
    /// Holds every event raid config in the order it was given. It stays null until InitConfig
    /// runs.
    /// </summary>
    public class EventInstanceConfigManager
    {
        // 事件副本列表
        private List<EventInstanceConfig> configList;

        public EventInstanceConfigManager()
        {

        }

        /// <summary>
        /// 传入配置列表，初始化配置
        /// </summary>
        /// <param name="pbConfList"></param>
        public void InitConfig(List<PBRaidConf> pbConfList)
        {
            // Replaces the whole list on each call. pbConfList must not be null.
            configList = pbConfList.Select<PBRaidConf, EventInstanceConfig>(e => new EventInstanceConfig(e)).ToList();
        }

        /// <summary>
        /// 根据类型返回一个事件副本
        /// </summary>
        /// <param name="type"></param>
        /// <param name="belongType"></param>
        /// <returns></returns>
        public EventInstanceConfig GetConfig(int type,int belongType)
        {
            // The first match on both in list order wins, and null is returned when none matches.
            // Calling this before InitConfig throws.
            EventInstanceConfig resultConf = configList.Find(e => e.Type == type && e.BelongType == belongType);
            return resultConf;
        }
    }
}
