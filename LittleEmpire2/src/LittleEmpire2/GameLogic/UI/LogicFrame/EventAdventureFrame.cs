/*
 * A modal adventure-event frame asks its wrapper to "SetData" with the constant 1 on each
 * activation and closes itself when its close button message arrives. Unregistering removes its
 * own handler before calling the base, the reverse of the registration order.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using config;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.Base.Util;

namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    public class EventAdventureFrame : GUIFrame
    {
        public int BelongType;
        public EventAdventureFrame(int id) : base(id)
        {
            isModal = true;
        }
        
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("OnEventAdventureCloseBtn"), OnCloseBtn);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr) 
        {
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnEventAdventureCloseBtn"), OnCloseBtn);
            base.UnRegisterHandlers(mgr);
        }

        private void OnCloseBtn(GUIMsg msg)
        {
            // Deactivates through the id field inherited from the base frame.
            App.Game.GUIFrameMgr.DeActive(id, false);
        }
        
        public override void Active()
        {
            base.Active();
            // The same constant is passed on every activation; nothing here varies it.
            CallWapperFunction("SetData", 1);
        }
    }
}
