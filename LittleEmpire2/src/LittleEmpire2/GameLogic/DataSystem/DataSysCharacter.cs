/*
 * Small data types for characters and grid cells, plus DataSysCharacter, whose selected-character
 * ids live in a static shared by all instances. CharacterData pairs a global id with its warrior
 * config, and GridRect describes a rectangle of grid cells. SelectCharacterIDs wraps a server id
 * and a global id pair, where both being zero counts as no data.
 */
using config;
using UnityEngine;

namespace LittleEmpire2.GameLogic.DataSystem
{
    public class CharacterData
    {
        public int gid;
        public PBWarriorItemConf conf;
        /// <summary>
        /// The config is looked up once, here, and is not refreshed later.
        /// </summary>
        public CharacterData(int Gid)
        {
            gid = Gid;
            conf = App.Game.ConfigureMgr.GetWarriorConf(gid);
        }
    }

    public class GridRect
    {
        public int c;   //position
        public int r;   //position
        public int width;
        public int height;
        public GridRect(int C, int R, int W, int H)
        {
            c = C;
            r = R;
            width = W;
            height = H;
        }

        public GridRect ()
        {

        }

        public void Copy(GridRect rect)
        {
            c = rect.c;
            r = rect.r;
            width = rect.width;
            height = rect.height;
        }

        /// <summary>
        /// Columns run leftward from c and rows run upward in index from r. Example: with c 5,
        /// width 2, r 3 and height 2, the cells are columns 4 to 5 and rows 3 to 4.
        /// </summary>
        public bool Contains(int col, int row)
        {
            return col <= c && (col > c - width) && row >= r && row < (r + height);
        }
        public bool IsPerfectMatch(GridRect newRect)
        {
            return c == newRect.c && r == newRect.r && width == newRect.width && height == newRect.height;
        }
    }

    public class SelectCharacterIDs
    {
        public int GID;
        public long ID;

        public SelectCharacterIDs(long id, int gid)
        {
            GID = gid;
            ID = id;
        }

        public SelectCharacterIDs(SelectCharacterIDs ids)
        {
            this.GID = ids.GID;
            this.ID = ids.ID;
        }

        /// <summary>
        /// Empty only when both ids are zero; Clear restores this state.
        /// </summary>
        public bool HaveNoData()
        {
            return GID == 0 && 0 == ID;
        }

        public void Clear()
        {
            GID = 0;
            ID = 0;
        }

        public bool IsHeroData()
        {
            return DataSysUser.IsHero(GID);
        }
    }

    public class DataSysCharacter : DataSys
    {
        private static SelectCharacterIDs activeCharacterIDs = new SelectCharacterIDs(0, 0);
        /// <summary>
        /// The setter stores the given object itself, so later changes made to it through Clear or
        /// field writes show up here too.
        /// </summary>
        public static SelectCharacterIDs CurrentActiveCharacterGID
        {
            get
            {
                return activeCharacterIDs;
            }
            set
            {
                activeCharacterIDs = value;
            }
        }
        public DataSysCharacter(int id) : base(id)
        {
        }
    }
}
