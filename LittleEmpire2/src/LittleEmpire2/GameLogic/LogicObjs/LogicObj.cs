using System;
using System.Collections.Generic;
using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// A game object of the scene's logic: an id, a type (LogicObjTypeID), the components added
    /// under their ids and the states of its LogicObjStateMgr. Its model (Go) is loaded apart;
    /// once it is set, each component hears of it, the start state is entered and the waiting
    /// callbacks run.
    /// </summary>
    public class LogicObj : MonoBehaviour
    {
        /// <summary>
        /// The ids that a battle character's components are added under.
        /// </summary>
        public static class CharacComps
        {
            public const int CharacterDataComp = 200;
            public const int PrespellComp = 201;
            public const int EffectComp = 203;
            public const int AnimationComp = 204;
            public const int WarriorComp = 205;
            public const int HPComp = 206;
        }

        /// <summary>
        /// The states that a screen moves an object to by name. No state of these ids is added to
        /// a building, so the change leaves it as it was.
        /// </summary>
        public static class LogicState
        {
            public const int Destroy = 0;
        }

        private Dictionary<int, LogicObjComp> comps = new Dictionary<int, LogicObjComp>();
        private List<Action<GameObject>> onLoaded = new List<Action<GameObject>>();
        private GameObject go;
        private LogicObjStateMgr stateMgr;
        private Vector3 localPosition;

        public long Guid { get; private set; }

        public int Type { get; set; }

        public long ServerId { get; set; }

        public bool IsLoaded { get; private set; }

        public LogicObjStateMgr LogicObjStateMgr
        {
            get { return stateMgr; }
        }

        public void Initiate(long guid, int type, bool addImm)
        {
            Guid = guid;
            Type = type;
            stateMgr = new LogicObjStateMgr(this);
            // The scene lists it at once when asked, else at its next Update.
            if (addImm)
                App.Game.LogicSceneMgr.AddLogicObjImm(this);
            else
                App.Game.LogicSceneMgr.AddLogicObj(this);
        }

        public GameObject Go
        {
            get { return go; }
            set
            {
                go = value;
                if (go == null) return;
                go.transform.localPosition = localPosition;
                IsLoaded = true;
                foreach (LogicObjComp comp in new List<LogicObjComp>(comps.Values))
                {
                    comp.ResLoaded(go);
                }
                stateMgr.SetResReady();
                List<Action<GameObject>> callbacks = onLoaded;
                onLoaded = new List<Action<GameObject>>();
                foreach (Action<GameObject> callback in callbacks)
                {
                    callback(go);
                }
            }
        }

        public Vector3 LocalPosition
        {
            get { return go != null ? go.transform.localPosition : localPosition; }
            set
            {
                localPosition = value;
                if (go != null) go.transform.localPosition = value;
            }
        }

        /// <summary>
        /// Runs the callback once the model is loaded: now when it already is.
        /// </summary>
        public void AddOnLoaded(Action<GameObject> callback)
        {
            if (IsLoaded)
                callback(go);
            else
                onLoaded.Add(callback);
        }

        public T AddComp<T>(int id, Action<T> init = null) where T : LogicObjComp
        {
            T comp = gameObject.AddComponent<T>();
            comp.Owner = this;
            comps[id] = comp;
            if (init != null) init(comp);
            if (IsLoaded) comp.ResLoaded(go);
            return comp;
        }

        public T AddCompImmediate<T>(int id, Action<T> init = null) where T : LogicObjComp
        {
            return AddComp<T>(id, init);
        }

        /// <summary>
        /// Adds the component switched off, until something enables it.
        /// </summary>
        public T AddCompDisable<T>(int id, Action<T> init = null) where T : LogicObjComp
        {
            T comp = AddComp<T>(id, init);
            comp.enabled = false;
            return comp;
        }

        public LogicObjComp GetComp(int id)
        {
            LogicObjComp comp;
            comps.TryGetValue(id, out comp);
            return comp;
        }

        public T GetComp<T>(int id) where T : LogicObjComp
        {
            return GetComp(id) as T;
        }

        void Update()
        {
            if (stateMgr != null) stateMgr.Update();
        }

        public void SetActive(bool active)
        {
            gameObject.SetActive(active);
            if (go != null) go.SetActive(active);
        }

        /// <summary>
        /// Leaves the state, drops the components and destroys the object, with its model
        /// unless keepGo.
        /// </summary>
        public void Release(bool keepGo = false)
        {
            if (stateMgr != null) stateMgr.Release();
            foreach (LogicObjComp comp in comps.Values)
            {
                Destroy(comp);
            }
            comps.Clear();
            if (go != null && !keepGo) Destroy(go);
            Destroy(gameObject);
        }
    }
}
