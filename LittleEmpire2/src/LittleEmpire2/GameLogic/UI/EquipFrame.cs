/*
 * A modal equipment frame that shows the resource bar, listens for an XMessage GUI message, and
 * has its wrapper build all of its tables each time it is activated.
 */
using UnityEngine;


namespace LittleEmpire2.GameLogic.UI
{

    internal class EquipFrame : GUIFrame
    {
        public static EquipFrame Instance = null;
        
        public EquipFrame(int id)
            : base(id)
        {
            Instance = this;
            this.isModal = true;
            this.needResBarType = ENeedResBarType.eNeed;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("XMessage"), HandleXMessage);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("XMessage"), HandleXMessage);
        }

        void HandleXMessage(GUIMsg msg)
        {
            XGUIMsg xMsg = msg as XGUIMsg;
            if (null == xMsg)
            {
                return;
            }
        }

        public override void Active()
        {
            base.Active();
            // Tables are rebuilt on every activation, not once in the constructor, so each opening
            // draws the current data.
            CallWapperFunction("InitAllTables", null);
        }
    }

}
