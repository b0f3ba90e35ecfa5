/*
 * Modal, blurred frame without the show animation that calls InitUI through CallWapperFunction
 * when activated, and OnClose after the base deactivation has run.
 */
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    public class UserCreateFrame : GUIFrame
    {
		public static UserCreateFrame	Instance               = null;
		
        public UserCreateFrame(int id):base(id)
        {
            Instance = this;
            this.isModal = true;
            this.needBlurScene = true;
            haveShowAnimation = false;
        }
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
        }
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
        }
        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitUI", null);
        }

        public override void DeActive()
        {
            base.DeActive();
            CallWapperFunction("OnClose", null);
        }

        /// <summary>
        /// Overrides the back-button hook to return false whatever the frame's state.
        /// </summary>
        public override bool OnAndroidBackButton()
        {
            return false;
        }

    }
}
