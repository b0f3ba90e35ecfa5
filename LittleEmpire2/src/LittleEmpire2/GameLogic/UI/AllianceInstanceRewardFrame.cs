/*
 * Opens a frame whose activation hands control to its wrapper's InitUI function with no argument,
 * and whose registration adds no handlers beyond the base frame's. The constructor stores itself
 * in the static Instance, and the public IsAllianceLeader flag starts as false.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.Storage;
using LittleEmpire2.GameLogic.Storage.Data;
using LittleEmpire2.GameLogic.DataSystem;
using config;
using LittleEmpire2.Base.Util;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// 联盟副本奖励
    /// </summary>
    internal class AllianceInstanceRewardFrame : GUIFrame
    {
        public bool IsAllianceLeader = false;
        public static AllianceInstanceRewardFrame Instance = null;
        public AllianceInstanceRewardFrame(int id)
            : base(id)
        {
            Instance = this;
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
            // InitUI is called after base.Active, so the base activation steps finish first.
            CallWapperFunction("InitUI", null);
        }
    }
}
