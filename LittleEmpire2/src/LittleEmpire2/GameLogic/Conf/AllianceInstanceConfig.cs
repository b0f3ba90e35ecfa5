/*
 * Wraps one protobuf alliance instance record, copying its ID, level and rewards into properties
 * with private setters. Rewards is a new list built from conf.reward, so adding to or removing
 * from it leaves the protobuf record's own collection unchanged.
 */
using System.Collections.Generic;
using LittleEmpire2.GameLogic.Conf;

namespace LittleEmpire2.GameLogic.Conf {
  public class AllianceInstanceConfig {
    /// <summary>
    /// 联盟副本ID
    /// </summary>
    public int InstanceID { get; private set; }
    /// <summary>
    /// 联盟副本组
    /// </summary>
    public int Level { get; private set; }
    /// <summary>
    /// 联盟副本开启消耗资金
    /// </summary>
    public int Cost { get; private set; }
    /// <summary>
    /// 联盟副本奖励
    /// </summary>
    public List<int> Rewards { get; private set; }
    /// <summary>
    /// 联盟副本的关卡列表
    /// </summary>
    public List<AllianceInstanceLevelConfig> LevelConfigs = new List<AllianceInstanceLevelConfig>();
    public AllianceInstanceConfig(config.PBAllianceInstanceBaseConf conf) {
      InstanceID = conf.instanceId;
      Level = conf.level;
      Rewards = new List<int>(conf.reward);
    }
  }
}
