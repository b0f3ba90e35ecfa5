/*
 * Modal synthesis frame. Each activation rebuilds the item bag list, resets the static LastGemId
 * to 0 and asks the wrapper to "RefreshUI", in that order, so the refresh sees current bag data
 * and a cleared id. Its close message deactivates this frame and then reactivates GemFrame.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;

namespace LittleEmpire2.GameLogic.UI
{
    class GemSynthesisFrame : GUIFrame
    {
        public static GemSynthesisFrame Instance;
        public static view.PBViewGem viewGem;
        /// <summary>
        /// Starts at 1. Because it is static and Active never resets it, unlike LastGemId, a value
        /// set during one opening carries into the next.
        /// </summary>
        public static int SynthesisNum = 1;
        public static long LastGemId = 0;
        
        public GemSynthesisFrame(int id)
            : base(id)
        {
            Instance = this;
            this.isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseGemSynthesis"), HandleCloseGemSynthesis);
        }
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseGemSynthesis"), HandleCloseGemSynthesis);
        }

        public override void Active()
        {
            base.Active();

            DataSystem.DataSysItem ds = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM) as DataSystem.DataSysItem;
            ds.ReBuildBagList();

            LastGemId = 0;
            // Runs last so the wrapper reads the rebuilt bag list and LastGemId already at 0.
            CallWapperFunction("RefreshUI", null);   
        }

        void HandleCloseGemSynthesis(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.GemSynthesisFrame);   
            // The deactivation comes first, so GemFrame's own Active, with its bag rebuild and
            // Init, runs once this frame is already closed.
            App.Game.GUIFrameMgr.Active(GUIFrameID.GemFrame);   
        }
        
        
    }
}
