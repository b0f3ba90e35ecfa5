/*
 * Modal, unblurred frame that holds replay data set by other code and calls InitUI through
 * CallWapperFunction on each activation.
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
    public class WorldBossResultFrame : GUIFrame
    {
		/// <summary>
		/// Never read or cleared in this class, so the last assigned replay stays between openings.
		/// </summary>
		public PBWorldBossReplayMessage.PBResponse ReplayData;
	    public static WorldBossResultFrame Instance = null;
        public WorldBossResultFrame(int id):base(id)
        {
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
            CallWapperFunction("InitUI", null);
        }
	    
	    /// <summary>
	    /// Returns true for every back-button press, unlike UserCreateFrame, which returns false.
	    /// </summary>
	    public override bool OnAndroidBackButton()
	    {
		    return true;
	    }
    }
}
