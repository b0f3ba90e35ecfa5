/*
 * Describes one unit placed in a battle layout and converts it to and from rows of ints. The
 * static Create overloads pick a class from the category ConfigsManager reports for the type, and
 * the row-reading overload then hands the same startIndex to SetData; the base SetData reads one
 * row and moves the cursor past it. The protected constructor resolves the config once, and the
 * kind and size queries read through it. GetData writes ten ints in the order SetData reads them,
 * with positions stored as float bit patterns through BattleMath, and the remaining methods map
 * grid positions onto engine and path coordinates for either side.
 */
using System;

using VALRORIO.Configs;
using VALRORIO.Utils;

namespace VALRORIO.Data
{
    /// <summary>
    /// Holds placement and progression values beside the resolved WarriorConfig; config is
    /// readonly, so the unit's type, upgrade and grid size are fixed once it is constructed.
    /// </summary>
    public class WarriorInfo : PlaybackElem
    {
        public int level;
        public int star;
        public int masterLevel;
        /// <summary>
        /// Stored as floats and serialized bit for bit, so fractional positions come back unchanged
        /// after GetData and SetData.
        /// </summary>
        public float leftGrid;
        public float topGrid;

        public int techIndex; // 该英雄使用的科技类型
        public long source; // 配置来源
        /// <summary>
        /// This class only stores these two values and carries them through GetData and SetData.
        /// </summary>
        public int serverHp;
        public int serverEnergy;

        public readonly WarriorConfig config;

        protected WarriorInfo(int type, int level)
            : this(type, level, 0, 0, 0)
        {

        }

        protected WarriorInfo(int type, int level, int upgrade, int star, int masterLevel)
            : this(type, level, upgrade, star, masterLevel, 0, 0)
        {
            
        }
        /// <summary>
        /// Heroes look up their config by upgrade, and monsters and all others by level. For
        /// non-heroes the upgrade argument is not used here, so the config.upgrade that GetData
        /// writes comes from the config lookup and not from this argument.
        /// </summary>
        protected WarriorInfo(int type, int level, int upgrade, int star, int masterLevel, float left, float top)
        {
            ConfigsManager cm = ConfigsManager.Instance;
            switch (cm.GetWarriorCategory(type))
            {
                case WarriorCategory.Hero:
                    this.config = cm.GetHeroConfig(type, upgrade);
                    break;
                case WarriorCategory.Monster:
                    this.config = cm.GetMonsterConfig(type, level);
                    break;
                default:
                    this.config = cm.GetWarriorConfig(type, level);
                    break;
            }
            this.level = level;
            this.star = star;
            this.masterLevel = masterLevel;

            leftGrid = left;
            topGrid = top;
        }

        public int Type
        {
            get { return config.type; }
        }

        public bool IsHero
        {
            get { return config.IsHero; }
        }

        public bool IsWall
        {
            get { return config.IsWall; }
        }

        public bool IsSoldier
        {
            get { return config.IsSoldier; }
        }

        public int Level
        {
            get
            {
               return level;
            }
        }
        public float YGrid
        {
            // Vertical centre of the unit: with topGrid 2 and a gridHeight of 3, YGrid is 3.5.
            get { return topGrid + HeightGrid * 0.5f; }
        }
        public float WidthGrid
        {
            get { return config.gridWidth; }
        }
        public float HeightGrid
        {
            get { return config.gridHeight; }
        }

        public WarriorConfig Config { get { return config; } }


        /// <summary>
        /// Monsters share HeroInfo with heroes, walls get WallInfo, and every other category gets a
        /// plain WarriorInfo. Only the HeroInfo constructor receives upgrade.
        /// </summary>
        public static WarriorInfo Create(int type, int level, int upgrade)
        {
            ConfigsManager cm = ConfigsManager.Instance;
            WarriorInfo info;
            WarriorCategory category = cm.GetWarriorCategory (type);
            switch(category){
            case WarriorCategory.Hero:
            case WarriorCategory.Monster:
                info = new HeroInfo(type, level, upgrade);
                break;
            case WarriorCategory.Wall:
                info = new WallInfo(type, level);
                break;
            default:
                info = new WarriorInfo(type, level);
                break;
            }
            return info;
        }

        /// <summary>
        /// Reads type, level and upgrade from the first three entries of the current row and builds
        /// the matching instance. SetData then reads the rest and advances startIndex. SetData runs
        /// before the null-config check, so a row whose config lookup returned null still moves the
        /// cursor, but the caller receives null.
        /// </summary>
        public static WarriorInfo Create(int[][] data, ref int startIndex, int version)
        {
            int[] head = data[startIndex];
            int type = head[0];
            int level = head[1];
            int upgrade = head[2];

            var info = Create (type, level, upgrade);

            info.SetData(data, ref startIndex, version);
            if(info.config == null)
                info = null;
            return info;
        }

