/*
 * Bundles a battle playback, a level id and a special-battle flag with that level's instance
 * config, which is looked up once from ConfigureMgr when the object is built.
 */
using LittleEmpire2.GameLogic.Conf;
using VALRORIO.Data;
using LittleEmpire2.GameLogic.GameState;
using UnityEngine;

namespace LittleEmpire2.GameLogic.DataSystem
{
    public class InstanceLevelData
    {
        public InstanceLevelData( PlaybackData playback, int levelId, bool specialBattle)
        {
            Playback = playback;
            LevelId = levelId;
            SpecialBattle = specialBattle;
            this.config = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceLevelConfig(levelId);
        }

        public PlaybackData Playback;
        public int LevelId;
        public bool SpecialBattle;
        public InstanceLevelConfig config;
    }
}
