/*
 * Defines a modal frame that exposes its most recently constructed instance statically and holds a
 * SelectObj reference for other code. It registers no handlers beyond the base ones.
 */
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    class BuildingInfoFrame : GUIFrame
    {
        static public BuildingInfoFrame Instance = null;

        /// <summary>
        /// This class only stores this reference and never reads it.
        /// </summary>
        public LogicObj SelectObj;

        public BuildingInfoFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
        }

        #region Message Handlers
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
           
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
        }
        #endregion
    }
}
