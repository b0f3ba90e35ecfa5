using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// A part of a LogicObj, added under its ID; it hears when the owner's model is loaded and
    /// when it is destroyed.
    /// </summary>
    public class LogicObjComp : MonoBehaviour
    {
        public LogicObj Owner { get; internal set; }

        public virtual int ID
        {
            get { return 0; }
        }

        public GameObject OwnerGo
        {
            get { return Owner != null ? Owner.Go : null; }
        }

        protected bool resLoaded;

        internal void ResLoaded(GameObject go)
        {
            resLoaded = true;
            OnResLoaded(go);
        }

        protected virtual void OnResLoaded(GameObject go)
        {
        }

        protected virtual void OnDestoryInternal()
        {
        }

        private void OnDestroy()
        {
            OnDestoryInternal();
        }
    }
}
