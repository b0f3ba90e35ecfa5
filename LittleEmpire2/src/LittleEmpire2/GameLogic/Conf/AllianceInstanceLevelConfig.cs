using System.Collections.Generic;
using LittleEmpire2.GameLogic.Conf;
using config;

namespace LittleEmpire2.GameLogic.Conf {
  public class AllianceInstanceLevelConfig {
    /// <summary>
    /// 副本级别类型
    /// </summary>
    public PBAllianceInstanceConf.PBInstanceType LevelType { get; private set; }
    /// <summary>
    /// 副本关卡ID
    /// </summary>
    public int InstanceID { get; private set; }
    /// <summary>
    /// 关卡在联盟副本组中的次序（1，2，3，4）
    /// </summary>
    public int SerialNum { get; private set; }
    /// <summary>
    /// 副本阵型ID
    /// </summary>
    public string FormationID { get; private set; }
    /// <summary>
    /// 怪物头像
    /// </summary>
    public string MonsterIcon { get; private set; }
    /// <summary>
    /// 怪物资源gid
    /// </summary>
    public int MonsterGID { get; private set; }
    /// <summary>
    /// 围墙血量
    /// </summary>
    public int WallHP { get; private set; }
    /// <summary>
    /// 场景
    /// </summary>
    public int Scene { get; private set; }
    /// <summary>
    /// 场景主题色
    /// </summary>
    public int SceneColor { get; private set; }
    /// <summary>
    /// 场景方向
    /// </summary>
    public int SceneDirection { get; private set; }
    /// <summary>
    /// 加减成攻击力
    /// </summary>
    public float RevisionAtk { get; private set; }
    /// <summary>
    /// 加减成血量
    /// </summary>
    public float RevisionHP { get; private set; }
    /// <summary>
    /// 掉落包
    /// </summary>
    public List<int> Drop { get; private set; }
    /// <summary>
    /// 描述
    /// </summary>
    public string DescID { get; private set; }
    /// <summary>
    /// LevelType, SerialNum, Scene and SceneColor are not set here and keep their defaults until
    /// filled elsewhere.
    /// </summary>
    public AllianceInstanceLevelConfig(config.PBAllianceInstanceConf conf) {
      InstanceID = conf.instanceId;
      FormationID = conf.formationId;
      MonsterIcon = conf.monsterIcon;
      MonsterGID = conf.monsterGId;
      WallHP = conf.wallHp;
      SceneDirection = conf.sceneDirection;
      RevisionAtk = conf.revisionAtk;
      RevisionHP = conf.revisionHp;
      // Shares the protobuf list instead of copying it, so changes to either are seen by both.
      Drop = conf.drop;
      DescID = conf.descId;
    }
  }
}
