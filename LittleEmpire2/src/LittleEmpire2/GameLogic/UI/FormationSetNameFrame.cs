/*
 * Lets the player rename a saved formation in a modal dialog: the static Index picks which
 * formation, FormationSetName saves it under the new name, and then both this dialog and the
 * formation screen are closed.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.UI;
namespace LittleEmpire2.GameLogic.UI
{
    class FormationSetNameFrame : GUIFrame
    {
        public static FormationSetNameFrame Instance = null;
        public static int Index = 0;
        public static string CurrentFormationName = string.Empty;
        public FormationSetNameFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseSetFormationNameUI"), HandleCloseMessage);
        }
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseSetFormationNameUI"), HandleCloseMessage);
        }

        private void HandleCloseMessage(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(249);
        }
        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitUI");
        }

        /// <summary>
        /// Saves through the formation data system using the static Index, so Index must be set
        /// before this is called; it then closes frame 248, the id FormationFrame's close handler
        /// uses, and this dialog's own 249.
        /// </summary>
        public void FormationSetName(string name)
        {
            DataSysFormantion dataFormation = App.Game.DataSysMgr.GetDataSys(12) as DataSysFormantion;
            dataFormation.SaveFormationToDisk(Index, false, null, name);
            App.Game.GUIFrameMgr.DeActive(248);
            App.Game.GUIFrameMgr.DeActive(249);
        }
    }
}
