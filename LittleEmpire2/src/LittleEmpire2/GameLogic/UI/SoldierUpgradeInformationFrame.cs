/*
 * Shows an upgrade offer for one soldier type and confirms it. Info must be set before activation,
 * since Active passes it to SoldierUpgradeInformationFrameInit. On OK the frame stores Info in
 * DataSysSoldierUpgrade and checks gold against its CostGold. If there is enough gold, it sends
 * the upgrade request for the building selected in SoldierUpgradeFrame, then closes both this
 * frame and SoldierUpgradeFrame.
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
    class SoldierUpgradeInformationFrame : GUIFrame
    {
        /// <summary>
        /// Read in Active and again on OK, so it must still describe the offered upgrade when the
        /// player confirms.
        /// </summary>
        public SoldierUpgradeInfo Info = null;

        public SoldierUpgradeInformationFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
        }

        public static SoldierUpgradeInformationFrame Instance = null;

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("CloseSoldierUpgradeInformationMsg"), HandleCloseSoldierUpgradeInformationMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("SoldierInformationOkMsg"), HandleSoldierInformationOkMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseSoldierUpgradeInformationMsg"), HandleCloseSoldierUpgradeInformationMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("SoldierInformationOkMsg"), HandleSoldierInformationOkMsg);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("SoldierUpgradeInformationFrameInit", Info);
        }

        private void HandleCloseSoldierUpgradeInformationMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.SoldierUpgradeInformationFrame);
            App.SoundMgr.Play(AudioResources.bubble);
        }

        private void HandleSoldierInformationOkMsg(GUIMsg msg)
        {
            // UpgradeInfo is stored before the gold check, so it is set even when the player
            // cannot pay and is sent to the shop.
            DataSysSoldierUpgrade dsSoldierUpgrade = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SOLDIERUPGRADE) as DataSysSoldierUpgrade;
            dsSoldierUpgrade.UpgradeInfo = Info;
            DataSysUser du = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            if (du.ViewUser.gold < Info.CostGold)
            {
                ShopFrame.Instance.DealInsufficientGold();
                return;
            }
            // The request uses SoldierUpgradeFrame's SelectObj, so that frame must still hold the
            // building; it is closed only after the request is sent.
            SoldierUpgradeFrame frame = App.Game.GUIFrameMgr.GetFrame(GUIFrameID.SoldierUpgradeFrame) as SoldierUpgradeFrame;
              Http_Building_Sender.BuildingUpgradeSoldierRequest(frame.SelectObj);
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.SoldierUpgradeInformationFrame);
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.SoldierUpgradeFrame);
        }
    }
}
