using Assets.Scripts.Battle;
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.GameLogic.Operation;
using UnityEngine;

namespace LittleEmpire2.GameLogic.GameState
{
    /// <summary>
    /// The adventure chapter map: takes the scene's root and main camera, puts the chapter map's
    /// camera AI on it at the island to show, installs the map's operations and keeps the mode
    /// (normal or elite) that its parameter asks for.
    /// </summary>
    public class AdventureChapterState : GameState
    {
        public enum AdventureMode
        {
            Normal,
            Elite,
        }

        /// <summary>
        /// The island to show when the map opens again, as the camera and the battle result leave
        /// it.
        /// </summary>
        public static int? CurrentIslandIndex;

        public AdventureChapterState(int id) : base(id) { }

        private const float FlyDuration = 1f;

        private CityToBattleTransition transition;

        public AdventureMode Mode { get; private set; }

        public void SwitchMode(AdventureMode mode)
        {
            Mode = mode;
        }

        /// <summary>
        /// Flies the camera into the chapter at the anchor and on into the battle, which starts
        /// once its playback has come.
        /// </summary>
        public void FlyToBattle(Battle3DState.EBattleType battleType, Transform anchor)
        {
            if (transition != null || anchor == null)
            {
                return;
            }
            transition = root.AddComponent<CityToBattleTransition>();
            transition.Execute(battleType, anchor, Vector3.up, true, null, () => transition = null, FlyDuration);
        }

        /// <summary>
        /// The scene's "ROOT" object.
        /// </summary>
        public GameObject root { get; private set; }

        public override void Enter(GameStateParam param)
        {
            AdventureChapterStateParam chapterParam = param as AdventureChapterStateParam;
            Mode = chapterParam != null ? chapterParam.Mode : AdventureMode.Normal;
            root = GameObject.Find("ROOT");

            App.Game.LogicSceneMgr.Camera.UnityCamera = GameObject.Find("Main Camera").GetComponent<UnityEngine.Camera>();
            App.Game.LogicSceneMgr.Camera.ActiveCameraAI(CamAID.CAM_ADVENTURE, new AdventureChapterCameraParam(true, false, CurrentIslandIndex));
            App.Game.LogicSceneMgr.OperationMgr = new AdventureChapterOperationMgr();
        }

        public override void Exit()
        {
            App.Game.LogicSceneMgr.OperationMgr = null;
            App.Game.LogicSceneMgr.Camera.DeactiveCameraAI();
        }
    }
}
