/*
 * Activates a GUI frame whose only step of its own is asking its wrapper to run InitApplyList each
 * time the frame is activated. The constructor stores the frame in the static Instance, and the
 * public RewardGid and IsAllianceLeader fields start at 0 and false.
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
    /// 申请奖励
    /// </summary>
    internal class AllianceInstanceRewardApplyListFrame : GUIFrame
    {
        public int RewardGid = 0;
        public bool IsAllianceLeader = false;
        public static AllianceInstanceRewardApplyListFrame Instance = null;
        public AllianceInstanceRewardApplyListFrame(int id)
            : base(id)
        {
            // Instance always ends up pointing at the most recently constructed frame.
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
            CallWapperFunction("InitApplyList", null);
        }
    }
}
