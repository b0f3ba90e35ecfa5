/*
 * Modal, unblurred frame that stores its newest instance in a static field and, each time it is
 * activated, passes reqAllianceBossInfo to CallWapperFunction with no argument.
 */
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using rpc;
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;

namespace LittleEmpire2.GameLogic.UI
{
    public class UnionBossMainFrame : GUIFrame
    {
		public static UnionBossMainFrame	Instance               = null;
		/// <summary>
		/// Public slots for other code to fill; nothing in this class reads or writes them.
		/// </summary>
		public PBAllianceBossRefreshMessage.PBResponse WorldData;
		public bool First;
        public UnionBossMainFrame(int id):base(id)
        {
            // Each construction replaces Instance, so it refers to the last frame built.
            Instance = this;
            this.isModal = true;
            this.needBlurScene = false;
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
            CallWapperFunction("reqAllianceBossInfo", null);
        }
    }
}
