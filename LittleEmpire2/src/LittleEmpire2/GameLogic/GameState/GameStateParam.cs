/*
 * Parameter objects passed to GameState.Enter, with one subclass per state. Each constructor sets
 * the Scene name, except BundleDownLoadStateParam, which leaves it null. States read their
 * parameter with an as cast, so each state expects its own matching subclass.
 */
using System;
using UnityEngine;

namespace LittleEmpire2.GameLogic.GameState
{
    /// <summary>
    /// GameStateParam 用于给状态传递参数，该类型是每个状态都会持有的参数集合，
    /// 每个场景都有自己特殊的参数集合需求，故而每个状态都会持有自己独一无二的参数集合类性。
    /// </summary>
    public abstract class GameStateParam
    {
        public string Scene;

        protected GameStateParam()
        {
        }
    }

    class LoginStateParam : GameStateParam
    {
        public LoginStateParam()
        {
            this.Scene = "Login";
        }
    }

    class HomeStateParam : GameStateParam
    {
        public bool IsDay = true;
        /// <summary>
        /// Only hours 7 through 17 choose "NewHome01"; for example, hour 6 or hour 18 chooses
        /// "NewHome02". IsDay is set to true in both cases.
        /// </summary>
        public HomeStateParam()
        {
            int nowHour = DateTime.Now.Hour;
            if(nowHour>6 && nowHour <18)
            {
                this.Scene = "NewHome01";
            }
            else
            {
                this.Scene = "NewHome02";
            }
            this.IsDay = true;
        }
    }

    class BuildingStateParam : GameStateParam
    {
        /// <summary>
        /// The scene is always "zhucheng". FromBattle defaults to eNormal and can only be set in
        /// this constructor.
        /// </summary>
        public BuildingStateParam(Battle3DState.EBattleType fromBattle = Battle3DState.EBattleType.eNormal)
        {
            this.Scene = "zhucheng";
            this.FromBattle = fromBattle;
        }

        public Battle3DState.EBattleType FromBattle { get; private set; }
        public System.Action GotoSummonCallback { get; set; }
    }

    class Battle3DStateParam : GameStateParam
    {
        public Battle3DState.EBattleType battleType;
        public VALRORIO.Data.PlaybackData playbackData;

        /// <summary>
        /// These are default battle grid and layout values that Battle3DState reads. Callers change
        /// them after construction.
        /// </summary>
        public bool CleanWarrior = true;
        public int gridRows = 6;
        public int gridColumns = 6;
        public int gridCenterGap  =2;
        public int maxColumns = 200;

        public float marginTop  = 1.95f;
        public float marginLeft = -4.2000003f;

        public Battle3DStateParam(Battle3DState.EBattleType battleType, string scene, VALRORIO.Data.PlaybackData playbackData)
        {
            this.battleType = battleType;
            this.Scene = scene;
            this.playbackData = playbackData;
        }
    }

   


    class BundleDownLoadStateParam : GameStateParam
    {
        public BundleDownLoadStateParam()
        {
        }
    }

    class AdventureChapterStateParam : GameStateParam
    {
        public bool OpenLevelInfoFrame;
        /// <summary>
        /// A value of -1 is the default here and in the constructor argument.
        /// </summary>
        public int DifficultMask = -1;
        public AdventureChapterState.AdventureMode Mode;

        public AdventureChapterStateParam(int levelID, bool openFrame = false, int difficultMask = -1, AdventureChapterState.AdventureMode mode = AdventureChapterState.AdventureMode.Normal)
        {
            this.Scene = "InstanceChapterSelectScene";
            this.LevelID = levelID;
            this.OpenLevelInfoFrame = openFrame;
            this.DifficultMask = difficultMask;
            this.Mode = mode;

            // Each new instance makes itself the static CurrentParam. It stays readable from
            // anywhere until a newer instance replaces it or ResetCurrentParam sets it to null.
            CurrentParam = this;
        }

        public static AdventureChapterStateParam CurrentParam { get; private set; }

        public static void ResetCurrentParam()
        {
            CurrentParam = null;
        }

        public int LevelID { get; private set; }
    }
}
