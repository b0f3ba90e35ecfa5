/*
 * Holds alliance instance configs keyed by instance ID. InitConfig clears earlier entries before
 * loading, and when the input repeats an instanceId, the last record wins.
 */
using config;
using System.Collections.Generic;

namespace LittleEmpire2.GameLogic.Conf {
  public class AllianceInstanceConfigManager {
    //联盟副本配置,以instanceID为Key
    private Dictionary<int, AllianceInstanceConfig> allianceInstanceConfigs = new Dictionary<int, AllianceInstanceConfig>();

    public AllianceInstanceConfigManager() {

    }

    public void InitConfig(List<PBAllianceInstanceBaseConf> pbConfigs) {
      allianceInstanceConfigs.Clear();
      for (int i = 0; i < pbConfigs.Count; i++) {
        allianceInstanceConfigs[pbConfigs[i].instanceId] = new AllianceInstanceConfig(pbConfigs[i]);
      }
    }
  }
}
