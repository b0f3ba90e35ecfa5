/*
 * Plain holder of an artifact config, a status code and a target hero id. The getters forward the
 * config's name id, icon, quality and gid, while GetLevel returns 0 and the skill text is empty.
 */
using UnityEngine;
using rpc;
using config;
using LittleEmpire2;


public class ArtifactSingleItemData
{
    /// <summary>
    /// Status codes matched by the switch in ArtifactSingleItem.Refresh.
    /// </summary>
    public const int StatusIdel= 0;
    public const int StatusNoBlack = 1;
    public const int StatusCanActive = 2;
    public const int StatusActived = 3;

    public PBArtifactConf ArtifactConf;
    public int  Status;
    public long targetHeroID;

    public ArtifactSingleItemData()
    {

    }

    public string GetConfNameID()
    {
        return ArtifactConf.nameId;
    }
    public string GetConfPassiveSkillInfoString()
    {
        return string.Empty;
    }
    public string GetConfIconName()
    {
        return ArtifactConf.icon;
    }
    public int GetLevel()
    {
        return 0;
    }
    public int GetConfQuality()
    {
        return ArtifactConf.quality;
    }

    public int GetStatus()
    {
        return Status;
    }
    public int GetGid()
    {
        return ArtifactConf.gid;
    }

}
