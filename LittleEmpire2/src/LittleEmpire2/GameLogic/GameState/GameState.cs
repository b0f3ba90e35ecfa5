/*
 * Abstract base for the game states: each one stores its ID and the GameStateMgr given through the
 * internal SetMgr, and overrides Enter, Exit, Update and OnGUI hooks, which do nothing by default.
 */
using System.Collections;
using UnityEngine;

namespace LittleEmpire2.GameLogic.GameState
{
    public abstract class GameState
    {
        int id;
        GameStateMgr mgr;

        public GameState(int id)
        {
            this.id = id;
        }

        public int ID { get { return id; } }
        public GameStateMgr Mgr { get { return mgr; } }

        public virtual bool NeedSwitchingScene { get { return true; } }

        internal void SetMgr(GameStateMgr gsm)
        {
            mgr = gsm;
        }

        public virtual void Release()
        {
        }

        public virtual void Enter(GameStateParam param) { }

        public virtual void Exit() { }

        public virtual void Update() { }

        public virtual void OnGUI() { }

        /// <summary>
        /// GameState is not a MonoBehaviour, so its coroutines run on the App.Main component.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return App.Main.StartCoroutine(routine);
        }
    }
}
