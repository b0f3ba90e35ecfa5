/*
 * Modal, unblurred frame with needNotice set that passes reqWorldBossInfo to CallWapperFunction
 * with no argument on each activation.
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
    public class WorldBossMainFrame : GUIFrame
    {
		public static WorldBossMainFrame	Instance               = null;
		/// <summary>
		/// Public fields not read or written in this class; other code owns their values.
		/// </summary>
		public PBWorldBossRefreshMessage.PBResponse WorldData;
		public bool First;
        public WorldBossMainFrame(int id):base(id)
        {
            // Each construction overwrites the static Instance with the newest frame.
            Instance = this;
            this.isModal = true;
            this.needBlurScene = false;
		    this.needNotice = true;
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
            CallWapperFunction("reqWorldBossInfo", null);
        }
    }
}
