/*
 * Describes a wall; the hp constructor takes the configured wall type at level 0 and stores hp in
 * serverHp.
 */
using VALRORIO.Configs;

namespace VALRORIO.Data
{
    internal class WallInfo : WarriorInfo
    {
        public WallInfo(int type, int level)
            : base(type, level)
        {
        }

        public WallInfo(int hp)
            : this(ConfigsManager.Instance.GetWallType(), 0)
        {
            this.serverHp = hp;
        }
    }
}
