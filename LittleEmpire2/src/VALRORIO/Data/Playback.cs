/*
 * Holds what a battle replay needs: both armies, the ordered manipulations, the mode, the format
 * and config versions, and the random seed. Decode rebuilds the object from row data, and
 * GetLeftArmyData, GetRightArmyData and GetManipulationsData produce the matching rows.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;

namespace VALRORIO.Data
{
    public class Playback
    {
        /// <summary>
        /// Format versions; HeroInfo.SetData compares against VersionFormation to decide whether a
        /// hero's formation row is read.
        /// </summary>
        public const int VersionInitial = 1;

        public const int VersionFormation = 2;

        public const int CurrentVersion = VersionFormation;

        ArmyInfo leftArmy;
        ArmyInfo rightArmy;
        Manipulation[] manipulations;

        public Playback()
        {
        }

        public ArmyInfo LeftArmy
        {
            get { return this.leftArmy; }
            set { this.leftArmy = value; }
        }

        public ArmyInfo RightArmy
        {
            get { return this.rightArmy; }
            set { this.rightArmy = value; }
        }

        public Manipulation[] Manipulations
        {
            get { return this.manipulations; }
            set { this.manipulations = value; }
        }

        public BattleMode Mode { get; internal set; }

        public int Version { get; internal set; }

        public int ConfigVersion { get; internal set; }

        public int RandomSeed { get; internal set; }

        /// <summary>
        /// True if any manipulation is a retreat, and false when the list is null or empty.
        /// </summary>
        public bool IsRetreat
        {
            get
            {
                if (this.manipulations != null)
                {
                    foreach (Manipulation m in this.manipulations)
                    {
                        if (m.IsRetreat)
                            return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Version is set first because both army parsing and InitiateManipulations read it.
        /// </summary>
        public void Decode(int version, int configVersion, int randomSeed, BattleMode mode, int[][] leftArmyData, int[][] rightArmyData, int[][] manipulationData)
        {
            this.Version = version;
            this.ConfigVersion = configVersion;
            this.RandomSeed = randomSeed;
            this.Mode = mode;
            this.leftArmy = new ArmyInfo();
            this.leftArmy.Initiate(leftArmyData, this.Version);
            this.rightArmy = new ArmyInfo();
            this.rightArmy.Initiate(rightArmyData, this.Version);

            this.InitiateManipulations(manipulationData);
        }

        public int[][] GetLeftArmyData()
        {
            return this.leftArmy.GetData();
        }

        public int[][] GetRightArmyData()
        {
            return this.rightArmy.GetData();
        }

        /// <summary>
        /// Joins each manipulation's rows in order; InitiateManipulations reads them back by
        /// relying on each record's own row count. A null list gives no rows.
        /// </summary>
        public int[][] GetManipulationsData()
        {
            if (this.manipulations == null)
                return new int[0][];

            int[][][] temp = new int[this.manipulations.Length][][];
            for (int i = 0; i < this.manipulations.Length; i++)
            {
                temp[i] = this.manipulations[i].GetData();
            }
            return PlaybackElem.CompactToIntsInts(temp);
        }

        /// <summary>
        /// Each Load moves index past one record, and the loop ends once every row is consumed.
        /// </summary>
        void InitiateManipulations(int[][] data)
        {
            List<Manipulation> manipulationList = new List<Manipulation>();
            int index = 0;
            while (index < data.Length)
            {
                manipulationList.Add(Manipulation.Load(data, ref index, this.Version));
            }
            this.manipulations = manipulationList.ToArray();
        }
    }
}
