/*
 * Provides a modal gem decompose frame whose only handler closes it on the GemDecomposeCloseBtn
 * message.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using LittleEmpire2.Base.Util;

namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    public class GemDecomposeFrame : GUIFrame
	{
        public GemDecomposeFrame(int id) : base(id)
        {
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("GemDecomposeCloseBtn"), OnCloseBtn);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("GemDecomposeCloseBtn"), OnCloseBtn);
        }

        private void OnCloseBtn(GUIMsg msg)
        {
            // Closes by its own id field rather than a fixed number, so it works under whatever id
            // it was constructed with; it keeps no static Instance.
            App.Game.GUIFrameMgr.DeActive(id);
        }
	}
}
