/*
 * Lists the unit upgrades available for one building and passes a chosen entry on to the
 * confirmation frame. Active calls Refresh, which has the upgrade data system fill its entries
 * from the building's server id and sends each entry to the wrapper. Choosing an item stores its
 * info on the information frame and activates that frame. When the upgrade is confirmed, the
 * information frame reads this frame's SelectObj to send the request, then closes both frames.
 */
using LittleEmpire2.Base;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;
using LittleEmpire2.GameLogic.HttpMsgSender;
using rpc;
using config;
using view;


namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Modal list of unit upgrades for the building in SelectObj. SelectObj must be set before
    /// activation.
    /// </summary>
    class SoldierUpgradeFrame : GUIFrame
    {
        /// <summary>
        /// The information frame reads this field when it sends the upgrade request, so it must
        /// still refer to the same building until that confirmation is handled.
        /// </summary>
        public LogicObj SelectObj = null;

        public SoldierUpgradeFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needResBarType = ENeedResBarType.eNeed;
        }

        /// <summary>
        /// Set in the constructor, so it refers to the most recently constructed frame.
        /// </summary>
        public static SoldierUpgradeFrame Instance = null;

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("SoldierUpgradeCloseMsg"), HandleSoldierUpgradeCloseMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("SoldierUpgradeItemInfoMsg"), HandleSoldierUpgradeItemInfoMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            // The same two hashes and handlers as in RegisterHandlers, so neither handler stays
            // bound after the frame unregisters.
            mgr.UnRegisterHandler(SysUtil.StringToHash("SoldierUpgradeCloseMsg"), HandleSoldierUpgradeCloseMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("SoldierUpgradeItemInfoMsg"), HandleSoldierUpgradeItemInfoMsg);
        }

        public override void Active()
        {
            base.Active();

            Refresh();
        }

        /// <summary>
        /// Upgrade info is rebuilt from the building's server id each time, then one item is added
        /// per entry.
        /// </summary>
        public void Refresh()
        {
            // Cleared first, so that items from an earlier opening or another building are not
            // left in the list.
            CallWapperFunction("SoldierUpgradeItemClear");

            DataSysSoldierUpgrade dsSoldierUpgrade = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SOLDIERUPGRADE) as DataSysSoldierUpgrade;
            dsSoldierUpgrade.InitSoldierUpgradeInfo(SelectObj.ServerId);
            foreach (SoldierUpgradeInfo Info in dsSoldierUpgrade.SoldierUpgradeInfos)
            {
                CallWapperFunction("AddSoldierUpgradeItem", Info);
            }
        }

        private void HandleSoldierUpgradeCloseMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.SoldierUpgradeFrame);
            App.SoundMgr.Play(AudioResources.bubble);
        }

        private void HandleSoldierUpgradeItemInfoMsg(GUIMsg msg)
        {
            SoldierUpgradeItemInfoMsg msg1 = msg as SoldierUpgradeItemInfoMsg;
            SoldierUpgradeInformationFrame frame = App.Game.GUIFrameMgr.GetFrame(GUIFrameID.SoldierUpgradeInformationFrame) as SoldierUpgradeInformationFrame;
            // Info is set before activation, because the information frame passes Info to its
            // wrapper in Active.
            frame.Info = msg1.Info;
            App.Game.GUIFrameMgr.Active(GUIFrameID.SoldierUpgradeInformationFrame);
        }
    }
}
