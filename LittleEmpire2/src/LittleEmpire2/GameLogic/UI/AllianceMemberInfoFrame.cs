/*
 * Alliance member page that, on activation, passes the static ShowPanel flag to its wrapper's
 * InitMemberInfo. RegisterHandlers binds eight message names, each hashed with
 * SysUtil.StringToHash, to handler methods, and UnRegisterHandlers removes the same eight pairs.
 * ShowPanel and User are static, so values set before activation are shared by every instance. The
 * constructor stores the newest frame in Instance.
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
    /// 联盟成员页面
    /// </summary>
    internal class AllianceMemberInfoFrame : GUIFrame
    {
        /// <summary>
        /// Read at each activation, so it must be set before the frame is activated. It keeps its
        /// last value afterwards, because nothing in this class resets it.
        /// </summary>
        public static bool ShowPanel = false;
        /// <summary>
        /// Static, so one value is visible through the type whichever frame instance is active.
        /// </summary>
        public static view.PBViewUserSimple User;
        public AllianceMemberInfoFrame(int id)
            : base(id)
        {
            Instance = this;
        }

        public static AllianceMemberInfoFrame Instance = null;

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
			// Each handler must be unregistered with the same hash and the same method group,
			// which UnRegisterHandlers repeats in the same order.
			mgr.RegisterHandler(SysUtil.StringToHash("AllianceMemberClose"), this.HandleAllianceMemberClose);
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceMemberApplyFriend"), this.HandleAllianceMemberApplyFriend);
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceMemberEmail"), this.HandleAllianceMemberEmail);
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceMemberView"), this.HandleAllianceMemberView);
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceMemberAppoint"), this.HandleAllianceMemberAppoint);
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceMemberExpel"), this.HandleAllianceMemberExpel);
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceMemberTransfer"), this.HandleAllianceMemberTransfer); 
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceAgreeApply"), this.HandleAllianceAgreeApply);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
			mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceMemberClose"), this.HandleAllianceMemberClose);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceMemberApplyFriend"), this.HandleAllianceMemberApplyFriend);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceMemberEmail"), this.HandleAllianceMemberEmail);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceMemberView"), this.HandleAllianceMemberView);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceMemberAppoint"), this.HandleAllianceMemberAppoint);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceMemberExpel"), this.HandleAllianceMemberExpel);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceMemberTransfer"), this.HandleAllianceMemberTransfer);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceAgreeApply"), this.HandleAllianceAgreeApply);
        }

        public override void Active()
        {
            base.Active();
            // The flag is read at this moment, so a change made after activation reaches the
            // wrapper only on the next Active call.
            CallWapperFunction("InitMemberInfo", ShowPanel);
        }


        private void HandleAllianceMemberClose(GUIMsg msg)
        {

        }
        private void HandleAllianceMemberApplyFriend(GUIMsg msg)
        {

        }
        private void HandleAllianceMemberEmail(GUIMsg msg)
        {

        }
        private void HandleAllianceMemberView(GUIMsg msg)
        {

        }
        private void HandleAllianceMemberAppoint(GUIMsg msg)
        {

        }
        private void HandleAllianceMemberExpel(GUIMsg msg)
        {

        }
        private void HandleAllianceMemberTransfer(GUIMsg msg)
        {

        }
        private void HandleAllianceAgreeApply(GUIMsg msg)
        {
        }
    }
}
