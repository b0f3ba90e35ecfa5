/*
 * A modal frame that handles two wrapper messages, close and buy. Each of them only deactivates
 * the frame through GUIFrameMgr. PriceConf is a public field that other code can set or read.
 */
using UnityEngine;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.HttpMsgSender;
using config;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;

namespace LittleEmpire2.GameLogic.UI
{
    class MonthCardFrame : GUIFrame
    {
        public static MonthCardFrame Instance = null;
        public userconfigs.PBMojoPriceConf PriceConf;

        public MonthCardFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            // Handlers are keyed by the hash of the message name. These strings must match the
            // names the wrapper sends, and UnRegisterHandlers must remove the same pairs.
            mgr.RegisterHandler(SysUtil.StringToHash("MonthCardCloseMsg"), HandleMonthCardCloseMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("MonthCardBuyMsg"), HandleMonthCardBuyMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("MonthCardCloseMsg"), HandleMonthCardCloseMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("MonthCardBuyMsg"), HandleMonthCardBuyMsg);
        }

        void HandleMonthCardCloseMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.MonthCardFrame);
        }

        void HandleMonthCardBuyMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.MonthCardFrame);
        }

        public override void Active()
        {
            base.Active();
        }
    }
}
