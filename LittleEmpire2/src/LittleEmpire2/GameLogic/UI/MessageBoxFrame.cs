/*
 * A non-modal message box that shows Text and runs confirm callbacks. Callers set Text and
 * subscribe to OnMessageBoxConfirm. Active pushes the text to the wrapper. The OK message fires
 * the subscribers and then closes the frame, and DeActive removes every subscriber.
 */
using UnityEngine;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.DataSystem;

namespace LittleEmpire2.GameLogic.UI
{
    class MessageBoxFrame : GUIFrame
    {
        public static MessageBoxFrame Instance = null;
        public string Text = string.Empty;

        public event MessageBoxEventHandler OnMessageBoxConfirm;

        public MessageBoxFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = false;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("MessageBoxOkMsg"), HandleOk);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("MessageBoxOkMsg"), HandleOk);
        }

        public override void Active()
        {
            base.Active();   
            Refresh();
        }

        void HandleOk(GUIMsg msg)
        {
            if (OnMessageBoxConfirm != null)
            {
                OnMessageBoxConfirm();
            }
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.MessageBoxFrame);
        }

        /// <summary>
        /// Text is read only here, so a change made after activation shows only after another
        /// Refresh call.
        /// </summary>
        public void Refresh()
        {
            CallWapperFunction("SetMessageBoxDesc", Text);
        }

        public override void DeActive()
        {
            base.DeActive();
            // Clearing the event here keeps a handler added for one showing from running on a
            // later one. Callers must subscribe again each time the box is shown.
            OnMessageBoxConfirm = null;
        }
    }
}