        public virtual SpellConfig[] GetSpells()
        {
            return config.GetSpellsConfig();
        }

        /// <summary>
        /// Compares type and exact float position; SamePosition leaves out the type check.
        /// </summary>
        public bool IsSame(WarriorInfo info)
        {
            return info.Type == Type && info.leftGrid == leftGrid && info.topGrid == topGrid;
        }

        public bool SamePosition(WarriorInfo info)
        {
            return leftGrid == info.leftGrid && topGrid == info.topGrid;
        }

        /// <summary>
        /// One row in this order: type, level, upgrade, star, masterLevel, left bits, top bits,
        /// techIndex, serverHp, serverEnergy. SetData skips the first three because the row-reading
        /// Create has already used them.
        /// </summary>
        public override int[][] GetData()
        {
            return new int[][]
            {
                new int[]
                {
                    config.type, level, config.upgrade,
                    star,
                    masterLevel,
                    BattleMath.FloatToIntBits(leftGrid),
                    BattleMath.FloatToIntBits(topGrid),
                    techIndex,
                    serverHp,
                    serverEnergy,
                },
            };
        }

        /// <summary>
        /// Starts at index 3 and reads seven values in GetData order; version is not read here. The
        /// post-increment on startIndex moves the caller's cursor to the next row.
        /// </summary>
        public override void SetData(int[][] data, ref int startIndex, int version)
        {
            int[] items = data[startIndex++];
            int index = 3;
            star = items[index++];
            masterLevel = items[index++];
            leftGrid = BattleMath.IntBitsToFloat(items[index++]);
            topGrid = BattleMath.IntBitsToFloat(items[index++]);
            techIndex = items[index++];
            serverHp = items[index++];
            serverEnergy = items[index++];
        }

        /// <summary>
        /// Overlap test on half-open boxes, so boxes that only touch at an edge do not count. When
        /// isLeft is true, leftGrid is treated as the rightmost column: a width-3 unit at leftGrid
        /// 5 spans 3 to 6. Vertically each box runs from topGrid to topGrid + height.
        /// </summary>
        public bool Intersect(WarriorInfo other, bool isLeft)
        {
            float left1 = isLeft ? leftGrid - WidthGrid + 1 : leftGrid;
            float right1 = left1 + WidthGrid;
            float top1 = topGrid + HeightGrid;

            float left2 = isLeft ? other.leftGrid - other.WidthGrid + 1 : other.leftGrid;
            float right2 = left2 + other.WidthGrid;
            float top2 = other.topGrid + other.HeightGrid;
            return !(left1 >= right2 || right1 <= left2 || topGrid >= top2 || top1 <= other.topGrid);
        }

        /// <summary>
        /// Converts this unit's anchor in place. FromLeftToRight(5, 3) gives 3 and
        /// FromRightToLeft(3, 3) gives 5, so the two static helpers undo each other for the same
        /// width.
        /// </summary>
        public void FromLeftToRight()
        {
            leftGrid = FromLeftToRight(leftGrid, WidthGrid);
        }
        public static float FromLeftToRight(float leftGrid, float widthGrid)
        {
            return leftGrid + 1 - widthGrid;
        }
        public static float FromRightToLeft(float leftGrid, float widthGrid)
        {
            return leftGrid + widthGrid - 1;
        }
        /// <summary>
        /// On the left side the column is mirrored: with GridColumns 20, leftGrid 4 maps to 15. On
        /// the right side the position is measured back from GridWidth by the number of columns
        /// remaining.
        /// </summary>
        public float GetEngineLeft(bool isLeftSide, BattleManager battleManager)
        {
            if (isLeftSide)
                return battleManager.GridColumns - 1 - leftGrid;
            else
                return battleManager.GridWidth - (battleManager.GridColumns - leftGrid);
        }
        
        public float GetEngineTop()
        {
            return topGrid;
        }

        /// <summary>
        /// Path coordinates are taken from the engine position, so the side and the BattleManager
        /// affect them just as they affect GetEngineLeft.
        /// </summary>
        public int GetPathLeft(bool isLeftSide, BattleManager battleManager)
        {
            return BattleManager.EngineToPathX(GetEngineLeft(isLeftSide, battleManager));
        }

        public int GetPathTop()
        {
            return BattleManager.EngineToPathY(GetEngineTop());
        }
    }
}
