/*
 * Opens a modal formation screen without blurring the scene: each activation asks the wrapper to
 * build its UI, and the close message deactivates frame 248, the same id FormationSetNameFrame
 * closes after saving a name.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.UI;
namespace LittleEmpire2.GameLogic.UI
{
    class FormationFrame : GUIFrame
    {
        public static FormationFrame Instance = null;
        /// <summary>
        /// Static, so one value is shared by all instances and persists between openings of the
        /// frame.
        /// </summary>
        public static int OpenType = 0;
        public FormationFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseFormationUI"), HandleCloseMessage);
        }
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseFormationUI"), HandleCloseMessage);
        }

        private void HandleCloseMessage(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(248);
        }
        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitUI");
        }
    }
}
