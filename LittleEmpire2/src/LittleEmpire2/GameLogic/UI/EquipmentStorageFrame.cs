/*
 * A non-modal frame that asks its wrapper to update the equipment on each activation. On the
 * ShowEquipmentInfomation message it opens frame 222 in tips-info mode.
 */
using UnityEngine;


namespace LittleEmpire2.GameLogic.UI
{

    internal class EquipmentStorageFrame : GUIFrame
    {
        public static EquipmentStorageFrame Instance = null;

        public EquipmentStorageFrame(int id)
            : base(id)
        {
            Instance = this;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("ShowEquipmentInfomation"),
                HandleShowEquipmentInfomation);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("ShowEquipmentInfomation"),
                HandleShowEquipmentInfomation);
        }

        public override void Active()
        {
            base.Active();

            CallWapperFunction("UpdataEquipment", null);
        }

        void HandleShowEquipmentInfomation(GUIMsg msg)
        {
            QuickParamMsg paramMsg = msg as QuickParamMsg;

            // OpenModel is set before Active(222) so the information frame activates in tips mode.
            // viewEquip is not changed here, so that frame shows whatever equipment it last held.
            EquipInformationFrame.OpenModel = EquipInformationFrame.OpenModeShowTipsInfo;

            App.Game.GUIFrameMgr.Active(222);
        }
    }

}
