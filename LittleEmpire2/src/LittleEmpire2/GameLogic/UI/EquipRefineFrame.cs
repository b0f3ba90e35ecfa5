/*
 * A modal, scene-blurring frame that draws the equipment in ViewEquip on activation. When told to
 * close, it first pushes that same equipment back into EquipInformationFrame if frame 222 is
 * active, then deactivates frame 225.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameEvent;

using LittleEmpire2.GameLogic.HttpMsgSender;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    public class EquipRefineFrame : GUIFrame
    {
        public view.PBViewEquip ViewEquip;

        public static EquipRefineFrame Instance = null;

        public EquipRefineFrame(int id)
            : base(id)
        {
            Instance = this;
            this.isModal = true;
            this.needBlurScene = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("CloseEquipRefineMsg"), HandleCloseEquipRefineMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("CloseEquipRefineMsg"), HandleCloseEquipRefineMsg);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitUI", ViewEquip);
        }

        private void HandleCloseEquipRefineMsg(GUIMsg msg)
        {
            //刷新屏幕
            if (App.Game.GUIFrameMgr.IsActive(222))
            {
                // The static viewEquip and OpenModel are updated before InitUI, so the information
                // frame shows the refined equipment in change mode. EquipInformationFrame.Instance
                // must exist here.
                EquipInformationFrame.viewEquip = ViewEquip;
                EquipInformationFrame.OpenModel = EquipInformationFrame.OpenModeChange;
                EquipInformationFrame.Instance.CallWapperFunction("InitUI", ViewEquip);
            }
            App.Game.GUIFrameMgr.DeActive(225, false);
        }
    }
}
