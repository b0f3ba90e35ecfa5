/*
 * Shows a modal network-error dialog without scene blur that ignores the resource bar. SetInfo
 * stores the text and middle-button label and subscribes a callback, and Active pushes the text
 * and label into the wrapper. The sure and cancel messages call the callback with true or false
 * before closing, and the Android back button counts as cancel.
 */
namespace LittleEmpire2.GameLogic.UI
{
    class NetErrorDialogFrame : GUIFrame
    {
        public string ShowText;
        public string BtnLabel3 = string.Empty;

        public NetErrorDialogFrame(int id)
            : base(id)
        {
            isModal = true;
            needBlurScene = false;

            this.needResBarType = ENeedResBarType.eIgnore;
        }
        public event DialogEventHandler OnDialogConfirm;
        /// <summary>
        /// Subscribes with +=, so two SetInfo calls before the dialog closes leave both callbacks
        /// attached and both run on the next answer; DeActive sets the event to null to drop them.
        /// </summary>
        public void SetInfo(string text, string btnMidText, DialogEventHandler OnConfirm)
        {

            ShowText = text;
            BtnLabel3 = btnMidText;


            OnDialogConfirm += OnConfirm;
        }
        public override void Active()
        {
            base.Active();

            CallWapperFunction("FillContent", ShowText);
            CallWapperFunction("ShowType", true);
            // An empty or null label falls back to the localized text for key text_13.
            CallWapperFunction("SetLabel3", string.IsNullOrEmpty(BtnLabel3) ? MultilanguageMgr.GetMutiText("text_13") : BtnLabel3);
        }

        public override void DeActive()
        {
            base.DeActive();

            BtnLabel3 = string.Empty;

            OnDialogConfirm = null;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("CommonDialogSure"), HandleCommonDialogSure);
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("CommonDialogCancel"), HandleCommonDialogCancel);

        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("CommonDialogSure"), HandleCommonDialogSure);
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("CommonDialogCancel"), HandleCommonDialogCancel);
        }

        void HandleCommonDialogSure(GUIMsg msg)
        {
            // The callback runs before DeActive, whose override then clears the subscriptions.
            if (OnDialogConfirm != null)
                OnDialogConfirm(true);

            App.Game.GUIFrameMgr.DeActive(1000, true);
        }

        void HandleCommonDialogCancel(GUIMsg msg)
        {
            if (OnDialogConfirm != null)
                OnDialogConfirm(false);

            App.Game.GUIFrameMgr.DeActive(1000, true);
        }

        public override bool OnAndroidBackButton()
        {
            HandleCommonDialogCancel(null);
            return true;
        }

    }
}
