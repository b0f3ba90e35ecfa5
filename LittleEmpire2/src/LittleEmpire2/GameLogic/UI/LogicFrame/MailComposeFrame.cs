/*
 * Modal mail composer set up through its public fields before activation, since Active passes
 * IsAllianceMail and OriginMailItem on to the wrapper. The close message lets the wrapper run its
 * own close step before the frame is hidden. The send message hands sending to the wrapper along
 * with a completion callback.
 */
using System;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.Storage.Data.Mail.v0;
using LittleEmpire2.UnityEx;
using view;
using config;

namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    public class MailComposeFrame : GUIFrame
    {
        public MailItem OriginMailItem;
        public bool IsAllianceMail;

        public MailComposeFrame(int id)
            : base(id)
        {
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("OnUICloseBtn"), OnUICloseBtn);
            mgr.RegisterHandler(SysUtil.StringToHash("OnUISendBtn"), OnUISendBtn);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            // Its own handlers come off before the base unregisters, the reverse of the register
            // order.
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnUICloseBtn"), OnUICloseBtn);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnUISendBtn"), OnUISendBtn);
            base.UnRegisterHandlers(mgr);
        }

        private void OnUICloseBtn(GUIMsg message)
        {
            // The wrapper's close step runs while the frame is still active.
            CallWapperFunction("OnCloseBtn");
            App.Game.GUIFrameMgr.DeActive(id);
        }

        private void OnUISendBtn(GUIMsg message)
        {
            // A send goes ahead only when there is an original mail whose SenderID is not -1;
            // otherwise the press does nothing.
            if (OriginMailItem != null && OriginMailItem.SenderID != -1)
            {
                CallWapperFunction("OnSendBtn", new Action(OnSendSuccess));
            }
        }

        private void OnSendSuccess()
        {
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("SetAllianceMail", IsAllianceMail);
            CallWapperFunction("SetOriginMailOfReceiver", OriginMailItem);
        }
    }
}
