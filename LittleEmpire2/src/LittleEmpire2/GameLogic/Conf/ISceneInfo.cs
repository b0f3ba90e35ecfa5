/*
 * Read-only scene settings: fog colour list and start and end, scene name, rotation flag held as
 * an int, colour, wall HP, monster icon and name.
 */
using System.Collections.Generic;

namespace LittleEmpire2.GameLogic.Conf
{
    public interface ISceneInfo
    {
        int InstanceID { get; }
        List<int> FogColor { get; }
        float FogStart { get; }
        float FogEnd { get; }
        int NeedSceneRotate180 { get; }
        string Scene { get; }
        int SceneColor { get; }
        int WallHp { get; }
        string MonsterIcon { get; }
        string MonsterName { get; }
    }
}
