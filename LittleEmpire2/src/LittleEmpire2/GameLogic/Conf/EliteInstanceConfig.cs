/*
 * Builds one elite instance record from a PBEliteInstanceConf message and exposes its values
 * through properties that only the class itself can set. Scalar values are copied one by one in
 * the constructor. The constraint list and the reward list are new List objects filled from the
 * message, so they are not shared with it. Rewards are converted into view rewards during
 * construction, so building a record needs App.Game.ConfigureMgr to be reachable. Records are
 * usually created and stored by EliteInstanceConfigManager.
 */
using config;
using System.Collections.Generic;
using LittleEmpire2.GameLogic;
using view;

namespace LittleEmpire2.GameLogic.Conf
{
    /// <summary>
    /// Shares ISceneInfo with EventInstanceLevelConfig, which serves its scene and fog values from
    /// an art config instead of storing them.
    /// </summary>
    public class EliteInstanceConfig : ISceneInfo
    {
        /// <summary>
        /// Each value is read once from the message. A null config throws NullReferenceException on
        /// the first read.
        /// </summary>
        public EliteInstanceConfig(PBEliteInstanceConf config)
        {
            InstanceID = config.instanceId;
            NameID = config.nameId;
            DescriptionID = config.descriptionId;
            EnterStage =  config.enterStage;
            MonsterIcon = config.monsterIcon;
            MonsterName = config.monsterName;
            MonsterID = config.monsterId;
            WallHp = config.wallHp;
            Scene = config.scene;
            SceneColor = config.sceneColor;
            RevisionAtk = config.revisionAtk;
            RevisionHP = config.revisionHp;
            StaminaCost = config.staminaCost;
            PlayerExp = config.playerExp;
            HeroExp = config.heroExp;
            Gold = config.gold;
            // AddRange copies the elements into a list owned by this record, so later edits to the
            // message's list do not change constrainData.
            constrainData = new List<int>();
            constrainData.AddRange(config.constrainData);
            // Rewards likewise gets its own list, filled with the converted entries rather than
            // the raw message rewards.
            Rewards = new List<PBViewReward>();
            // Conversion goes through App.Game.ConfigureMgr at construction time, so the configure
            // manager must exist before any elite record is built.
            Rewards.AddRange(App.Game.ConfigureMgr.ConvertToViewReward(config.reward));
        }

        /// <summary>
        /// 副本id
        /// </summary>
        public int InstanceID { get; private set; }
        /// <summary>
        /// 副本名文本id
        /// </summary>
        public string NameID { get; private set; }
        /// <summary>
        /// 副本说明文本id
        /// </summary>
        public string DescriptionID { get; private set; }
        /// <summary>
        /// 需要通过的关联战役
        /// </summary>
        public int EnterStage { get; private set; }
        /// <summary>
        /// 怪物图片名
        /// </summary>
        public string MonsterIcon { get; private set; }
        /// <summary>
        /// 怪物信息文本id
        /// </summary>
        public string MonsterName { get; private set; }
        /// <summary>
        /// 怪物id
        /// </summary>
        public int MonsterID { get; private set; }
        /// <summary>
        /// 副本城墙血量
        /// </summary>
        public int WallHp { get; private set; }
        /// <summary>
        /// 关卡的场景
        /// </summary>
        public string Scene { get; private set; }
        /// <summary>
        /// 关卡场景的环境色
        /// </summary>
        public int SceneColor { get; private set; }
        /// <summary>
        /// 敌方怪物攻击力成长
        /// </summary>
        public float RevisionAtk { get; private set; }
        /// <summary>
        /// 敌方怪物血量成长
        /// </summary>
        public float RevisionHP { get; private set; }
        /// <summary>
        /// 副本战斗扣除精力值
        /// </summary>
        public int StaminaCost { get; private set; }
        /// <summary>
        /// 奖励列表
        /// </summary>
        public List<PBViewReward> Rewards { get; private set; }

        /// <summary>
        /// 奖励角色经验
        /// </summary>
        public int PlayerExp { get; private set; }

        /// <summary>
        /// 奖励英雄经验
        /// </summary>
        public int HeroExp { get; private set; }

        /// <summary>
        /// 奖励金币
        /// </summary>
        public int Gold { get; private set; }

        /// <summary>
        /// 雾化颜色（RGB）
        /// </summary>
        public List<int> FogColor { get; private set; }

        /// <summary>
        /// 雾化压暗开始值
        /// </summary>
        public float FogStart { get; private set; }

        /// <summary>
        /// 雾化压暗结束值
        /// </summary>
        public float FogEnd { get; private set; }

        /// <summary>
        /// 是否需要将场景旋转180度
        /// </summary>
        public int NeedSceneRotate180 { get; private set; }

        /// <summary>
        /// 关卡开启约束
        /// </summary>
        public List<int> constrainData { get; private set; }
    }
}
