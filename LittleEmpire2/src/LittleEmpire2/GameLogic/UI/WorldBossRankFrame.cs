/*
 * Defines a modal world boss rank frame that leaves the scene unblurred and publishes its newest
 * instance through a static field. Its overrides only call GUIFrame, so message registration and
 * activation behave exactly as in the base class.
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
    /// <summary>
    /// Modal world boss rank frame. Active adds nothing to the base, so any content comes from
    /// elsewhere.
    /// </summary>
    public class WorldBossRankFrame : GUIFrame
    {
		/// <summary>
		/// Each construction overwrites Instance, so only the most recently created frame is
		/// reachable.
		/// </summary>
		public static WorldBossRankFrame	Instance               = null;
		
        public WorldBossRankFrame(int id):base(id)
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
        }
    }
}
