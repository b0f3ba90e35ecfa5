/*
 * A modal, blurred frame showing one alliance boss's details: the caller sets Warrior, and each
 * activation hands it to the view through InitUI. It registers no message handlers beyond the base
 * ones.
 */
using UnityEngine;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using view;
using config;
using LittleEmpire2.GameLogic.HttpMsgSender;

namespace LittleEmpire2.GameLogic.UI
{
    public class UnionBossIntelligenceFrame : GUIFrame
    {

        public static UnionBossIntelligenceFrame Instance = null;
        /// <summary>
        /// Read only in Active, so it must be assigned before the frame is activated.
        /// </summary>
        public PBAllianceBossConf Warrior;

        public UnionBossIntelligenceFrame(int id) : base(id)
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
            
            this.CallWapperFunction("InitUI", Warrior);
        }

        #region Ctrl message handler

        #endregion

    }
}
