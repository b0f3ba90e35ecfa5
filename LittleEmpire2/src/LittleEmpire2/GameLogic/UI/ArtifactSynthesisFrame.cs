/*
 * Modal synthesis frame that builds its wrapper UI through InitUI on activation, then keeps parts
 * current from three sources. User data changes call RefreshStamina. The game event
 * WarAvoidItemUpdate calls UpdateWarAvoidItemTime, but only while the frame is active. The GUI
 * message hashed from ArtifactInfo opens a rule description dialog. On deactivation the frame
 * resets the wrapper's static quality filter, re-inits LootFrame if that frame is open, and drops
 * its user data subscription.
 */
using System;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.Base.Util;
using view;
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem.Extension;

namespace LittleEmpire2.GameLogic.UI
{
    class ArtifactSynthesisFrame : GUIFrame
    {

        public static ArtifactSynthesisFrame Instance = null;

        public ArtifactSynthesisFrame(int id) :
            base(id)
        {
            Instance = this;
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
            // This handler goes to the game-wide EventMgr rather than the frame's GUIMsgMgr, and
            // the handler checks IsActive itself before touching the wrapper.
            App.Game.EventMgr.RegisterHandler("WarAvoidItemUpdate", HandleUpdateTimeDataFromServer);
            mgr.RegisterHandler(SysUtil.StringToHash("ArtifactInfo"), HandleArtifactInfo);
        }


        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
            App.Game.EventMgr.UnRegisterHandler("WarAvoidItemUpdate", HandleUpdateTimeDataFromServer);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ArtifactInfo"), HandleArtifactInfo);
        }

        void HandleXMessage(GUIMsg msg)
        {
            XGUIMsg xmsg = msg as XGUIMsg;
            if (xmsg == null)
            {
                return;
            }

        }
		

        public void RefreshUI()
        {
            CallWapperFunction("InitUI", null);
        }

        public override void Active()
        {
            base.Active();

            CallWapperFunction("InitUI", null);

            DataSysUser dataSys = App.Game.DataSysMgr.DataSysUser;
            dataSys.Change += OnDataChange;
        }

        public override void DeActive()
        {
            base.DeActive();
            // currentQualityFilter is static on the wrapper class, so without this reset the next
            // opening would inherit the last filter.
            ArtifactSynthesisFrameWrapper.currentQualityFilter = 0;

            // LootFrame.Instance is used directly, so it is touched only when the manager reports
            // LootFrame open.
            if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.LootFrame))
            {
                LootFrame.Instance.CallWapperFunction("InitUI", null);
            }

            DataSysUser dataSys = App.Game.DataSysMgr.DataSysUser;
            dataSys.Change -= OnDataChange;
        }

        private void OnDataChange(DataSysUser obj)
        {
            CallWapperFunction("RefreshStamina", null);
        }

        public void CacheStack()
        {
            if (null != Root)
            {
                Root.GetComponent<ArtifactSynthesisFrameWrapper>().CacheGidStack();
            }
        }
        public void HandleUpdateTimeDataFromServer(LittleEmpire2.GameLogic.GameEvent.Event even)
        {
            if (IsActive )
            {
                CallWapperFunction("UpdateWarAvoidItemTime",null);
            }
        }
        public void HandleArtifactInfo(GUIMsg msg)
        {
            // The localized text holds line breaks as a backslash followed by n, and Replace turns
            // each pair into a real newline before display.
            String rule = MultilanguageMgr.GetMutiText("text_1000").Replace("\\n", "\n");
            DescriptionDialogFrame.Instance.ShowDescriptionDialog(rule,string.Empty);
        }
    }
}
