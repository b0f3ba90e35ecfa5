/*
 * Modal frame that blurs the scene and lets the user enter an activation code. On confirm it reads
 * the text of the UILabel at the child path Input/Label and sends it through
 * HttpActivitySender.UseActivationCode. The close message deactivates frame 0x67, and both
 * handlers are bound in RegisterHandlers and removed in UnRegisterHandlers.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic;
    using LittleEmpire2.GameLogic.HttpMsgSender;
    using LittleEmpire2.GameLogic.UI;
    using UnityEngine;

    internal class ActivationCodeFrame : GUIFrame
    {
        private bool Clicked;
        public static ActivationCodeFrame Instance = null;

        public ActivationCodeFrame(int id) : base(id)
        {
            this.needBlurScene = true;
            Instance = this;
            this.isModal = true;
        }

        /// <summary>
        /// Adds nothing to the base activation.
        /// </summary>
        public override void Active()
        {
            base.Active();
        }

        private void HandleJHMConfirmdMsg(GUIMsg msg)
        {
            // Every lookup is checked in turn: a missing root, child, label component or empty
            // text ends the handler without sending anything.
            if (base.root != null)
            {
                // Transform.Find takes a slash-separated path relative to root, so the label must
                // sit at Input/Label under the frame's root.
                Transform transform = base.root.transform.Find("Input/Label");
                if (transform != null)
                {
                    UILabel component = transform.gameObject.GetComponent<UILabel>();
                    if (component != null)
                    {
                        string text = component.text;
                        if (!string.IsNullOrEmpty(text))
                        {
                            LittleEmpire2.GameLogic.HttpMsgSender.HttpActivitySender.UseActivationCode(text);
                        }
                    }
                }
            }
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            // The handler named OnChargeCloseBtn is bound to the OnJHMCloseBtn message.
            mgr.RegisterHandler(SysUtil.StringToHash("OnJHMCloseBtn"), new GUIMsgMgr.GUIMsgHandler(this.OnChargeCloseBtn));
            mgr.RegisterHandler(SysUtil.StringToHash("JHMConfirmMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleJHMConfirmdMsg));
        }

        private void OnChargeCloseBtn(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(0x67, false);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnJHMCloseBtn"), new GUIMsgMgr.GUIMsgHandler(this.OnChargeCloseBtn));
            mgr.UnRegisterHandler(SysUtil.StringToHash("JHMConfirmMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleJHMConfirmdMsg));
        }
    }
}
