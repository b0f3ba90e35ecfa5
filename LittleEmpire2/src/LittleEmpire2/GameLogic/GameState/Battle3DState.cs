/*
 * Runs the 3D battle scene as a game state. The static EnterBattle picks the BattleTypeState for a
 * battle type, stores it on the shared Battle3DState and switches to that state. Enter then builds
 * a BattleManager, loads the playback and waits until every character asset reports cached. Launch
 * builds the board, places temp warriors for the embattle phase and loads the formation; the fight
 * starts once the camera has moved to the centre, and temp warriors are turned into engine
 * warriors as the manager adds them. OnFinish saves the playback and hands the result to the type
 * state, and Exit tears down the engine, lights, board and pools.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Assets.Scripts.Battle;
using Assets.Scripts.GameLogic.LogicObjs;
using Assets.Scripts.GameLogic.LogicObjs.Weapon;

using config;
using VALRORIO;
using VALRORIO.Configs;
using VALRORIO.Data;

using VALRORIO.Ralrorex;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.LogicObjs;

using LittleEmpire2.GameLogic.Operation;
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using LittleEmpire2.UnityEx;
using UnityEngine;
using view;



using LittleEmpire2.Base.Sound;

namespace LittleEmpire2.GameLogic.GameState
{
    public class Battle3DState : GameState
    {
        /// <summary>
        /// Where a quit from battle leads; kept in the static battleQuitJumpType, which starts at
        /// the main city.
        /// </summary>
        public enum BattleQuitSceneJumpType
        {
            jumpToMainCity = 1,
            jumpToInstance = 2,
        }

        /// <summary>
        /// Set by BattleSkip and cleared in OnFinish, which first removes leftover weapons and
        /// pending start effects while it is set.
        /// </summary>
        public static bool IsSkippingBattle = false;
        /// <summary>
        /// True from the engine's OnStart until BattleQuit, a surrender finish or
        /// SetBattleStateToIdle clears it.
        /// </summary>
        public static bool IsBattleEngineRunning = false;
        public static bool NeedGoBackToMainCityWhenExitFromBattle = false;
        /// <summary>
        /// Set by PlayPlayback and cleared by every EnterBattle; while it is set,
        /// WarriorRunToTherePosition only removes the board and leaves the type state out.
        /// </summary>
        public static bool IsPlayingPlayBack = false;
        public static bool IsPlayingCG = false;

        public static int InstanceDifficulty = 0;
        public static int InstanceStar = 0;

        /// <summary>
        /// Copied from InstanceLevelData by PrepareInstanceData and handed to BattleInstanceState
        /// on EnterBattle; it also gives the instance name for the type 2 rating title.
        /// </summary>
        public static InstanceLevelConfig CurrInstanceLevelConfig = null;
        /// <summary>
        /// Read by GetCurrEliteInstanceEnemySegments, which needs it set before that call.
        /// </summary>
        public static EliteInstanceConfig CurrEliteInstanceConfig = null;
        /// <summary>
        /// Handed to BattleRaidInstState on EnterBattle, so it must be set before entering a raid
        /// instance.
        /// </summary>
        public static EventInstanceLevelConfig CurrRaidInstanceLevelConfig = null;

        /// <summary>
        /// Handed to BattleTowerRaidState on EnterBattle, so it must be set before entering a tower
        /// raid.
        /// </summary>
        public static TowerRaidInstanceConfig CurrTowerRaidInstanceConfig = null;

        /// <summary>
        /// Gender given to right-side warriors as they are created; LoadPlayback takes it from the
        /// type state, the crusade 1v1 path from the opponent, and both exits reset it to 0.
        /// </summary>
        public int OpponentGender;

        public static int CurrRaidType;
        public static int CurrRaidBelongType;

        public static int RaidInstanceType;
        public static int RaidInstanceDifficulty;

        /// <summary>
        /// Updated by every EnterBattle from its param; IsCrusade1v1Battle, BattleSkip, Update and
        /// StartInstanceFight branch on it.
        /// </summary>
        public static EBattleType CurrentBattleType = EBattleType.eNormal;
        /// <summary>
        /// Cleared by OnFinish on replays and on surrender.
        /// </summary>
        public static bool BattleResultMessageBack = false;
        public static bool BattleResultError = false;
        /// <summary>
        /// Set by CacheOneAsset once the last expected asset is cached; LoadPlayback resets it, and
        /// while it is set further cache events are ignored.
        /// </summary>
        public static bool AllResReady = false;
        /// <summary>
        /// Set from InstanceLevelData.SpecialBattle; when true, Launch leaves the left army out of
        /// the playback spawn. Exit clears it.
        /// </summary>
        public static bool NeedInstanceBuff = false;
        /// <summary>
        /// When set, StartFight skips to the end at once, and PrepareRestartBattle sends the battle
        /// confirm message right after relaunching.
        /// </summary>
        public static bool AutoSkipThisBattle = false;
        /// <summary>
        /// Read by PlayPlayback so a replay keeps the side orientation; both exits clear it.
        /// </summary>
        public static bool isRevertShow = false;
        /// <summary>
        /// Set by BattleSurrender and cleared by OnStart and both exits; OnFinish reads it to
        /// choose the quit path.
        /// </summary>
        public static bool IsSurrender = false;
        /// <summary>
        /// Story scenes for the current instance level, chosen by PrepareInstanceData; each is
        /// cleared when its movie is over, so it plays once per battle.
        /// </summary>
        static ScenarioConfig startScenarioConfig = null;
        static ScenarioConfig endScenarioConfig = null;
        /// <summary>
        /// Selects which BattleTypeState BattleTypeStateMgr returns; the number is also kept in the
        /// static CurrentBattleType.
        /// </summary>
        public enum EBattleType
        {
            eNormal = 0,
            eAllianceEmbattle = 1,
            eAllianceBattle = 2,
            eArena = 3,
            eInstance = 4,
            eExpand = 5,
            eLoot = 6,
            eBattleReport = 7,
            eRaidInstance = 8,
            eCrusade = 9,
            eEliteInstance = 10,
            eTowerRaid = 11,
            eWorldBoss = 12,
            eMistyInstance = 13,
            eCrossArena = 14,
            eSaveFormation = 15,
            eAllianceBoss = 16,
        } 

        /// <summary>
        /// eState moves from ePrepareBattle (Enter) to eFighting (StartFight) to eResult
        /// (OnFinish), and on to eIdle after a PvP skip, a surrender or SetBattleStateToIdle.
        /// </summary>
        public enum EBattleState
        {
            ePreparePVE = 0,
            ePrepareBattle = 1,
            eFighting = 2,
            eResult = 3,
            eIdle
        }

        /// <summary>
        /// In CameraMoveTo, eNormal moves to the centre, eViewMyArmy runs its callback at once, and
        /// eNone and eViewEnemy start no move.
        /// </summary>
        public enum EBattleCameraMoveType
        {
            eNone,
            eNormal,
            eViewEnemy,
            eViewMyArmy
        }

        /// <summary>
        /// The type state picked by the last EnterBattle; per-type steps such as loading,
        /// finishing, quitting and camera setup are forwarded to it.
        /// </summary>
        public BattleTypeState BattleState { get; private set; }

        public Battle3DState(int id)
            : base(id)
        {
            // The created manager is not kept in a field here; it is reached later through
            // BattleTypeStateMgr.Instance.
            new BattleTypeStateMgr();
        }

        /// <summary>
        /// Static, so the battle phase is shared with the screens that read it; Enter resets it to
        /// ePrepareBattle.
        /// </summary>
        public static EBattleState eState = EBattleState.ePrepareBattle;
        public static long PVPArenaMailId = -1;
        public static BattleQuitSceneJumpType battleQuitJumpType = BattleQuitSceneJumpType.jumpToMainCity;

        public static void ChangeBattleQuitJumpType(BattleQuitSceneJumpType type)
        {
            battleQuitJumpType = type;
        }

        /// <summary>
        /// Must run before EnterBattle for an instance battle, since EnterBattle copies
        /// CurrInstanceLevelConfig into the instance type state.
        /// </summary>
        public static void PrepareInstanceData(InstanceLevelData instanceLevelData)
        {
            CurrInstanceLevelConfig = instanceLevelData.config;
            NeedInstanceBuff = instanceLevelData.SpecialBattle;
            int levelId = CurrInstanceLevelConfig.LevelID;
            startScenarioConfig = null;
            endScenarioConfig = null;
            DataSysAdventure dataAdventure = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ADVENTURE);
            // Story scenes play only while the level has rank 0. Both configs are cleared first,
            // so a ranked level shows none.
            if (dataAdventure.GetLevelRank(levelId) == 0)
            {
                startScenarioConfig = App.Game.ConfigureMgr.ScenarioConfMgr.QueryConfig(levelId, 1);
                endScenarioConfig = App.Game.ConfigureMgr.ScenarioConfMgr.QueryConfig(levelId, 2);
            }
        }

        /// <summary>
        /// Gives the report type state the two icons and the spell flag, then enters with the
        /// playback; if no report state is registered the icons are skipped and EnterBattle returns
        /// at once.
        /// </summary>
        public static void FlyToReport(PlaybackData playback, BattleMainFrameWapper.IconData left, BattleMainFrameWapper.IconData right, bool showSpell = true)
        {
            BattleBattleReportState reportState = BattleTypeStateMgr.Instance.Get(EBattleType.eBattleReport) as BattleBattleReportState;
            if (reportState != null)
            {
                reportState.LeftIcon = left;
                reportState.RightIcon = right;
                reportState.ShowSpells = showSpell;
            }
            EnterBattle(EBattleType.eBattleReport, playback);
        }

        public static bool CanEnterBattle(EBattleType battleType)
        {
            // Blocks entering an instance battle only while a 3D battle is already the active
            // state. Other types may always enter.
            return battleType != EBattleType.eInstance || !(App.Game.GameStateMgr.ActiveState is Battle3DState);
        }

        /// <summary>
        /// Puts the main frame into save formation mode with the callback, gives the formation
        /// state the list and enters with no playback, so LoadPlayback launches placement at once.
        /// </summary>
        public static void SaveFormationBattle(List<int> formation, Action<PBViewLayout> callback)
        {
            BattleMainFrame.Instance.SaveFormationMode = true;
            BattleMainFrame.Instance.OnSaveFormationConfirm = callback;
            BattleFormationState formationState = BattleTypeStateMgr.Instance.Get(EBattleType.eSaveFormation) as BattleFormationState;
            formationState.Formation = formation;
            EnterBattle(EBattleType.eSaveFormation, (PlaybackData)null);
        }

        public static void EnterBattle(EBattleType battleType, PlaybackData playbackData, bool switchScene = true, bool reEnter = false, bool cleanWarrior = true)
        {
            // A battle type with no registered type state is ignored: nothing is switched and no
            // static is touched.
            BattleTypeState typeState = BattleTypeStateMgr.Instance.Get(battleType);
            if (typeState == null)
            {
                return;
            }
            Battle3DState battleState = App.Game.GameStateMgr.GetState((int)GameStateID.ST_BATTLE3D) as Battle3DState;
            // EnterBattle assigns the type state on the shared state object before switching. So
            // Enter and later calls see the chosen battle type.
            battleState.BattleState = typeState;
            // Only these three type states take a config, and each config is a static set
            // beforehand, so callers set it before EnterBattle.
            if (typeState is BattleInstanceState)
            {
                (typeState as BattleInstanceState).LevelConfig = CurrInstanceLevelConfig;
            }
            else if (typeState is BattleTowerRaidState)
            {
                (typeState as BattleTowerRaidState).InstanceConfig = CurrTowerRaidInstanceConfig;
            }
            else if (typeState is BattleRaidInstState)
            {
                (typeState as BattleRaidInstState).RaidInstanceConfig = CurrRaidInstanceLevelConfig;
            }
            // The scene to load comes from the type state; the param then carries type, scene name
            // and playback into Enter.
            string sceneName = typeState.GetSceneName();
            Battle3DStateParam param = new Battle3DStateParam(battleType, sceneName, playbackData);
            // A mode 1 playback, or a battle type that asks for it, forces maxColumns to 0 in the
            // engine parameters.
            if (playbackData != null && playbackData.mode == 1)
            {
                param.maxColumns = 0;
            }
            else if (typeState.IsZeroMaxColumn())
            {
                param.maxColumns = 0;
            }
            // CleanWarrior is read back in ExitVirtual to decide whether engine warriors are
            // destroyed.
            param.CleanWarrior = cleanWarrior;
            EnterBattle(param, switchScene, reEnter);
        }

        internal static void EnterBattle(Battle3DStateParam param, bool switchScene = true, bool reEnter = false)
        {
            // The previous camera AI is dropped before the switch, and the static battle type and
            // playback flag are set before Enter runs.
            App.Game.LogicSceneMgr.Camera.CameraAI = null;
            CurrentBattleType = param.battleType;
            IsPlayingPlayBack = false;
            App.Game.GameStateMgr.SwitchTo((int)GameStateID.ST_BATTLE3D, param, switchScene, reEnter);
        }

        public bool IsRepeatScene()
        {
            return BattleState.IsRepeatScene();
        }

        /// <summary>
        /// Null before Enter builds the engine and after RemoveBattleEngine runs.
        /// </summary>
        public BattleManager GetBattleManager()
        {
            return battleManager;
        }

        public BattleConstrains GetConstrains()
        {
            return constrains;
        }

        /// <summary>
        /// The playback stored by LoadPlayback; DefaultPrepareReplay and Exit set it to null.
        /// </summary>
        public PlaybackData GetPlayback()
        {
            return playbackData;
        }

        /// <summary>
        /// Set by SavePlayBack when a fight finishes or jumps to the end, and by PlayPlayback; Exit
        /// clears it.
        /// </summary>
        public PlaybackData GetResultPlayback()
        {
            return resultPlaybackData;
        }

        public int GetCurrentSceneColorIndex()
        {
            return BattleState.GetCurrentSceneColorIndex();
        }

        private bool isFreezing = false;
        /// <summary>
        /// Set by NotifyFreezing from the engine's freeze start and end events, and reset to false
        /// by InitBattleEngine.
        /// </summary>
        public bool IsFreezing
        {
            get
            {
                return isFreezing;
            }
            set
            {
                isFreezing = value;
                UpdateTimeScale();
            }
        }


        private int currentBattleSpeed = 1;
        /// <summary>
        /// BattleSpeedUp cycles it; Enter, Exit and SetBattleStateToIdle put it back to 1.
        /// </summary>
        public int CurrentBattleSpeed
        {
            get
            {
                return currentBattleSpeed;
            }
            set
            {
                currentBattleSpeed = value;
                UpdateTimeScale();
            }
        }

        private void UpdateTimeScale()
        {
        }

        /// <summary>
        /// Special heroes by warrior type: First says whether to show the model, Second holds the
        /// loaded model, or null until it loads.
        /// </summary>
        private Dictionary<int, Pair<bool, GameObject>> specialHeros = new Dictionary<int, Pair<bool, GameObject>>();
        /// <summary>
        /// The active controller's camera transform; SetSceneController hides the old one and swaps
        /// it.
        /// </summary>
        private Transform MainCamera = null;
        private Transform freezeCamera = null;
        /// <summary>
        /// Target of the eNormal camera move: battle centre x with the camera's own height and
        /// depth, set by SetCameraPosition.
        /// </summary>
        private Vector3 CenterCameraPosition;
        private PlaybackData playbackData = null;
        private PlaybackData resultPlaybackData = null;
        private float CameraAddOffset = 2.6f;
        /// <summary>
        /// True for a live fight; PlayPlayback sets it false, so OnFinish shows playback end UI
        /// instead of reporting a result again.
        /// </summary>
        private bool firstFight = true;
        private BattleSceneController battleSceneController;
        private GameObject Board = null;
        private BattleManager battleManager = null;
        /// <summary>
        /// Armies built by StartInstanceFight and used by DefaultPrepareBattle; both are null until
        /// it runs.
        /// </summary>
        private ArmyInfo leftArmyInfo = null;
        private ArmyInfo rightArmyInfo = null;
        /// <summary>
        /// Cache progress: CreateCacher sets the total at two per distinct config, CacheOneAsset
        /// counts up, and LoadPlayback resets the count to 0.
        /// </summary>
        private int totalNeededCacheNum = 0;
        private int currentCacheNum = 0;
        /// <summary>
        /// Set only by StartInstanceFight for instance battles; it divides the observe camera's
        /// value in OnBattleOBCameraUpdate.
        /// </summary>
        private float battleMaxLen;

        private bool isViewMyArmy = false;

        /// <summary>
        /// Built by the type state in LoadPlayback and attached to the left army just before Fight.
        /// </summary>
        private BattleConstrains constrains = null;
        /// <summary>
        /// Set by BattleSkip; Update clears it once the PvP end flow has run, and while it is set
        /// the skip option is not offered.
        /// </summary>
        private bool isSkipToEnd = false;
        /// <summary>
        /// Sleep timeout saved by Enter; -1 means nothing was saved.
        /// </summary>
        private int originSleepTimeout = -1;
        /// <summary>
        /// Reset to false by StartFight; UpdateBattleEngine considers the skip only while both this
        /// and isSkipToEnd are false.
        /// </summary>
        private bool skipShown = false;
        /// <summary>
        /// While true, UpdateBattleEngine stops advancing the engine; both exits reset it.
        /// </summary>
        public bool PauseBattle = false;

        public override void Enter(GameStateParam param)
        {
            // Special heroes from an earlier battle are dropped before any new load callback can
            // read them.
            specialHeros.Clear();
            // Registered on every Enter and removed in both Exit and ExitVirtual.
            App.Game.EventMgr.RegisterHandler("CachedOneAsset", CacheOneAsset);
            App.Game.EventMgr.RegisterHandler("ShowScenarioHeros", HandleShowScenarioHeros);
            // Keeps the screen awake during battle. The previous timeout is saved only when it
            // differs from -1, and Exit restores it.
            if (Screen.sleepTimeout != -1)
            {
                originSleepTimeout = Screen.sleepTimeout;
                Screen.sleepTimeout = -1;
            }
            CurrentBattleSpeed = 1;
            EmbattleOperation.cameraMoveType = EBattleCameraMoveType.eNone;
            // Each entry restarts the phase at prepare and marks the fight as a first fight.
            eState = EBattleState.ePrepareBattle;
            firstFight = true;

            if (freezeCamera == null)
            {
                // The freezing camera is created once and kept until RemoveAll destroys it.
                freezeCamera = (UnityEngine.Object.Instantiate(App.ResourceMgr.LoadRes("FreezingCamera")) as GameObject).transform;
            }

            // The loaded scene must hold an object named "scene" with a BattleSceneController; the
            // controller has to be set before InitBattleEngine, which reads MainCamera.
            GameObject scene = GameObject.Find("scene");
            SetSceneController(scene.GetComponent<BattleSceneController>());
            battleSceneController.ReduceLightmaps();
            battleSceneController.ContinueBattle();
            // The param is expected to be a Battle3DStateParam; InitBattleEngine reads its grid
            // values and CacheCharacterAsset its playback.
            Battle3DStateParam bparam = param as Battle3DStateParam;
            InitBattleEngine(bparam);
            App.Game.GUIFrameMgr.SetMainAssetBarActive(true);
            // Placement input goes through EmbattleOperation until OnStart swaps in the observe
            // operation.
            App.Game.LogicSceneMgr.OperationMgr = new EmbattleOperation();
            BattleResultError = false;

            // Caching must follow InitBattleEngine, since LoadPlayback may call Launch, which uses
            // the battle manager.
            CacheCharacterAsset(bparam.playbackData);

            if (!HasInstanceCg())
            {
                App.SoundMgr.PlayBkMusic(MusicResources.fight);
            }
            else
            {
                IsPlayingCG = true;
                App.SoundMgr.StopBkMusic();
            }

        }

        private void HandleShowScenarioHeros(GameEvent.Event eve)
        {
            // Only events carrying a list of warrior ids act; ids that are not special heroes are
            // ignored.
            var idevt = eve as IEnumerableEvent<int>;
            if (null != (idevt))
            {
                var ids = (List<int>)idevt.obj;
                if (null != (ids))
                {
                    foreach (var id in ids)
                    {
                        Pair<bool, GameObject> specialObj;
                        // Sets the visible flag even when the model is not loaded yet. This way
                        // the load callback shows it on arrival.
                        if (specialHeros.TryGetValue(id, out specialObj))
                        {
                            specialObj.First = true;
                            if (null != specialObj.Second)
                            {
                                specialObj.Second.SetActive(true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the board and camera, spawns temp warriors from the playback (without the left
        /// side when the instance buff is on), then lets the type state load the left formation.
        /// </summary>
        public void Launch(PlaybackData playback)
        {
            ActiveEmbattle();
            CreateArmys(playback, !NeedInstanceBuff);
            LoadLeftArmyFormation();
        }

        private void LoadLeftArmyFormation()
        {
            // The type state places the left army first, so the prewarm below counts the warriors
            // it placed.
            BattleState.LoadLeftArmyFormation();
            DataSysWarrior dataSys = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            ArmyInfo leftPreArmyInfo = new ArmyInfo();

            // Only left-side temp warriors with hero data enter the prewarm army; others are
            // passed over.
            List<LogicObj> list = App.Game.LogicSceneMgr.GetLogicObjsByType(LogicObjTypeID.OT_TEMP_WARRIOR);
            foreach (LogicObj logicObj in list)
            {
                CharacterDataComp comp = logicObj.GetComp((int)LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;
                if (null != comp && comp.isLeftSide)
                {
                    PBViewHero heroData = dataSys.GetHero(comp.ServerId);
                    if (heroData != null)
                    {
                        HeroInfo ainfo = GameLogicUtil.CreateHeroInfo(heroData);
                        leftPreArmyInfo.AddWarrior(ainfo);
                    }
                }
            }

            ArmyInfo rightPreArmyInfo = null;
            if (playbackData != null)
            {
                // Reads the stored playbackData; with none, only the left army is prewarmed.
                rightPreArmyInfo = FetchArmyInfo(playbackData, false);
            }

            BattlePrewarm.Prewarm(leftPreArmyInfo, rightPreArmyInfo);
        }
        
        private void LaunchStartMovie()
        {
            // Points the camera at the enemy without a tween and hides the main frame;
            // OnStartMovieOver brings the frame back.
            CameraMoveTo(EBattleCameraMoveType.eViewEnemy, false);
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.BattleMainFrame);

            // ActiveEmbattle only calls this when startScenarioConfig is set, so the config is
            // present here.
            playComic(startScenarioConfig.BeginComicConf, () =>
            {
                playScenario(startScenarioConfig);
            });
        }

        /// <summary>
        /// Reached from ShowBattleResult only when an end scenario exists and the left side won.
        /// </summary>
        public void LaunchEndMovie()
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.BattleMainFrame);
            playComic(endScenarioConfig.BeginComicConf, () =>
            {
                playScenario(endScenarioConfig);
            });
        }

        /// <summary>
        /// Runs finish at once without reading the comic config, so the scenario follows straight
        /// away.
        /// </summary>
        private void playComic(PBComicConf comic, Action finish)
        {
            if (finish != null)
                finish();
        }

        private void playScenario(ScenarioConfig Conf)
        {

            // With no lines, the frame is skipped and the scenario finishes at once.
            if (Conf.ScenarioLines.Count <= 0)
            {
                OnMovieOver(Conf);
                return;
            }

            LittleEmpire2.GameLogic.UI.LogicFrame.ScenarioFrame storyFrame = LittleEmpire2.GameLogic.UI.LogicFrame.ScenarioFrame.Instance;

            // The config is given to the frame before it is activated, so the frame opens on these
            // lines.
            storyFrame.Config = Conf;
            // The handler is added each time a scenario plays and never removed here, so reuse of
            // the frame instance can stack handlers.
            storyFrame.OnFinish += () =>
            {
                OnMovieOver(Conf);
            };

            App.Game.GUIFrameMgr.Active((int)GUIFrameID.ScenarioFrame);
        }

        private void OnMovieOver(ScenarioConfig Config)
        {
            // TimePointType 1 marks the start scenario. Any other value is treated as the end
            // scenario.
            if (Config.TimePointType == 1)
            {
                playComic(startScenarioConfig.EndComicConf, () =>
                {
                    OnStartMovieOver();
                });
            }
            else
            {
                playComic(endScenarioConfig.EndComicConf, () =>
                {
                    OnEndMovieOver();
                });
            }
        }

        /// <summary>
        /// True only for a crusade battle whose current level type is 2.
        /// </summary>
        public bool IsCrusade1v1Battle()
        {
            bool result = false;
            if (CurrentBattleType == EBattleType.eCrusade)
            {
                int type = App.Game.DataSysMgr.DataSysUser.GetCurrentCrusadeLevelType();
                result = (type == 2);
            }
            return result;
        }

        /// <summary>
        /// True for a crusade 1v1 battle before the playback system enters the challenge;
        /// CreateArmys then leaves the right army out.
        /// </summary>
        public bool IsPrepareCrusade1v1Battle()
        {
            var playback = App.Game.DataSysMgr.DataSysPlayback;
            return IsCrusade1v1Battle() && !playback.InChallenge;
        }
        public void OnStartMovieOver()
        {
            // Clearing the start config keeps the start movie from playing again when
            // PrepareRestartBattle relaunches this battle.
            startScenarioConfig = null;
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.BattleMainFrame);
            // The main frame is activated before ResetBattle is sent to it.
            BattleMainFrame.Instance.CallWapperFunction("ResetBattle", null);
        }

        public void OnEndMovieOver()
        {
            // Clearing the end config means a later replayed win shows no end movie.
            endScenarioConfig = null;
            int type = App.Game.DataSysMgr.DataSysUser.EvaluationType;
            // Evaluation types 2 and 5 open the rating frame once and reset the type to 0. Type 2
            // titles with the instance name; the other uses the tower floor of the current fight.
            if (type == 2 || type == 5)
            {
                App.Game.DataSysMgr.DataSysUser.EvaluationType = 0;
                AppPraiseFrame.Instance.Rewards = BattleResultFrame.rewards;
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.AppPraiseFrame);
                if (type == 2)
                {
                    AppPraiseFrame.Instance.Title = string.Format(MultilanguageMgr.GetMutiText("evaluate_100001"), MultilanguageMgr.GetMutiText(CurrInstanceLevelConfig.NameID));
                }
                else
                {
                    int fightGid = App.Game.DataSysMgr.DataSysUser.ViewUser.userRaidTower.fightGid;
                    PBRaidTowerConf towerConf = App.Game.ConfigureMgr.Cfg.raidTowerConf.Find(conf => conf.gid == fightGid);
                    AppPraiseFrame.Instance.Title = string.Format(MultilanguageMgr.GetMutiText("evaluate_100002"), towerConf.floor);
                }
                // Closing the rating frame closes the result frame through its CloseFrame, so the
                // rating frame stands in for it.
                AppPraiseFrame.Instance.OnClose = BattleResultFrame.Instance.CloseFrame;
            }
            else
            {
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.BattleResultFrame);
            }
        }

        public bool IsPvPState()
        {
            return BattleState.IsPvPState();
        }

        public override void Update()
        {
            // The engine advances before the skip check, so a skip that reached the result is seen
            // on the same frame.
            UpdateBattleEngine();
            // In PvP battles, a skip that reached the result moves straight to idle and shows the
            // end flow once, because isSkipToEnd is cleared.
            if (eState == EBattleState.eResult && isSkipToEnd && IsPvPState())
            {
                isSkipToEnd = false;
                eState = EBattleState.eIdle;
                // World boss battles move to idle but skip the end flow here.
                if (firstFight && CurrentBattleType != EBattleType.eWorldBoss)
                {
                    OnEndMovieOver();
                }
            }
        }

        private void RemoveAll()
        {
            // Removes lights made by InitLight, the controller's lightmaps and component, the
            // freezing camera and the board; each step is skipped when its object is already gone.
            GameObject redLight = GameObject.Find("redlight");
            if (redLight != null)
            {
                UnityEngine.Object.Destroy(redLight);
            }
            GameObject blueLight = GameObject.Find("bluelight");
            if (blueLight != null)
            {
                UnityEngine.Object.Destroy(blueLight);
            }
            if (battleSceneController != null)
            {
                battleSceneController.RemoveAllLightmaps();
                UnityEngine.Object.Destroy(battleSceneController);
                battleSceneController = null;
            }
            if (freezeCamera != null)
            {
                UnityEngine.Object.Destroy(freezeCamera.gameObject);
                freezeCamera = null;
            }
            DestroyGameBoard();
        }

        /// <summary>
        /// A lighter exit than Exit: it drops handlers, per-battle flags and grid data and closes
        /// frames, but keeps the engine, scene objects, pools and sleep timeout.
        /// </summary>
        public void ExitVirtual(GameStateParam param)
        {
            // bparam must be a Battle3DStateParam, since its CleanWarrior flag is read below.
            Battle3DStateParam bparam = param as Battle3DStateParam;
            App.Game.EventMgr.UnRegisterHandler("CachedOneAsset", CacheOneAsset);
            App.Game.EventMgr.UnRegisterHandler("ShowScenarioHeros", HandleShowScenarioHeros);
            DataSysPlayBackData.NextLevelData = null;
            isRevertShow = false;
            IsSurrender = false;
            PauseBattle = false;
            OpponentGender = 0;
            DataSysBattleGrid dataGrid = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_BATTLE) as DataSysBattleGrid;
            // Grid data is cleared on every exit. Warriors are destroyed only when the parameters
            // ask for it.
            dataGrid.ClearAllGridData();
            if (bparam.CleanWarrior)
            {
                App.Game.LogicSceneMgr.DestroyLogicObjsByType(LogicObjTypeID.OT_WARRIOR);
            }
            App.Game.GUIFrameMgr.CloseAllActiveFrm();
        }

        public override void Exit()
        {
            // Resets the static grid offset for the next board.
            DataSysBattleGrid.OffsetX = 0;
            BattlePrewarm.StopPrewarm();
            App.Game.EventMgr.UnRegisterHandler("CachedOneAsset", CacheOneAsset);
            App.Game.EventMgr.UnRegisterHandler("ShowScenarioHeros", HandleShowScenarioHeros);
            // Restores the sleep timeout saved in Enter. If Enter saved nothing, it writes -1,
            // which is the field's initial value.
            Screen.sleepTimeout = originSleepTimeout;
            // Undoes the 1.2 time scale set when fighting started.
            Time.timeScale = 1;
            NeedInstanceBuff = false;
            playbackData = null;
            resultPlaybackData = null;
            App.Game.GUIFrameMgr.SetMainAssetBarActive(true);
            CurrentBattleSpeed = 1;
            // The engine is removed and unhooked before its scene objects are destroyed.
            RemoveBattleEngine();
            DataSysBattleGrid dataGrid = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_BATTLE) as DataSysBattleGrid;
            dataGrid.ClearAllGridData();
            RemoveAll();
            // Pools are cleared after the engine and scene are removed.
            WeaponsPool.Instance.Clear();
            App.Clean();
            App.Game.LogicSceneMgr.ClearBattlePool();
            DataSysPlayBackData.NextLevelData = null;
            isRevertShow = false;
            IsSurrender = false;
            PauseBattle = false;
            OpponentGender = 0;
            App.Game.GUIFrameMgr.CloseAllActiveFrm();
        }

        public void GenerateBattleGroundByArmySize(int leftSize, int rightSize)
        {
            // Clones the scene's ground pieces outward, left copies toward -x and right copies
            // toward +x; a missing ground object skips its side.
            GameObject leftGround = GameObject.Find("BattleGround_left");
            if (null != leftGround)
            {
                for (int i = 1; i < leftSize; i++)
                {
                    GameObject ground = UnityEngine.Object.Instantiate<GameObject>(leftGround);
                    // Extra ground tiles are 6.5 units apart. A size of 1 adds none; size 3 adds
                    // tiles at 6.5 and 13.
                    ground.transform.position = leftGround.transform.position + Vector3.left * i * 6.5f;
                }
            }
            GameObject rightGround = GameObject.Find("BattleGround_right");
            if (null != rightGround)
            {
                for (int i = 1; i < rightSize; i++)
                {
                    GameObject ground = UnityEngine.Object.Instantiate<GameObject>(rightGround);
                    // Right copies use the same 6.5 spacing toward +x; a right size of 2 adds one
                    // tile at 6.5.
                    ground.transform.position = rightGround.transform.position + Vector3.right * i * 6.5f;
                }
            }
        }

        private void DestroyGameBoard()
        {
            if (Board != null)
            {
                UnityEngine.Object.Destroy(Board);
                Board = null;
            }
        }

        public void CreateGameBoard()
        {
            // Builds the board only once. It stays in place until DestroyGameBoard runs, so level
            // limits are read only on the first build.
            if (Board != null)
            {
                return;
            }
            // The board size comes from the user level: start row and column from the right-top
            // values, end row and column from the left-down ones.
            DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            PBUserLevelConf levelConf = App.Game.ConfigureMgr.GetUserLevelConf(dataUser.ViewUser.level);
            DataSysBattleGrid.startRow = levelConf.battleRightTopY;
            DataSysBattleGrid.startCol = levelConf.battleRightTopX;
            // End row and column are capped at 6, whatever the level config allows.
            DataSysBattleGrid.battleEndRow = Math.Min(6, levelConf.battleLeftDownY);
            DataSysBattleGrid.battleEndCol = Math.Min(6, levelConf.battleLeftDownX);
            UnityEngine.Object piecePrefab = App.ResourceMgr.LoadRes("GameBoardPiece2");
            Board = new GameObject("GameBoard");
            Vector3 zero = DataSysBattleGrid.boardZeroPosition;
            Vector3 offset = new Vector3(0.3f, 0, 0.3f);
            // The board is shifted back 0.3 (half a cell) on x and z, so pieces sit at cell
            // centres.
            zero -= offset;
            Board.transform.position = zero;
            // Only odd columns and even rows get a piece. Each piece is scaled 2x on x and z, so
            // one piece covers a 2x2 block of cells.
            for (int col = DataSysBattleGrid.startCol; col < DataSysBattleGrid.battleEndCol; col++)
            {
                for (int row = DataSysBattleGrid.startRow; row < DataSysBattleGrid.battleEndRow; row++)
                {
                    if (col % 2 == 0)
                    {
                        continue;
                    }
                    if (row % 2 == 1)
                    {
                        continue;
                    }
                    // Example: col 1, row 0 gives x 0.5, z 0.5, so the piece lands 0.3 left of and
                    // 0.3 behind the shifted zero.
                    float x = col - 0.5f;
                    float z = row + 0.5f;
                    GameObject piece = (GameObject)UnityEngine.Object.Instantiate(piecePrefab, new Vector3(zero.x - x * 0.6f, zero.y, zero.z - z * 0.6f), Quaternion.identity);
                    // Each piece is initiated with its "col,row" text, for example "1,0".
                    piece.GetComponent<GameBoardPiece>().Initiate(col + "," + row, "BattleGrid", Color.white);
                    piece.transform.parent = Board.transform;
                    Vector3 scale = piece.transform.localScale;
                    scale.x *= 2;
                    scale.z *= 2;
                    piece.transform.localScale = scale;
                    // Links each grid record that exists to its piece, so grid logic can reach the
                    // visual root. Cells without data get no link.
                    DataSysBattleGrid dataGrid = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_BATTLE) as DataSysBattleGrid;
                    BattleGridData gridData = dataGrid.GetGridData(col, row);
                    if (gridData != null)
                    {
                        gridData.Root = piece;
                    }
                }
            }
        }

        private void InitLight()
        {
            // Reuses lights found by name or creates them, then sets two shadowless, vertex-lit
            // directional lights: a red one at 0.3 and a blue one at 0.4 intensity.
            GameObject redLight = GameObject.Find("redlight");
            if (redLight == null)
            {
                redLight = new GameObject();
                redLight.name = "redlight";
                redLight.AddComponent<Light>();
            }
            redLight.transform.rotation = Quaternion.Euler(345f, 87.5f, 54.43f);
            Light light = redLight.GetComponent<Light>();
            light.color = new Color(0.8901961f, 0.16470589f, 0f);
            light.intensity = 0.3f;
            light.shadows = LightShadows.None;
            light.renderMode = LightRenderMode.ForceVertex;
            light.type = LightType.Directional;

            GameObject blueLight = GameObject.Find("bluelight");
            if (blueLight == null)
            {
                blueLight = new GameObject();
                blueLight.name = "bluelight";
                blueLight.AddComponent<Light>();
            }
            blueLight.transform.rotation = Quaternion.Euler(359.9f, 272.4f, 235.63f);
            light = blueLight.GetComponent<Light>();
            light.color = new Color(0.14117648f, 0.16470589f, 0.6627451f);
            light.intensity = 0.4f;
            light.shadows = LightShadows.None;
            light.renderMode = LightRenderMode.ForceVertex;
            light.type = LightType.Directional;
        }

        public void SetSceneController(BattleSceneController controller)
        {
            battleSceneController = controller;
            // The previous camera is hidden before the new controller's camera becomes the active
            // one.
            if (MainCamera != null)
            {
                MainCamera.gameObject.SetActive(false);
            }
            // The controller must provide a MainCamera; the logic camera then renders through it.
            MainCamera = controller.MainCamera;
            MainCamera.gameObject.SetActive(true);
            App.Game.LogicSceneMgr.Camera.UnityCamera = MainCamera.GetComponent<UnityEngine.Camera>();
            // Adds a camera path component each time a controller is set.
            MainCamera.gameObject.AddComponent<BattleCameraPath>();
        }

        public void ActiveCameraAI()
        {
            // Starts the observe camera from the main camera's current pose and clip planes, with
            // a move speed of 0.1.
            NormalCamAIParam camParam = new NormalCamAIParam();
            camParam.positon = MainCamera.position;
            camParam.rotation = MainCamera.rotation;
            camParam.near = App.Game.LogicSceneMgr.Camera.UnityCamera.nearClipPlane;
            camParam.far = App.Game.LogicSceneMgr.Camera.UnityCamera.farClipPlane;
            camParam.moveSpeed = 0.1f;
            // The float reported on each camera update goes to OnBattleOBCameraUpdate for the
            // progress bar.
            camParam.OnCameraUpdate = OnBattleOBCameraUpdate;
            App.Game.LogicSceneMgr.Camera.ActiveCameraAI(CamAID.CAM_BATTLE_OB, camParam);
        }

        private void OnBattleOBCameraUpdate(float x)
        {
            // Guards against dividing by zero when no maximum length was computed, which is the
            // case for every non-instance battle.
            if (battleMaxLen == 0)
            {
                return;
            }
            // Example: x 5 with battleMaxLen 10 sets the progress to 0.5.
            BattleMainFrame.Instance.CallWapperFunction("SetProgress", x / battleMaxLen);
        }

        public void StartNextBattleTransition()
        {
            // Resets the first-fight flag and fight music before either path continues.
            BeforePrepare();
            if (IsCrusade1v1Battle())
            {
                // For crusade 1v1, the opponent's gender is kept for the new warriors, the army is
                // placed, and ShowChallengeUI is passed as the fly callback.
                PBViewCrusade.PBOpponent opponent = App.Game.DataSysMgr.DataSysUser.GetCurrentCrusadeOpponent();
                OpponentGender = opponent.sex;
                CreateCrusade1v1Army();
                battleSceneController.FlyTo1V1Enemy(ShowChallengeUI);
            }
            else
            {
                // Every other battle lets the result frame start the next instance.
                BattleResultFrame.Instance.HandleStartNextInstance(null);
            }
        }

        public void FlyToEventNextWave(Action act)
        {
            battleSceneController.FlyToEventNextWave(act);
        }

        private void CreateCrusade1v1Army()
        {
            // startPos starts as the left-side offset of a 2x2 unit at cell (1,0): (-1.2 + 0.6, 0,
            // -0.6) = (-0.6, 0, -0.6); only x survives the zeroing below.
            Vector3 startPos = GetPositionOffset(1, 0, 2, 2, true);
            startPos += DataSysBattleGrid.boardZeroPosition + new Vector3(MainCamera.position.x + 12f, 0, 0);
            startPos.y = 0;
            startPos.z = 0;
            DataSysPlayBackData dataPlayback = App.Game.DataSysMgr.DataSysPlayback;
            List<WarriorInfo> warriors = dataPlayback.GetAllRightWarriors();
            // Sorts so the type 20000000 warrior comes first; the ordering key is descending. Then
            // the second and third warriors are forced into cells (3,0) and (3,4) for the 1v1
            // layout.
            warriors.Sort(new CompareChain<WarriorInfo>(true).Add(data => data.Type == 20000000 ? 1 : 0, false));
            for (int i = 0; i < warriors.Count; i++)
            {
                WarriorInfo info = warriors[i];
                if (i == 1)
                {
                    info.leftGrid = 3;
                    info.topGrid = 0;
                }
                else if (i == 2)
                {
                    info.leftGrid = 3;
                    info.topGrid = 4;
                }
                // CreateTempWarrior skips the callback when a temp warrior already holds that
                // cell, so such a warrior keeps its position.
                CreateTempWarrior(info, false, (winfo, logic) =>
                {
                    // Positions are shifted by startPos after load. startPos adds a
                    // camera-relative offset of 12 on x, with y and z zeroed.
                    Vector3 pos = startPos + logic.Go.transform.position;
                    logic.Go.transform.position = pos;
                });
            }
        }

        public void PrepareRestartBattle()
        {
            // Tears down scene objects, engine state, elite info and grid data, resets the camera
            // and placement input, then launches placement again from the stored playback.
            BeforePrepare();
            App.Game.LogicSceneMgr.Clear();
            battleManager.Clear();
            EliteInstanceInfoFrame.Instance.Reset();
            DataSysBattleGrid dataGrid = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_BATTLE) as DataSysBattleGrid;
            dataGrid.ClearAllGridData();
            ResetBattleCamera();
            App.Game.LogicSceneMgr.OperationMgr = new EmbattleOperation();
            Launch(playbackData);
            if (AutoSkipThisBattle)
            {
                // An auto-skip battle confirms the formation at once through the GUI message.
                App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUIMsg("BattleConfirmButton"));
            }
        }

        public void ActiveEmbattle()
        {
            // The board is built only when none exists, and the embattle camera takes over.
            CreateGameBoard();
            App.Game.LogicSceneMgr.Camera.ActiveCameraAI(CamAID.CAM_EMBATTLE, null);
            // OperationMgr must already be set; Enter and PrepareRestartBattle both set it before
            // Launch.
            App.Game.LogicSceneMgr.OperationMgr.AcceptInput = true;
            // Plays the start scenario when configured. Otherwise it goes straight to resetting
            // the battle UI.
            if (startScenarioConfig != null)
            {
                LaunchStartMovie();
            }
            else
            {
                OnStartMovieOver();
            }
            // The type state sets up the camera after the movie step has started or been passed
            // over.
            InitCamera();
        }

        private void BeforePrepare()
        {
            firstFight = true;
            App.SoundMgr.PlayBkMusic(MusicResources.fight);
        }

        private void ChangeColorIndex()
        {
            BattleState.ChangeColorIndex();
        }

        private void InitCamera()
        {
            BattleState.InitCamera();
        }

        public void CameraMoveTo(EBattleCameraMoveType type, bool useTween = true, Action call = null)
        {
            // Returns before storing the callback when there is no camera, so call never runs in
            // that case.
            if (null == MainCamera)
            {
                return;
            }
            BattleCameraPath cameraPath = MainCamera.GetComponent<BattleCameraPath>();
            // The callback is stored on the camera path and replaces any earlier one.
            cameraPath.CompleteCallback = call;
            // The move type is kept on EmbattleOperation, where OnFinish later resets it to eNone.
            EmbattleOperation.cameraMoveType = type;
            switch (type)
            {
                case EBattleCameraMoveType.eNormal:
                    // Moves to the centre position with a 0.5 z offset past the world centre.
                    cameraPath.MoveTo(CenterCameraPosition, battleManager.WorldCenterZ + 0.5f, 0.6f, type, useTween);
                    break;
                case EBattleCameraMoveType.eViewMyArmy:
                    // The my-army view needs no camera movement and runs the callback at once.
                    if (call != null)
                        call();
                    break;
            }
        }

        public void CameraMoveComplete(EBattleCameraMoveType type)
        {
            // eViewMyArmy shows the prepare UI and eViewEnemy hides it; eNormal leaves the UI as
            // it is.
            switch (type)
            {
                case EBattleCameraMoveType.eNormal:
                    break;
                case EBattleCameraMoveType.eViewMyArmy:
                    ShowPrepareBattleUI(true);
                    break;
                case EBattleCameraMoveType.eViewEnemy:
                    ShowPrepareBattleUI(false);
                    break;
            }
        }

        /// <summary>
        /// Passed as the eNormal move callback in BeginBattlePre, so the fight starts when the
        /// camera path runs it; StartFight does nothing until the engine is ready.
        /// </summary>
        private void BeginBattleLater()
        {
            StartFight();
            ActiveCameraAI();
        }

        public void ShowPrepareBattleUI(bool flag)
        {
            BattleMainFrame.Instance.CallWapperFunction("ShowSoldierPanel", flag);
            BattleMainFrame.Instance.CallWapperFunction("ShowControlBoard", flag);
            BattleMainFrame.Instance.CallWapperFunction("ShowConfirmButton", flag);
        }

        // 1V1挑战时显示挑战界面
        public void ShowChallengeUI()
        {
            // Puts a sign over each right-side temp warrior of type 20000000, then shows the
            // challenge panel.
            List<LogicObj> list = App.Game.LogicSceneMgr.GetLogicObjsByType(LogicObjTypeID.OT_TEMP_WARRIOR);
            foreach (LogicObj logicObj in list)
            {
                CharacterDataComp comp = logicObj.GetComp((int)LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;
                if (null != comp && !comp.isLeftSide)
                {
                    if (comp.Type == 20000000) // 主角类型为玩家
                    {
                        // 玩家的头顶图标
                        StartCoroutine(ShowPlayerSign(logicObj));
                    }
                }
            }

            // The panel is shown at once, while each sign waits in its coroutine until its model
            // has loaded.
            BattleMainFrame.Instance.CallWapperFunction("ShowChallenge", true);
        }

        private IEnumerator ShowPlayerSign(LogicObj obj)
        {
            // Waits frame by frame until the model has loaded before placing the sign over its
            // head.
            while (null == obj.Go)
            {
                yield return true;
            }

            // The sign is anchored 1.2 units above the model, converted to screen space.
            Vector3 tarPos = obj.Go.transform.TransformPoint(new Vector3(0, 1.2f, 0));
            UnityEngine.Camera mainCamera = App.Game.LogicSceneMgr.Camera.UnityCamera;
            tarPos = mainCamera.WorldToScreenPoint(tarPos);

            BattleMainFrameWapper.SignData sign = new BattleMainFrameWapper.SignData();
            sign.TarPos = tarPos;
            PBViewCrusade.PBOpponent opponent = App.Game.DataSysMgr.DataSysUser.GetCurrentCrusadeOpponent();
            sign.Sign = opponent.sign;

            BattleMainFrame.Instance.CallWapperFunction("ShowSignObj", sign);
        }

        public void LoadSpecialFormation()
        {
            // Resets the carried-warrior record before forcing the playback's left heroes onto
            // their cells.
            BattleMainFrame.InitCarryedWarroirDic(true);
            EmbattleOperation bop = App.Game.LogicSceneMgr.OperationMgr as EmbattleOperation;
            //英雄列表
            if (playbackData.leftArmyData.Count > 0)
            {

                VALRORIO.Data.ArmyInfo azInfo = new VALRORIO.Data.ArmyInfo();
                // The left army is decoded with the playback's version, like every other army
                // decode here.
                azInfo.Initiate(VALRORIO.Data.PlaybackElem.ToIntsInts(playbackData.leftArmyData.ToArray()), playbackData.versionId);
                for (int i = 0; i < azInfo.AllWarriors.Count; i++)
                {
                    var info = azInfo.AllWarriors[i];
                    if (info.IsWall)
                    {
                        continue;
                    }
                    // Dictionary.Add throws if the left army holds two warriors of the same type.
                    specialHeros.Add(info.Type, new Pair<bool, GameObject>(false, null));
                    PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(info.Type);
                    // Selection ids count from 1 in playback order, walls included in the count,
                    // so a wall first in the list shifts the next hero to id 2.
                    SelectCharacterIDs selectedIds = new SelectCharacterIDs(i + 1, info.Type);
                    // ForcePutOneWarrior places the hero on its playback cell.
                    LogicObj logicObj = bop.ForcePutOneWarrior((int)info.leftGrid, (int)info.topGrid, conf, selectedIds);
                    // Special heroes stay hidden until a "ShowScenarioHeros" event lists their
                    // type. The handler stores the object so a later event can show it.
                    logicObj.AddOnLoaded((go) =>
                        {
                            // The loop variable info is captured per iteration here because it is
                            // declared inside the for body.
                            var specialObj = specialHeros[info.Type];
                            go.SetActive(specialObj.First);
                            specialObj.Second = go;
                            string effectPath = App.Game.ConfigureMgr.Cfg.globalConf.showHeroEffect;
                            GameObject effectObj = UnityEngine.Object.Instantiate(App.ResourceMgr.LoadRes(effectPath)) as GameObject;
                            if (effectObj == null) return;
                            effectObj.transform.parent = go.transform;
                            effectObj.transform.localPosition = Vector3.zero;
                        });
                }
            }
            //布阵
            loadFormation();
            // The saved formation and carried heroes are placed after the special heroes, onto the
            // cells left free.
            loadCarriedHeros();
        }

        public void LoadFormation(int type)
        {
            // Clears the player's temp warriors, then places the saved formation of this type and
            // the carried heroes.
            ClearFormation();
            loadFormation(type);
            loadCarriedHeros();
        }

        /// <summary>
        /// Type 0 is the default that LoadSpecialFormation uses.
        /// </summary>
        private void loadFormation(int type = 0)
        {
            EmbattleOperation bop = App.Game.LogicSceneMgr.OperationMgr as EmbattleOperation;
            DataSysFormantion dataformation = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_FORMATION) as
                DataSysFormantion;

            // A null layout places nothing from the formation, and carried heroes are still loaded
            // afterwards.
            PBViewLayout viewLayout = dataformation.LoadFormation(type);
            List<FormationElement> formationList = null;
            if (viewLayout != null)
            {
                formationList = dataformation.ParseDataToFormationList(viewLayout);
                // Places the type 20000000 warrior first, before the others, so it takes its cell
                // ahead of them.
                formationList.Sort(new CompareChain<FormationElement>(true).Add(data => data.iddata.GID == 20000000 ? 1 : 0, false));
                foreach (FormationElement data in formationList)
                {
                    PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(data.iddata.GID);
                    // Warriors the player no longer has are passed over.
                    if (!BattleMainFrame.HaveThisWarrior(data.iddata))
                    {
                        continue;
                    }
                    bop.PutOneWarrior((int)data.col, (int)data.row, conf, data.iddata);
                }
            }
        }

        private void loadCarriedHeros()
        {
            EmbattleOperation bop = App.Game.LogicSceneMgr.OperationMgr as EmbattleOperation;
            DataSysWarrior dataMilitary = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            Queue<long> longQueue = new Queue<long>();
            Queue<long> shortQueue = new Queue<long>();
            foreach (var heroId in BattleMainFrame.CarryedHeros.Keys)
            {
                var carryHero = dataMilitary.GetHero(heroId);
                // Carried heroes without hero data are passed over.
                if (carryHero == null) continue;
                var heroConf = carryHero.GetConf();
                // The queue names are inverted against the test. attackRange of 1 or less goes
                // into longQueue, and all of those heroes are placed before the rest.
                if (heroConf.attackRange <= 1)
                {
                    longQueue.Enqueue(heroId);
                }
                else
                {
                    shortQueue.Enqueue(heroId);
                }
            }
            bop.PutHero(longQueue);
            bop.PutHero(shortQueue);
        }

        public void LoadRandomFormation()
        {
        }

        public void ClearFormation()
        {
            List<LogicObj> list = App.Game.LogicSceneMgr.GetLogicObjsByType(LogicObjTypeID.OT_TEMP_WARRIOR);
            foreach (LogicObj logicObj in list)
            {
                CharacterDataComp comp = logicObj.GetComp((int)LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;
                // Destroys only the player's army temp warriors. Enemy previews stay on the board.
                if (comp.isMyArmy)
                {
                    comp.SetGridsActive(false);
                    App.Game.LogicSceneMgr.DestroyLogicObj(logicObj.Guid);
                }
            }
            // The carried-warrior record is reset after the player's temp warriors are gone.
            BattleMainFrame.InitCarryedWarroirDic(true);
        }

        public int BattleSpeedUp()
        {
            switch (CurrentBattleSpeed)
            {
                // Speed cycles 1, 2, 4, then back to 1. Any other value also resets to 1.
                case 1:
                    CurrentBattleSpeed = 2;
                    break;
                case 2:
                    CurrentBattleSpeed = 4;
                    break;
                default:
                    CurrentBattleSpeed = 1;
                    break;
            }
            // Returns the new speed, for example 2 after a call at speed 1.
            return this.CurrentBattleSpeed;
        }

        // 退出战斗
        public void BattleQuit()
        {
            // Clears the running flag before handing the quit to the battle type.
            if (IsBattleEngineRunning)
            {
                IsBattleEngineRunning = false;
            }

            // The type state decides where the quit leads.
            BattleState.OnBattleQuit();
        }

        public void BattleSurrender()
        {
            IsSurrender = true;
            // Surrender posts a retreat to the engine and sets IsSurrender. OnFinish then quits
            // instead of showing results.
            battleManager.PostManipulation(new RetreatManipulation(false));
            BattleState.OnBattleSurrender();
        }

        public void AutoSpellLeftSide(bool autoSpell)
        {
            // Posts an auto-spell toggle to the engine; does nothing before the engine exists.
            if (battleManager != null)
                battleManager.PostManipulation(new AutoSpellManipulation(true, autoSpell));
        }

        private void InitBattleEngine(Battle3DStateParam param)
        {
            IsFreezing = false;
            // Clears any earlier manager before building a new one. Its event handlers are not
            // removed at that point.
            if (battleManager != null)
            {
                battleManager.Clear();
            }
            // 0.6 matches the grid cell size used by the board and position offsets.
            battleManager = new BattleManager(0.6f,
                param.gridRows, param.gridColumns, param.gridCenterGap, param.maxColumns, param.marginTop, param.marginLeft);
            // Reads MainCamera, so SetSceneController must have run before this.
            SetCameraPosition(battleManager.WorldCenterX, battleManager.WorldCenterZ);
            AddEventListener();
        }

        private void SetCameraPosition(float centerX, float centerZ)
        {
            Vector3 pos = MainCamera.position;
            // Centre camera keeps its current height and depth and takes only the battle centre x.
            CenterCameraPosition = new Vector3(centerX, pos.y, pos.z);
        }

        private void RemoveBattleEngine()
        {
            if (battleManager != null)
            {
                // The manager is cleared and unhooked before the reference is dropped, so
                // GetBattleManager returns null afterwards.
                battleManager.Clear();
                RemoveEventListener();
                battleManager = null;
            }
        }
        private void AddEventListener()
        {
            // Hooks the engine's start, finish, jump, warrior and freeze events to this state.
            battleManager.OnStart += new BattleManager.RunHandler(OnStart);
            battleManager.OnFinish += new BattleManager.RunHandler(OnFinish);
            battleManager.OnJumpToEnd += new BattleManager.RunHandler(OnJumpToEnd);
            battleManager.OnAddWarrior += new BattleManager.WarriorHandler(OnAddWarrior);

            battleManager.OnFreezingStart += OnFreezingStart;
            battleManager.OnFreezingEnd += OnFreezingEnd;
        }

        private void RemoveEventListener()
        {
            // Removing delegates built from the same method works because delegate equality
            // compares target and method.
            battleManager.OnStart -= new BattleManager.RunHandler(OnStart);
            battleManager.OnFinish -= new BattleManager.RunHandler(OnFinish);
            battleManager.OnJumpToEnd -= new BattleManager.RunHandler(OnJumpToEnd);
            battleManager.OnAddWarrior -= new BattleManager.WarriorHandler(OnAddWarrior);
            battleManager.OnFreezingStart -= OnFreezingStart;
            battleManager.OnFreezingEnd -= OnFreezingEnd;
        }


        private void OnFreezingStart()
        {
            NotifyFreezing(true);
        }

        private void OnFreezingEnd()
        {
            NotifyFreezing(false);
        }

        private void NotifyFreezing(bool freeze)
        {
            // Freezing flags the state, all effects, and each warrior's effect component together.
            IsFreezing = freeze;

            App.Game.EffectMgr.FreezingAll(freeze);

            List<LogicObj> list = App.Game.LogicSceneMgr.GetLogicObjsByType(LogicObjTypeID.OT_WARRIOR);
            foreach (LogicObj logicObj in list)
            {
                EffectComp comp = logicObj.GetComp((int)LogicObj.CharacComps.EffectComp) as EffectComp;
                if (null != comp)
                {
                    comp.FreezingInvoke(freeze);
                }
            }
        }

        private void ClearAllTempWarriors()
        {
            App.Game.LogicSceneMgr.DestroyLogicObjsByType(LogicObjTypeID.OT_TEMP_WARRIOR);
        }

        private void OnStart()
        {
            ClearAllTempWarriors();
            // Input switches from placement to observing.
            App.Game.LogicSceneMgr.OperationMgr = new BattleObserveOperationMgr();
            IsBattleEngineRunning = true;
            IsSurrender = false;
            // Fighting runs at 1.2x game time. Exit resets it to 1.
            Time.timeScale = 1.2f;
            
        }

        private void OnFinish()
        {
            // After a skip, leftover weapons and pending start effects are removed before the
            // playback is saved.
            if (IsSkippingBattle)
            {
                ClearWeapons();
                TryCancelLaunchedStartEffects();
            }
            IsSkippingBattle = false;

            // The saved playback is what the type state receives and what Replay plays.
            PlaybackData playbackData = SavePlayBack();
            GUIFrame bmf = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.BattleMainFrame);
            // The main frame learns who won before the result path is chosen.
            bmf.CallWapperFunction("FinishBattle", battleManager.Result.IsLeftWin);
            // Only a first, non-surrendered fight reports a result to the battle type. Replays
            // show the playback end UI instead.
            if (firstFight && !IsSurrender)
            {                
                BattleState.OnBattleFinish(playbackData, battleManager);               
            }
            else
            {
                if (IsSurrender)
                {
                    BattleResultMessageBack = false;
                    IsBattleEngineRunning = false;
                    eState = EBattleState.eIdle;
                    // On surrender, quitting is deferred a frame, and the result state and finish
                    // coroutine are skipped.
                    App.Main.ExecuteNextFrame(BattleQuit);
                    return;
                }

                bmf.CallWapperFunction("ShowPlayBackEndUI", null);

                BattleResultMessageBack = false;
            }
            // Resets the camera move type before entering the result phase.
            EmbattleOperation.cameraMoveType = EBattleCameraMoveType.eNone;

            eState = EBattleState.eResult;

            // The coroutine only does work for a first fight.
            StartCoroutine(BattleFinishLaterHandle());
        }

        public void SetBattleStateToIdle()
        {
            // Marks the engine stopped, restores speed 1 and leaves the phase at idle.
            IsBattleEngineRunning = false;
            CurrentBattleSpeed = 1;
            eState = EBattleState.eIdle;
        }

        public void ResetBattleCamera()
        {
            battleSceneController.ResetBattleCamera();
        }

        public void ShowBattleResult()
        {
            // Plays the end movie only when the left side won and an end scenario exists;
            // otherwise goes straight to the result or rating frame.
            if (endScenarioConfig != null && battleManager.Result.IsLeftWin)
            {
                LaunchEndMovie();
            }
            else
            {
                OnEndMovieOver();
            }

        }

        private IEnumerator BattleFinishLaterHandle()
        {
            if (firstFight)
            {
                // The type state's finish coroutine runs to its end inside this one.
                yield return StartCoroutine(BattleState.BattleFinishLaterCoroutine());
            }
        }

        public void ShowKOAnimation(bool flag)
        {
            BattleMainFrame.Instance.CallWapperFunction("ShowKOAnime", flag);
        }

        private void ClearWeapons()
        {
            // Removes all weapon objects; OnFinish calls it after a skip.
            App.Game.LogicSceneMgr.DestroyLogicObjsByType(LogicObjTypeID.OT_WEAPON);
        }

        private bool TryToCreateWarriorByOldRes(Warrior warrior, out LogicObj logicObj)
        {
            // Reuses the placement-phase temp warrior standing on the same side and starting cell,
            // so the fighting unit keeps the already loaded model. The object is detached from its
            // parent before conversion.
            logicObj = App.Game.LogicSceneMgr.FindLogicObj(LogicObjTypeID.OT_TEMP_WARRIOR, tempWarrior =>
            {
                CharacterDataComp comp = tempWarrior.GetComp((int)LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;
                return null != comp
                    && comp.isLeftSide == warrior.IsShowingLeft
                    && comp.LeftGrid == warrior.InitialLeftGrid
                    && comp.TopGrid == warrior.InitialTopGrid;
            });
            if (null != logicObj && null != logicObj.Go)
            {
                logicObj.Go.transform.parent = null;
                LogicObjFactory.CreateWarroirByTempWarroir(logicObj, warrior);
                return true;
            }
            return false;
        }

        public LogicObj CreateTempWarrior(WarriorInfo info, bool isLeft, Action<WarriorInfo, LogicObj> callback = null)
        {
            // Returns the existing temp warrior on this side and cell, if there is one. In that
            // case no new object is created and the callback is not run.
            var logicObj = App.Game.LogicSceneMgr.FindLogicObj(LogicObjTypeID.OT_TEMP_WARRIOR, tempWarrior =>
            {
                CharacterDataComp comp = tempWarrior.GetComp((int)LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;

                return (null != comp
                    && comp.isLeftSide == isLeft
                    && comp.LeftGrid == info.leftGrid
                    && comp.TopGrid == info.topGrid);
            });

            if (logicObj == null)
            {
                // The right side uses OpponentGender; the left side uses the main hero's gender.
                PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(info.Config.type);
                int opponentGender = OpponentGender;
                if (isLeft)
                {
                    opponentGender = GetLeftMainHeroGender();
                }

                logicObj = LogicObjFactory.CreateTempWarroir(SysUtil.GenId(), conf, isLeft, opponentGender);

                CharacterDataComp comp = logicObj.GetComp((int)LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;
                // Cell and side are stored on the data component, which the lookups above match
                // against.
                comp.Initiate(info.Type, info.source, info.level, info.leftGrid, info.topGrid, false, isLeft);

                logicObj.AddOnLoaded(go =>
                {
                    // Models face +x on the left side and -x on the right side, so the two armies
                    // face each other.
                    logicObj.Go.transform.Rotate(Vector3.up, isLeft ? 90 : -90);
                    if (conf.mirror == 1 && !isLeft)
                    {
                        // 左右翻转
                        var scale = logicObj.Go.transform.localScale.y;
                        // The y scale is used for all three axes, so a non-uniform original scale
                        // becomes uniform with x negated.
                        logicObj.Go.transform.localScale = new Vector3(-scale, scale, scale);
                    }

                    // Each side is placed from its own board origin plus the cell offset.
                    Vector3 zero = isLeft ? DataSysBattleGrid.boardZeroPosition : DataSysBattleGrid.enemyBoardZeroPosition;
                    zero += GetPositionOffset(info, isLeft);

                    logicObj.Go.transform.position = zero;

                    if (null != callback)
                    {
                        callback(info, logicObj);
                    }
                });
            }
            return logicObj;
        }

        public static Vector3 GetPositionOffset(WarriorInfo info, bool isLeft)
        {
            return GetPositionOffset(info.leftGrid, info.topGrid, info.WidthGrid, info.HeightGrid, isLeft);
        }

        public static Vector3 GetPositionOffset(float left, float top, float w, float h, bool isLeft)
        {
            if (isLeft)
            {
                // Left-side offset mirrors columns to negative x and shifts one extra cell, then
                // centres the unit on its footprint. Each grid cell is 0.6 world units. Example:
                // left 2, top 1, 2x2 gives (-1.8+0.6, 0, -0.6-0.6) = (-1.2, 0, -1.2).
                return new Vector3(-(left + 1), 0, -top) * 0.6f + new Vector3(w, 0, -h) * 0.5f * 0.6f;
            }
            else
            {
                // The right side grows toward positive x without the extra cell. Example: left 2,
                // top 1, 2x2 gives (1.2+0.6, 0, -0.6-0.6) = (1.8, 0, -1.2).
                return new Vector3(left, 0, -top) * 0.6f + new Vector3(w, 0, -h) * 0.5f * 0.6f;
            }
        }

        public bool WarriorIsLeftSide(Warrior warrior)
        {
            // A warrior counts as left when its showing side matches the manager's revert flag:
            // showing-left when not reverted, or showing-right when reverted.
            if ( (!battleManager.IsRevertShow && warrior.IsShowingLeft) || (battleManager.IsRevertShow && !warrior.IsShowingLeft) )
            {
                return true;
            }
            return false;
        }

        private int GetLeftMainHeroGender()
        {
            // -1 from the battle type means "no override", and the logged-in user's gender is used
            // instead.
            int gender = BattleState.GetLeftGender(); 
            if (gender == -1)
                return App.Game.DataSysMgr.DataSysUser.ViewUser.userInfo.sex;
            return gender;
        }

        private void OnAddWarrior(Warrior warrior)
        {
            // Every added warrior, walls included, goes to the type state for its boss bar first.
            BattleState.ShowBossHPBarDynamic(warrior);

            // Walls get no logic object.
            if (!warrior.IsWall)
            {
                LogicObj logicObj;
                if (!TryToCreateWarriorByOldRes(warrior, out logicObj))
                {
                    int opponentGender = OpponentGender;
                    if (warrior.IsShowingLeft)
                    {
                        opponentGender = GetLeftMainHeroGender();
                    }
                    // A new warrior object is made only when no placement model could be reused.
                    logicObj = LogicObjFactory.CreateWarroir(SysUtil.GenId(), warrior, opponentGender);

                }
                if (logicObj != null)
                {
                    WarriorComp comp = logicObj.GetComp<WarriorComp>(((int)LogicObj.CharacComps.WarriorComp));
                    // Death events of each warrior feed the main frame.
                    if (comp != null)
                        comp.OnWarriorDead += BattleMainFrame.Instance.OnWarriorDead;
                }
            }
        }

        void UpdateBattleEngine()
        {
            // Does nothing before the engine exists.
            if (battleManager == null)
                return;
            if (!PauseBattle)
            {
                // The engine advances by the frame's time unless paused.
                battleManager.Update(Time.deltaTime);
            }

            if (!isSkipToEnd && !skipShown)
            {
                // The skip option is considered only after 4500 engine frames.
                if (battleManager.FrameCount > 4500)
                {
                    ShowSkip();                    
                }
                
            }
        }

        public void ShowSkip()
        {
        }

        private void OnJumpToEnd()
        {
            // Jumping to the end saves the playback, as OnFinish does.
            SavePlayBack();
        }

        void TryCancelLaunchedStartEffects()
        {
            List<LogicObj> list = App.Game.LogicSceneMgr.GetLogicObjsByType(LogicObjTypeID.OT_WARRIOR);
            foreach (LogicObj logicObj in list)
            {
                EffectComp comp = logicObj.GetComp((int)LogicObj.CharacComps.EffectComp) as EffectComp;
                // Each warrior is expected to have an effect component here.
                comp.TryCancelLaunchedStartEffects();
            }
        }

        void ClearAllBuffEffects()
        {
            List<LogicObj> list = App.Game.LogicSceneMgr.GetLogicObjsByType(LogicObjTypeID.OT_WARRIOR);
            foreach (LogicObj logicObj in list)
            {
                EffectComp comp = logicObj.GetComp((int)LogicObj.CharacComps.EffectComp) as EffectComp;
                // Each warrior is expected to have an effect component here.
                comp.DestroyAllEffectEffects();
            }
        }

        public void BattleSkip()
        {
            isSkipToEnd = true;
            // Buff effects are removed before the engine jumps ahead.
            ClearAllBuffEffects();
            IsSkippingBattle = true;

            // Skipping turns on auto-spell for the player, except in battle reports, and then runs
            // the engine to the end in one call.
            if (CurrentBattleType != EBattleType.eBattleReport)
        AutoSpellLeftSide(true);

            battleManager.UpdateToEnd();
            // OnJumpToEnd is called directly after UpdateToEnd, so the playback is saved at the
            // end state.
            OnJumpToEnd();

        }

        public void WarriorRunToTherePosition()
        {
            // The board goes away as warriors move to their positions; during a playback only the
            // board is removed.
            DestroyGameBoard();
            if (!IsPlayingPlayBack)
            {
                BattleState.WarriorRunToTherePosition();
            }
        }

        public void OnFightPress()
        {
            // The fight button is handled by the type state.
            BattleState.OnFight();
        }

        private void StartFight()
        {
            // Does nothing until the manager reports ready. No state changes or UI calls happen in
            // that case.
            if (!battleManager.IsReady)
            {
                return;
            }
            // The constraint checker is attached just before Fight, so it applies to this fight's
            // left army.
            battleManager.LeftArmy.ArmyInfo.ConstrainChecker = constrains;
            battleManager.Fight();
            eState = EBattleState.eFighting;
            skipShown = false;
            if (AutoSkipThisBattle)
            {
                BattleSkip();
            }
            else
            {
                BattleMainFrame.Instance.CallWapperFunction("StartBattle", null);
                BattleMainFrame.Instance.CallWapperFunction("SetVisible", true);
            }

            EliteInstanceInfoFrame.Instance.Reset();
            // Hero voice clips are unloaded once the fight starts.
            UnloadHeroVoiceRes(battleManager.LeftArmy.ArmyInfo.AllWarriors);
        }

        void UnloadHeroVoiceRes(List<WarriorInfo> warriorInfos)
        {
            // Warriors with no config or no voice lines are passed over.
            foreach (VALRORIO.Data.WarriorInfo info in warriorInfos)
            {
                PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(info.Config.type);
                if (conf != null && conf.voice.Count > 0)
                {
                    foreach (string soundRes in conf.voice)
                    {
                        App.SoundMgr.UnloadSound(soundRes);
                    }
                }
            }
        }

        public void FinishBattle(bool leftWin)
        {
            // Ends the fight with the given winner through the engine.
            battleManager.Finish(leftWin);
        }

        public void DefaultPrepareBattle(BattleMode mode = BattleMode.PVE)
        {
            // Uses the armies built by StartInstanceFight; both are null before it runs.
            battleManager.PrepareFight(leftArmyInfo, rightArmyInfo, mode);
        }

        public void PrepareBattle(ArmyInfo left, ArmyInfo right, BattleMode mode = BattleMode.PVE)
        {
            battleManager.PrepareFight(left, right, mode);
        }

        public void PrepareReplay(Playback playback, bool revertShow)
        {
            // revertShow decides whether the replay shows the sides swapped.
            battleManager.PrepareReplay(playback, revertShow);
        }

        static void PrintLog()
        {
            System.Text.StringBuilder msg = new System.Text.StringBuilder();
            msg.AppendLine("All " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Object)).Length);
            msg.AppendLine("Componens " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Component)).Length);
            msg.AppendLine("Behaviours " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Behaviour)).Length);
            msg.AppendLine("AssetBundles " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.AssetBundle)).Length);
            msg.AppendLine("Fonts " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Font)).Length);
            msg.AppendLine("Textures " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Texture)).Length);
            msg.AppendLine("AudioClips " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.AudioClip)).Length);
            msg.AppendLine("Meshes " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Mesh)).Length);
            msg.AppendLine("Materials " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Material)).Length);
            msg.AppendLine("Shaders " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Shader)).Length);
            msg.AppendLine("GameObjects " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.GameObject)).Length);
            msg.AppendLine("Rigidbodys " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Rigidbody)).Length);
            msg.AppendLine("Renderers " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Renderer)).Length);
            msg.AppendLine("Colliders " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Collider)).Length);
            msg.AppendLine("ParticleEmitters " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.ParticleEmitter)).Length);
            msg.AppendLine("TextAssets " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.TextAsset)).Length);
        }

        public void DefaultPrepareReplay()
        {
            PrepareReplay(playbackData, false);
            // The prepared playback is consumed, so a second DefaultPrepareReplay has nothing to
            // replay.
            playbackData = null;
        }

        public void PrepareReplay(PlaybackData playbackData, bool revertShow = false)
        {
            if (playbackData != null)
            {
                // A null playback is ignored, and the previous replay state stays prepared.
                Playback playback = PlaybackUtils.Decode(playbackData);
                PrepareReplay(playback, revertShow);
            }
        }

        public TechSegment[] GetCurrEliteInstanceEnemySegments()
        {
            TechSegment eliteSegament = null;
            float revisionAtk = CurrEliteInstanceConfig.RevisionAtk;
            float revisionHP = CurrEliteInstanceConfig.RevisionHP;
            // Elite revisions become one tech segment for all units. Attack revision scales both
            // ap and attack. It returns null when both are 0.
            if (revisionAtk != 0 || revisionHP != 0)
            {
                TechInfo info = new TechInfo();
                eliteSegament = new TechSegment(info);
                if (revisionAtk != 0)
                {
                    info.Delta(new TechItem(TechTarget.All, AbilityType.apScale, revisionAtk));
                    info.Delta(new TechItem(TechTarget.All, AbilityType.attackScale, revisionAtk));
                }
                if (revisionHP != 0)
                {
                    info.Delta(new TechItem(TechTarget.All, AbilityType.hpScale, revisionHP));
                }
                return new TechSegment[] { eliteSegament };
            }
            return null;
        }

        public int GetMyCurrentFightCap()
        {
            // Computes the power of an army holding all tech segments plus each left-side temp
            // warrior that has hero data.
            DataSysWarrior dataMilitary = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            VALRORIO.Data.ArmyInfo info = GameLogicUtil.GetEmptyArmyInfoWithAllTechSegments();
            List<LogicObj> list = App.Game.LogicSceneMgr.GetLogicObjsByType(LogicObjTypeID.OT_TEMP_WARRIOR);
            foreach (LogicObj logicObj in list)
            {
                CharacterDataComp comp = logicObj.GetComp((int)LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;
                if (null != comp && comp.isLeftSide)
                {
                    PBViewHero heroData = dataMilitary.GetHero(comp.ServerId);
                    if (heroData != null)
                    {
                        VALRORIO.Data.HeroInfo ainfo = GameLogicUtil.CreateHeroInfo(heroData);
                        info.AddWarrior(ainfo);
                    }
                }
            }
            // The computed power is cast to int, dropping any fraction.
            return (int)PowerRankManager.Instance.Compute(info);
        }

        public int GetEnemyFightCap()
        {
            // Gives 0 when there is no playback or no right army data.
            if (playbackData != null && playbackData.rightArmyData != null)
            {
                VALRORIO.Data.ArmyInfo info = new VALRORIO.Data.ArmyInfo();
                info.Initiate(VALRORIO.Data.PlaybackElem.ToIntsInts(playbackData.rightArmyData.ToArray()), playbackData.versionId);
                return (int)PowerRankManager.Instance.Compute(info);
            }
            return 0;
        }

        public void StartInstanceFight()
        {
            // Low-performance devices free unused assets and collect garbage before the fight is
            // built.
            if (DeviceUtil.IsLowPerformanceDevice())
            {
                Resources.UnloadUnusedAssets();
                System.GC.Collect();
            }
            // Both armies start from the playback; the left then gets all tech segments and the
            // placed heroes.
            rightArmyInfo = new ArmyInfo();
            rightArmyInfo.Initiate(VALRORIO.Data.PlaybackElem.ToIntsInts(playbackData.rightArmyData.ToArray()), playbackData.versionId);
            DataSysWarrior dataMilitary = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            leftArmyInfo = new ArmyInfo();
            leftArmyInfo.Initiate(VALRORIO.Data.PlaybackElem.ToIntsInts(playbackData.leftArmyData.ToArray()), playbackData.versionId);
            GameLogicUtil.SetArmyInfoWithAllTechSegments(ref leftArmyInfo);

            // The type state completes the right army before the left heroes are added.
            BattleState.CompleteRightArmyInfo(rightArmyInfo);

            // The two hero lists are rebuilt from the placed heroes on each call.
            DataSysPlayBackData.fightHeros.Clear();
            BattleResultFrame.carriedHeros.Clear();
            List<LogicObj> list = App.Game.LogicSceneMgr.GetLogicObjsByType(LogicObjTypeID.OT_TEMP_WARRIOR);
            foreach (LogicObj logicObj in list)
            {
                CharacterDataComp comp = logicObj.GetComp((int)LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;
                if (null != comp && comp.isMyArmy)
                {
                    PBViewHero heroData = dataMilitary.GetHero(comp.ServerId);
                    if (heroData != null)
                    {
                        // fightHeros stores four ints per hero: server id, type, left cell and top
                        // cell.
                        DataSysPlayBackData.fightHeros.Add(comp.ServerId);
                        DataSysPlayBackData.fightHeros.Add(comp.Type);
                        DataSysPlayBackData.fightHeros.Add((int)comp.LeftGrid);
                        DataSysPlayBackData.fightHeros.Add((int)comp.TopGrid);
                        HeroInfo heroInfo = GameLogicUtil.CreateHeroInfo(heroData, (int)comp.LeftGrid, (int)comp.TopGrid, false);
                        // The type state completes each hero before it joins the left army.
                        BattleState.CompleteLeftArmyHeroInfo(heroInfo);
                        leftArmyInfo.AddWarrior(heroInfo);
                        BattleResultFrame.carriedHeros.Add(comp.ServerId);
                    }
                }
            }

            if (CurrentBattleType == EBattleType.eInstance)
            {
                // Starts from 0, so an instance whose enemies all lie at or below x 0 gives -2.5.
                battleMaxLen = 0;
                foreach (WarriorInfo info in rightArmyInfo.AllWarriors)
                {
                    Vector3 zero = DataSysBattleGrid.enemyBoardZeroPosition;
                    zero += GetPositionOffset(info, false);
                    battleMaxLen = Mathf.Max(zero.x, battleMaxLen);
                }
                // battleMaxLen is the furthest enemy x position, pulled back by 2.5. It divides
                // the camera x to drive the progress bar. Zero disables that update, which avoids
                // a divide by zero.
                battleMaxLen -= 2.5f;
            }

            if (leftArmyInfo != null && rightArmyInfo != null)
            {
                BeginBattlePre();
            }
        }

        public void BeginBattlePre()
        {
            // Board removal and warrior movement come first; then the camera moves to the centre
            // and the fight starts from its callback.
            WarriorRunToTherePosition();
            CameraMoveTo(EBattleCameraMoveType.eNormal, true, BeginBattleLater);
        }

        void CreateCacher(HashSet<PBWarriorItemConf> confs)
        {
            // Hides the main frame while assets load.
            if (BattleMainFrame.Instance.IsActive)
            {
                BattleMainFrame.Instance.CallWapperFunction("SetVisible", false);
            }

            // Each distinct warrior config is counted as two cached assets (model and texture), so
            // three configs means the battle waits for six "CachedOneAsset" events. An empty set
            // finishes caching at once by calling CacheOneAsset directly, because no event would
            // ever arrive.
            totalNeededCacheNum = confs.Count * 2;
            if (totalNeededCacheNum == 0)
            {
                CacheOneAsset(null);
                return;
            }
            foreach (PBWarriorItemConf conf in confs)
            {
                // One cacher is started per distinct config, each loading a model and a texture.
                new CharacterCacher(conf.model, conf.texture);
            }
        }

        public void Replay()
        {
            // Replays the last saved or played result playback.
            PlayPlayback(resultPlaybackData);
        }

        public void PlayPlayback(PlaybackData playback, bool startPlay = true)
        {
            // The current reverse-view flag is read first, so a replay keeps the side orientation
            // of the shown battle.
            bool previousStatus = isRevertShow;
            GUIFrame bmf = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.BattleMainFrame);
            if (!App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.BattleMainFrame))
            {
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.BattleMainFrame);
            }
            battleSceneController.Reset();
            battleSceneController.ResetBattleCamera();
            // Marking a non-first fight makes OnFinish show playback end UI rather than reporting
            // a result.
            firstFight = false;
            IsPlayingPlayBack = true;
            this.resultPlaybackData = playback;
            // Logic objects are cleared before the replay is prepared.
            App.Game.LogicSceneMgr.Clear();

            PrepareReplay(this.resultPlaybackData, previousStatus);

            if (startPlay)
            {
                App.SoundMgr.PlayBkMusic(MusicResources.fight);
                BeginBattlePre();
            }
            else
            {
                // Without startPlay, the frame only shows the playback end UI and no fight starts.
                bmf.CallWapperFunction("HideUI", null);
                bmf.CallWapperFunction("ShowPlayBackEndUI", null);
            }
        }

        public void CachePlaybackAsset(PlaybackData playbackData)
        {
            // Unlike CacheCharacterAsset, gathers only the playback armies, then clears pools and
            // prewarms.
            LoadPlayback(playbackData);
            HashSet<PBWarriorItemConf> confs = new HashSet<PBWarriorItemConf>();
            GatherArmy(playbackData, confs);
            CreateCacher(confs);
            Prewarm();
        }

        public void CacheCharacterAsset(PlaybackData playbackData)
        {
            LoadPlayback(playbackData);
            HashSet<PBWarriorItemConf> confs = new HashSet<PBWarriorItemConf>();
            // Gathers the carried heroes' configs as well as both playback armies; the set drops
            // duplicate configs.
            GatherAvailableWarriors(ref confs);
            GatherArmy(playbackData, confs);
            CreateCacher(confs);
        }

        private void LoadPlayback(PlaybackData playbackData)
        {
            this.playbackData = playbackData;
            AllResReady = false;
            currentCacheNum = 0;

            // Gender and constraints come from the type state even when there is no playback.
            OpponentGender = BattleState.GetOpponentGender();
            constrains = BattleState.CreateConstrains();
            // A null playback skips asset-driven loading and launches placement immediately.
            // Readiness then never calls BattleState.AllResReadyNotify.
            if (playbackData == null)
             {
                Launch(null);
                return;
            }

            BattleState.LoadPlayback(playbackData);
        }

        private static void GatherAvailableWarriors(ref HashSet<PBWarriorItemConf> confs)
        {
            DataSysWarrior dataMilitary = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            // Carried heroes without hero data add nothing.
            foreach (long heroServerId in dataMilitary.CarryedHeros)
            {
                PBViewHero heroData = dataMilitary.GetHero(heroServerId);
                if (heroData != null)
                {
                    confs.Add(heroData.GetConf());
                }
            }
        }

        private static void GatherArmy(PlaybackData playbackData, HashSet<PBWarriorItemConf> confs)
        {
            // No playback adds nothing.
            if (playbackData != null)
            {
                GatherArmy(playbackData.leftArmyData, playbackData.versionId, confs);
                GatherArmy(playbackData.rightArmyData, playbackData.versionId, confs);
            }
        }

        private static void GatherArmy(List<int> armyData, int versionId, HashSet<PBWarriorItemConf> confs)
        {
            if (armyData.Count > 0)
            {
                VALRORIO.Data.ArmyInfo info = new VALRORIO.Data.ArmyInfo();
                info.Initiate(VALRORIO.Data.PlaybackElem.ToIntsInts(armyData.ToArray()), versionId);

                foreach (WarriorInfo vo in info.AllWarriors)
                {
                    // Walls are skipped, so they add nothing to the cache count.
                    if (vo.IsWall)
                    {
                        continue;
                    }
                    PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(vo.Type);
                    confs.Add(conf);
                }
            }
        }

        private static ArmyInfo FetchArmyInfo(PlaybackData playbackData, bool left)
        {
            // Gives null when there is no playback.
            if (playbackData == null)
            {
                return null;
            }
            ArmyInfo info = new ArmyInfo();
            if (left)
            {
                info.Initiate(VALRORIO.Data.PlaybackElem.ToIntsInts(playbackData.leftArmyData.ToArray()), playbackData.versionId);
            }
            else
            {
                info.Initiate(VALRORIO.Data.PlaybackElem.ToIntsInts(playbackData.rightArmyData.ToArray()), playbackData.versionId);
            }
            return info;
        }

        private void Prewarm()
        {
            // Clears sound, effect, weapon and battle pools and collects garbage before prewarming
            // the playback armies.
            App.SoundMgr.Clear();
            App.Game.EffectMgr.Clear();
            WeaponsPool.Instance.Clear();
            App.Game.LogicSceneMgr.ClearBattlePool();
            LogicSceneMgr.AvoidMemLeak();
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
            ArmyInfo preLeftArmyInfo = null;
            ArmyInfo preRightArmyInfo = null;
            if (playbackData != null)
            {
                preLeftArmyInfo = FetchArmyInfo(playbackData, true);
                preRightArmyInfo = FetchArmyInfo(playbackData, false);
            }
            // With no playback, both prewarm armies are null.
            BattlePrewarm.Prewarm(preLeftArmyInfo, preRightArmyInfo);
        }

        /// <summary>
        /// Counts cache completions until currentCacheNum reaches totalNeededCacheNum, then closes
        /// the switching screen and notifies readiness once. Events arriving after AllResReady is
        /// set are ignored, so extra completions never notify twice.
        /// </summary>
        public void CacheOneAsset(GameEvent.Event eve)
        {
            if (AllResReady)
            {
                return;
            }
            currentCacheNum += 1;
            // With totalNeededCacheNum of 6, the sixth call passes this check. The direct call
            // made for an empty set passes at once, since 1 is not below 0.
            if (currentCacheNum < totalNeededCacheNum)
            {
                return;
            }

            SwitchingState.CloseSwitchingManually();

            AllResReady = true;
            AllResReadyNotify();
        }

        private void AllResReadyNotify()
        {
            // Without a playback, reaching readiness does not notify the type state.
            if (playbackData != null)
            {
                BattleState.AllResReadyNotify();
            }
        }

        public bool HasInstanceCg()
        {
            return false;
        }

        private PlaybackData SavePlayBack()
        {
            // Encodes the engine's current playback.
            PlaybackData data = PlaybackUtils.Encode(battleManager.GetPlayback());
            // Stamps the config version so the saved playback records which configs it was played
            // with.
            data.configVersionId = ConfigsManager.Instance.VersionId;
            resultPlaybackData = data;
            return resultPlaybackData;
        }

        public void CreateArmys(PlaybackData playback, bool loadleft = true)
        {
            // No playback spawns nothing.
            if (playback != null)
            {
                if (loadleft)
                    CreateArmy(playback.leftArmyData, playback.versionId, true);
                // During crusade 1v1 preparation the right army is not spawned from playback.
                // CreateCrusade1v1Army places it instead.
                if (!IsPrepareCrusade1v1Battle())
                    CreateArmy(playback.rightArmyData, playback.versionId, false);
            }
        }

        private void CreateArmy(List<int> data, int versionId, bool isLeft)
        {
            // Empty army data spawns nothing, and walls get no temp warrior.
            if (data.Count > 0)
            {
                VALRORIO.Data.ArmyInfo azInfo = new VALRORIO.Data.ArmyInfo();
                azInfo.Initiate(VALRORIO.Data.PlaybackElem.ToIntsInts(data.ToArray()), versionId);

                foreach (WarriorInfo info in azInfo.AllWarriors)
                {
                    if (info.IsWall)
                        continue;

                    CreateTempWarrior(info, isLeft, null);
                }
            }
        }

        public bool HaveMyWarriorInBattleField()
        {
            return App.Game.LogicSceneMgr.FindLogicObj(LogicObjTypeID.OT_TEMP_WARRIOR, logicObj =>
            {
                CharacterDataComp comp = logicObj.GetComp((int)LogicObj.CharacComps.CharacterDataComp) as
                    CharacterDataComp;
                // Returns true if any temp warrior is on the left side. Every temp warrior is
                // assumed to carry character data.
                return (comp.isLeftSide);
            }) != null;
        }

        public void AutoFormation()
        {
            // Does nothing unless placement input is active.
            if (App.Game.LogicSceneMgr.OperationMgr is EmbattleOperation)
            {
                (App.Game.LogicSceneMgr.OperationMgr as EmbattleOperation).AutoFormation();
            }
        }
    }
}
