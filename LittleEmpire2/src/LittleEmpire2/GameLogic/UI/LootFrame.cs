/*
 * Modal loot frame that builds its UI through the wrapper on each Active.
 * HandleUpdateTimeDataFromServer is public and takes a game event; it refreshes the war-avoid item
 * time only while the frame is active, so calls while hidden do nothing. The XMessage handler
 * returns at once for messages that are not XGUIMsg.
 */
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.HttpMsgSender;
using UnityEngine;


namespace LittleEmpire2.GameLogic.UI
{
    using view;

    class LootFrame : GUIFrame
    {
        /// <summary>
        /// Set in the constructor to the most recently constructed frame.
        /// </summary>
        public static LootFrame Instance = null;

        public LootFrame(int id) : base(id)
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
            var xmsg = msg as XGUIMsg;
            if (xmsg == null)
                return;
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitUI");
        }

        public override void DeActive()
        {
            base.DeActive();
        }

        public void HandleUpdateTimeDataFromServer(GameEvent.Event even)
        {
            if (IsActive)
            {
                CallWapperFunction("UpdateWarAvoidItemTime");
            }
        }
    }
}
