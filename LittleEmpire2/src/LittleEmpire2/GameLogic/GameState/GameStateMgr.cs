using System.Collections.Generic;
using UnityEngine;

namespace LittleEmpire2.GameLogic.GameState
{
    /// <summary>
    /// Holds one instance of every game state by its GameStateID and runs the active one: SwitchTo
    /// exits the active state and enters the new one, through the switching state when its scene
    /// is to be loaded first.
    /// </summary>
    public class GameStateMgr
    {
        private Dictionary<int, GameState> states = new Dictionary<int, GameState>();
        private GameState activeState;

        public GameState ActiveState { get { return activeState; } }

        public void Start()
        {
            Register(new LoginState(GameStateID.ST_LOGIN));
            Register(new BuildingState(GameStateID.ST_BUILDING));
            Register(new BattleState(GameStateID.ST_BATTLE));
            Register(new ViewOtherState(GameStateID.ST_VIEWOTHERS));
            Register(new NewBattleState(GameStateID.ST_NEWBATTLE));
            Register(new Battle3DState(GameStateID.ST_BATTLE3D));
            Register(new BundleDownLoadState(GameStateID.ST_BUNDLEDOWNLOAD));
            Register(new AdventureChapterState(GameStateID.ST_ADVENTURE_CHAPTER_MAP));
            Register(new HomeState(GameStateID.ST_HOME));
            Register(new UISandboxState(GameStateID.ST_UI_TEST));
            Register(new SwitchingState(GameStateID.ST_SWITCHING));
        }

        private void Register(GameState state)
        {
            state.SetMgr(this);
            states[state.ID] = state;
        }

        public GameState GetState(int id)
        {
            GameState state;
            states.TryGetValue(id, out state);
            return state;
        }

        /// <summary>
        /// Switching to the active state again does nothing unless its scene is loaded again
        /// (loadScene, as the settings' quality and the language choice reload the home) or reEnter
        /// is set. The scene named by the parameter is loaded only when loadScene is set and the
        /// state needs it.
        /// </summary>
        public void SwitchTo(int id, GameStateParam param, bool loadScene = true, bool reEnter = false)
        {
            GameState next = GetState(id);
            if (next == null)
            {
                Debug.LogError("No game state " + id);
                return;
            }
            if (next == activeState && !reEnter && !loadScene)
            {
                return;
            }
            if (activeState != null)
            {
                activeState.Exit();
            }
            if (loadScene && next.NeedSwitchingScene && param != null && !string.IsNullOrEmpty(param.Scene))
            {
                SwitchingState switching = (SwitchingState)GetState(GameStateID.ST_SWITCHING);
                activeState = switching;
                switching.Load(next, param);
                return;
            }
            Enter(next, param);
        }

        internal void Enter(GameState next, GameStateParam param)
        {
            activeState = next;
            next.Enter(param);
            // A battle keeps the mask up until its assets are cached, and closes it itself.
            if (!(next is Battle3DState))
            {
                SwitchingState.CloseSwitchingManually();
            }
        }

        public bool InPvPBattleState()
        {
            Battle3DState battle = activeState as Battle3DState;
            return battle != null && battle.BattleState != null && battle.IsPvPState();
        }

        public void Update()
        {
            if (activeState != null)
            {
                activeState.Update();
            }
        }

        public void OnGUI()
        {
            if (activeState != null)
            {
                activeState.OnGUI();
            }
        }

        public void ShutDown()
        {
            if (activeState != null)
            {
                activeState.Exit();
                activeState = null;
            }
            foreach (GameState state in states.Values)
            {
                state.Release();
            }
            states.Clear();
        }
    }
}
