/*
 * Wraps one PBRaidConf event instance by copying its scalar values and turning each nested level
 * message into an EventInstanceLevelConfig that holds a back reference to this parent.
 * GetLevelConfig picks a level by difficulty and uses the wave number only when the difficulty
 * alone is not unique.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using config;

namespace LittleEmpire2.GameLogic.Conf
{
    /// <summary>
    /// 考虑到事件过多不好分类，沿用个人事件副本的配置，将界面上具体的事件以副本的方式呈现
    /// </summary>
    public class EventInstanceConfig
    {
        public EventInstanceConfig(PBRaidConf pbConf)
        {
            EventInstanceID = pbConf.gid;
            Type = pbConf.type;
            NameID = pbConf.nameId;
            OpenTimeTextID = pbConf.openTimeTextId;
            StaminaCost = pbConf.staminaCost;
            DescriptionID = pbConf.descriptionId;
            HeroGID = pbConf.heroId;
            TextID = pbConf.textId;
            BelongType = pbConf.belong;
            // Levels keep the message order, and passing this lets each level reach the parent
            // values already assigned above.
            LevelConfigList = pbConf.levelConfs.Select<PBRaidLevelConf, EventInstanceLevelConfig>( e => new EventInstanceLevelConfig(e,this)).ToList();
        }

        /// <summary>
        /// 副本id
        /// </summary>
        public int EventInstanceID { get; private set; }
        public int Type { get; private set; }
        public string NameID { get; private set; }
        public string OpenTimeTextID { get; private set; }
        public int StaminaCost { get; private set; }
        public string DescriptionID { get; private set; }
        public int HeroGID { get; private set; }
        public string TextID { get; private set; }
        public int BelongType { get; private set; }
        public List<EventInstanceLevelConfig> LevelConfigList { get; private set; }

        public EventInstanceLevelConfig GetLevelConfig( int dif,int wave = 0)
        {
            List<EventInstanceLevelConfig> resultList = LevelConfigList.FindAll(e => e.Difficulty == dif);
            // With exactly one level at that difficulty, wave is ignored. With none or several,
            // Find returns the level whose Number equals wave, or null. For example, difficulty 2
            // with levels numbered 1 and 2 and the default wave 0 gives null.
            if (resultList.Count == 1)
            {
                return resultList[0];
            }
            else
            {
                return resultList.Find(e => e.Number == wave);
            }
        }
    }


}
