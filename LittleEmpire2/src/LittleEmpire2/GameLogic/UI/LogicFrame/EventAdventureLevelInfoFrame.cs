/*
 * A modal level-information popup shows whatever EventInstanceLevelConfig callers assign to Config
 * before activation, passing it to the wrapper's "SetConfig". Its close button deactivates it by
 * ID. Config is not cleared on close, so reopening without assigning it again shows the previous
 * level.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using config;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.Base.Util;

namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    public class EventAdventureLevelInfoFrame : GUIFrame
    {
        /// <summary>
        /// Must be set before activation; a null here is passed straight to the wrapper.
        /// </summary>
        public EventInstanceLevelConfig Config;
        public EventAdventureLevelInfoFrame(int id) : base(id)
        {
            isModal = true;
        }
        
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("OnEventAdventureLevelInfoCloseBtn"), OnCloseBtn);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr) 
        {
            // The handler is removed before the base unregisters, mirroring the registration
            // order.
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnEventAdventureLevelInfoCloseBtn"), OnCloseBtn);
            base.UnRegisterHandlers(mgr);
        }

        private void OnCloseBtn(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(ID, false);
        }
        
        public override void Active()
        {
            base.Active();
            CallWapperFunction("SetConfig", Config);
        }
    }
}
