/*
 * Runs a modal shop frame that asks for the resource bar and passes close and VIP-info messages
 * from the view to the frame manager. Active calls Refresh, which sets the base info and then
 * builds the item list, so each refresh redraws both. Instance points at the most recently
 * constructed frame.
 */
using UnityEngine;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;


namespace LittleEmpire2.GameLogic.UI
{
	/// <summary>
	/// Modal premium-currency shop; unlike BuyDiamond2Frame, its Refresh also rebuilds the item
	/// list.
	/// </summary>
	class BuyDiamondFrame:GUIFrame
	{
		/// <summary>
		/// Stays null until a frame is constructed.
		/// </summary>
		public static BuyDiamondFrame Instance = null;
		public BuyDiamondFrame(int id) : base(id)
		{
			Instance=this;
			this.isModal=true;
		    this.needResBarType = ENeedResBarType.eNeed;
		}

		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers (mgr);
			// HandleMonthCardMsg is never registered, so the view cannot reach it through a
			// message.
			mgr.RegisterHandler(SysUtil.StringToHash("CloseBuyDiamondMsg"), this.HandleCloseBuyDiamondMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("VipInfoMsg"), this.HandleVipInfoMsg);
		}
		
		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers (mgr);
            // The delegates built here wrap the same methods on this instance, so they compare
            // equal to the registered ones and are removed.
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseBuyDiamondMsg"), HandleCloseBuyDiamondMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("VipInfoMsg"), HandleVipInfoMsg);
		}

		private void HandleMonthCardMsg (GUIMsg msg)
		{
		    App.Game.GUIFrameMgr.Active((int)GUIFrameID.MonthCardFrame);
		}

		private void HandleVipInfoMsg (GUIMsg msg)
		{
           App.Game.GUIFrameMgr.Active((int)GUIFrameID.VipInfoFrame);
		}

        /// <summary>
        /// Closing uses this frame's own ID, then plays the click sound.
        /// </summary>
        void HandleCloseBuyDiamondMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.BuyDiamondFrame);
            App.SoundMgr.Play(AudioResources.bubble);
		}

        public override void Active()
        {
            base.Active();
            this.Refresh();
        }

        public void Refresh()
        {
            this.CallWapperFunction("SetBaseInfo");
            this.CallWapperFunction("InitBuyDiamondItemList");
        }
    }
}
