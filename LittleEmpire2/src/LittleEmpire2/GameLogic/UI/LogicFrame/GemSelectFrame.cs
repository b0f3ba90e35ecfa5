/*
 * Defines a modal gem selection dialog that handles one close-button message and, on it, closes
 * itself. Its handler is added and removed in a matching pair under the same hashed message name.
 */
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic.UI;
using view;
using LittleEmpire2.GameLogic.DataSystem;
using config;

namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    /// <summary>
    /// Modal gem picker whose only handled message is its close button, which closes it by its own
    /// id.
    /// </summary>
    public class GemSelectFrame : GUIFrame 
    {
        public GemSelectFrame(int id)
            : base(id)
        {
            this.isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("GemSelectFrameCloseBtn"), OnCloseBtn);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("GemSelectFrameCloseBtn"), OnCloseBtn);
        }

        void OnCloseBtn(GUIMsg msg)
        {
            // Passing its own id closes whichever frame id this instance was created with.
            App.Game.GUIFrameMgr.DeActive(id);
        }
    }
}
