/*
 * Modal, blurred frame that calls InitUI through CallWapperFunction on activation and carries an
 * AllianceBoss flag for other code to set.
 */
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;

namespace LittleEmpire2.GameLogic.UI
{
    public class WorldBossRankRewardFrame : GUIFrame
    {
		public static WorldBossRankRewardFrame	Instance               = null;
	    public bool AllianceBoss = false;

		public WorldBossRankRewardFrame(int id):base(id)
        {
            Instance = this;
            this.isModal = true;
            this.needBlurScene = true;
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
		    // Reset on every close after the base DeActive, so the flag holds only for the opening
		    // it was set for; callers must set it before each activation.
		    AllianceBoss = false;
	    }
    }
}
