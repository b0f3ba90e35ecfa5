/*
 * Holds one battle unit's data: a WarriorInfo with type, level, grid position and size, plus the
 * unit's army and side. The info comes from assigning a Warrior, which also copies the warrior's
 * id to the owner, or from Initiate, which builds a HeroInfo from raw values. SetLeftTop moves the
 * unit and, for left-side units, writes its occupancy into the shared battle grid through
 * SetGridsActive. Intersect, IsPerfectMatch and ClickTest test this unit's footprint against
 * another unit or a pointer. All accessors read warriorInfo, so one setup path must run first.
 */
using System;
using VALRORIO;
using VALRORIO.Configs;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;
using System.Linq;
using VALRORIO.Data;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    public class CharacterDataComp : LogicObjComp
    {
        public GameObject ImageBall;
        public bool isMyArmy;
        public bool isLeftSide;
        public override int ID { get { return LogicObj.CharacComps.CharacterDataComp; } }
        private Warrior warrior = null;
        private WarriorInfo warriorInfo;
        
        public int Type
        {
            get { return warriorInfo.Type;}
        }

        public int Level
        {
            get { return warriorInfo.level; }
        }

        public float LeftGrid
        {
            get { return warriorInfo.leftGrid; }
        }

        public float TopGrid
        {
            get { return warriorInfo.topGrid; }
        }
        public long ServerId
        {
            get { return warriorInfo.source; }
        }
        
        /// <summary>
        /// A null value clears the stored Warrior but keeps the earlier warriorInfo and
        /// Owner.ServerId.
        /// </summary>
        public Warrior Warrior
        { 
            get { return warrior; }
            set
            {
                warrior = value;
                if (warrior != null)
                {
                    Owner.ServerId = warrior.Id;
                    warriorInfo = warrior.WarriorInfo;
                }
            }
        }

        public WarriorInfo WarriorInfo
        {
            get { return warriorInfo; }
        }

        public bool IsHero
        {
            get
            {
                return warriorInfo.IsHero;
            }
        }

        public SelectCharacterIDs CharacterIDs
        {
            get { return new SelectCharacterIDs(warriorInfo.source, warriorInfo.Type); }
        }

        /// <summary>
        /// The HeroInfo gets truncated grid values, which SetLeftTop then replaces with the exact
        /// floats; isLeftSide is set first because SetLeftTop reads it.
        /// </summary>
        public void Initiate(int type, long serverId, int level, float leftGrid, float topGrid, bool isMy, bool isLeftSide)
        {
            warriorInfo = new HeroInfo(type, level, 0, 0, 0, (int)leftGrid, (int)topGrid);
            warriorInfo.source = serverId;
            isMyArmy = isMy;
            this.isLeftSide = isLeftSide;
            SetLeftTop(leftGrid, topGrid);
        }

        public void SetLeftTop(float leftGrid, float topGrid)
        {
            warriorInfo.leftGrid = leftGrid;
            warriorInfo.topGrid = topGrid;
            if (isLeftSide)
            {
                SetGridsActive(true);
            }
        }

        /// <summary>
        /// Both units count as 2x2 squares: lefts 3 and 4 give x1 = 4 and x2 = 5, so they overlap,
        /// while lefts 3 and 5 give x1 = x2 = 5 and only touch, which returns false.
        /// </summary>
        public bool Intersect(WarriorInfo other, bool isLeft)
        {
            float x1 = Mathf.Max(other.leftGrid, warriorInfo.leftGrid);
            float y1 = Mathf.Max(other.topGrid, warriorInfo.topGrid);
            float x2 = Mathf.Min(other.leftGrid + 2, warriorInfo.leftGrid + 2);
            float y2 = Mathf.Min(other.topGrid + 2, warriorInfo.topGrid + 2);
            return x1 < x2 && y1 < y2;
        }

        public bool IsPerfectMatch(WarriorInfo other)
        {
            return IsPerfectMatch(other.leftGrid, other.topGrid, other.WidthGrid, other.HeightGrid);
        }

        public bool IsPerfectMatch(float leftGrid, float topGrid, float widthGrid, float heightGrid)
        {
            return Mathf.Approximately(warriorInfo.leftGrid, leftGrid) && Mathf.Approximately(warriorInfo.topGrid, topGrid) && Mathf.Approximately(warriorInfo.WidthGrid, widthGrid) && Mathf.Approximately(warriorInfo.HeightGrid, heightGrid);
        }

        /// <summary>
        /// Non-heroes are skipped. The truncated position marks columns LeftGrid and LeftGrid-1 and
        /// rows TopGrid and TopGrid+1, so a left of 4.7 covers columns 4 and 3. Deactivating clears
        /// the actor reference but still writes the ids and army flag, and cells with no data are
        /// passed over.
        /// </summary>
        public void SetGridsActive(bool active)
        {
            if (!warriorInfo.IsHero) { return; }
            DataSysBattleGrid dataS = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_BATTLE) as DataSysBattleGrid;
            for (int i = 0; i < 2; i++)
            {
                int column = ((int) LeftGrid) - i;
                for (int j = 0; j < 2; j++)
                {
                    int row = (int) TopGrid + j;
                    BattleGridData gridData = dataS.GetGridData(column, row);
                    if (gridData != null)
                    {
                        gridData.warriorCurrentIdData = CharacterIDs;
                        gridData.IsOccupied = active;
                        gridData.isMyArmy = isMyArmy;
                        gridData.referencedActor = active ? Owner : null;
                    }
                }
            }
        }
        
        public bool ClickTest(Vector2 point)
        {
            // The pointer's y is matched against the object's world z, and the hit box is 60% of
            // the footprint: a width of 2 gives a half-extent of 0.6, and the test is strict.
            float x = point.x - OwnerGo.transform.position.x;
            float y = point.y - OwnerGo.transform.position.z;
            float rx = 0.5f * warriorInfo.WidthGrid * 0.6f;
            float ry = 0.5f * warriorInfo.HeightGrid * 0.6f;
            return System.Math.Abs(x) < rx && System.Math.Abs(y) < ry;
        }

        public void HideShadow()
        {
            // If the owner has no child with this name, nothing happens.
            Transform shadowTransform = Owner.Go.transform.FindChild("shadow(Clone)");
            if (null != shadowTransform)
            {
                shadowTransform.gameObject.SetActive(false);
            }
        }
    }
}
