/*
 * Modal diamond purchase frame that needs the resource bar. Active refreshes the base info in the
 * view and then builds the purchase item list. The registered messages either close the frame with
 * a sound or open the VIP info frame.
 */
using UnityEngine;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;


namespace LittleEmpire2.GameLogic.UI
{
    public class BuyDiamond2Frame : GUIFrame
    {
        /// <summary>
        /// Reassigned on each construction to the newest frame.
        /// </summary>
        public static BuyDiamond2Frame Instance = null;
        public BuyDiamond2Frame(int id)
            : base(id)
        {
            Instance = this;
            this.isModal = true;
            // Marks this frame as one that needs the resource bar shown.
            this.needResBarType = ENeedResBarType.eNeed;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseBuyDiamondMsg"), HandleCloseBuyDiamondMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("VipInfoMsg"), HandleVipInfoMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseBuyDiamondMsg"), HandleCloseBuyDiamondMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("VipInfoMsg"), HandleVipInfoMsg);
        }

        private void HandleMonthCardMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.MonthCardFrame);
        }

        private void HandleVipInfoMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.VipInfoFrame);
        }

        private void HandleCloseBuyDiamondMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.BuyDiamond2Frame);
            App.SoundMgr.Play(AudioResources.bubble);
        }

        public override void Active()
        {
            base.Active();
            this.Refresh();
            this.CallWapperFunction("InitBuyDiamondItemList");
        }

        /// <summary>
        /// Public so callers can update the base info without rebuilding the item list.
        /// </summary>
        public void Refresh()
        {
            this.CallWapperFunction("SetBaseInfo");
        }
    }
}
