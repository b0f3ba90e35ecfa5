/*
 * Modal, unblurred frame that records itself in the static Instance and, after base activation,
 * calls CallWapperFunction with InitUI and no argument.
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
    public class UnionBossResultFrame : GUIFrame
    {
		public static UnionBossResultFrame	Instance               = null;
		/// <summary>
		/// Set by callers; this class never reads or clears it, so a value stays across
		/// activations.
		/// </summary>
		public PBAllianceBossFightMessage.PBResponse BattleResult;
		
        public UnionBossResultFrame(int id):base(id)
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
    }
}
