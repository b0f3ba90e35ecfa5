/*
 * Modal, blurred frame whose activation and public RefreshUI both pass RefreshUI to
 * CallWapperFunction, so other code can ask for the same redraw without reactivating it.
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
    public class WorldBossRewardFrame : GUIFrame
    {
	    public static WorldBossRewardFrame Instance = null;
		/// <summary>
		/// Public boss level that other code sets; this class does not read it.
		/// </summary>
		public int BossLevel;
        public WorldBossRewardFrame(int id):base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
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

			// RefreshUI runs only after the base activation.
			RefreshUI();
        }

		#region UI功能

		public void RefreshUI()
		{
			CallWapperFunction("RefreshUI");
		}

		#endregion
	}
}
