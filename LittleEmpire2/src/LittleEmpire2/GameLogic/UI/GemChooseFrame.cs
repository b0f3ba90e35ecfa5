/*
 * Opens a modal gem selection frame whose static ViewEquip, SourceFrameId and SlotIndex are shared
 * by all instances; on each activation the item data system rebuilds its bag list before the
 * wrapper builds all tables.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using config;
using view;
namespace LittleEmpire2.GameLogic.UI
{
    class GemChooseFrame : GUIFrame
    {
        public static GemChooseFrame Instance = null;

        public static view.PBViewEquip ViewEquip;

        public static int SourceFrameId;

        public static int SlotIndex = 0;

        public GemChooseFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
    
            mgr.UnRegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
        }

        private void HandleXMessage(GUIMsg msg)
        {
            XGUIMsg xMsg = msg as XGUIMsg;
            if (xMsg == null)
            {
                return;
            }
        }

        public override void Active()
        {
            base.Active();
            // Rebuilding first means the tables are filled from the bag list as it stands at this
            // activation rather than from an earlier build.
            DataSysItem dataItem = App.Game.DataSysMgr.GetDataSys(201) as DataSysItem;
            dataItem.ReBuildBagList();

            CallWapperFunction("InitAllTables");
        }
    }

}
