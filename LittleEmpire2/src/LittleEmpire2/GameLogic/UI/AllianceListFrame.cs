/*
 * Modal frame that reacts to two GUI messages: the close message deactivates frame 132 and the
 * create message activates frame 124. Message names become hash keys through SysUtil.StringToHash.
 * Each pair registered in RegisterHandlers is removed in UnRegisterHandlers with the same hash and
 * delegate. The static Instance holds the latest constructed frame.
 */
using UnityEngine;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base.Sound;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// 联盟列表界面
    /// </summary>
    internal class AllianceListFrame : GUIFrame
    {
        public static AllianceListFrame Instance = null;
        public AllianceListFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            // The string here must match the one in UnRegisterHandlers, because removal passes the
            // same hash and delegate.
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceListCloseMsg"), this.HandleCloseMessage);
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceListCreate"), this.HandleCreateMessage);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceListCloseMsg"), this.HandleCloseMessage);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceListCreate"), this.HandleCreateMessage);
        }

        private void HandleCloseMessage(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(132);
        }

        private void HandleCreateMessage(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.Active(124);
        }

        public override void Active()
        {
            base.Active();
        }
    }
}
