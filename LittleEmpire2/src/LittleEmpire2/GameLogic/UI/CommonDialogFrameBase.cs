/*
 * Provides a base for modal confirm dialogs. Callers fill the public fields, usually through
 * SetCommonDialogInfo, and then activate the frame; Active pushes those fields to the widget
 * through CallWapperFunction. Widget buttons post hashed message names, and the four handlers
 * forward them to whatever events the caller subscribed. DeActive resets the labels, events and
 * facade, so each showing must subscribe its events again.
 */
namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Shared base for confirm dialogs. Sure and cancel call OnDialogConfirm with true or false and
    /// close ECommonDialongPanelFrame; the two feature buttons only invoke their events and leave
    /// the dialog open.
    /// </summary>
    class CommonDialogFrameBase : GUIFrame
    {
        public string ShowText;
        public CommonDialogFrameStyle Facade;
        public CommonDialogFrameTextStyle TextStyle = CommonDialogFrameTextStyle.EMid;

        /// <summary>
        /// Sent to the widget as ShowType; when true, Active skips the icon, value and side-label
        /// calls entirely.
        /// </summary>
        public bool NormalShow = true;
        public string Icon1 = string.Empty;
        public string Icon2 = string.Empty;
        public string Value1 = string.Empty;
        public string Value2 = string.Empty;
        public string BtnLabel1 = string.Empty;
        public string BtnLabel2 = string.Empty;
        /// <summary>
        /// An empty or null value makes Active fall back to the text_13 string for the middle
        /// button; DeActive sets it back to empty after every showing.
        /// </summary>
        public string BtnLabel3 = string.Empty;

        public CommonDialogFrameBase(int id)
            : base(id)
        {
            isModal = true;
            needBlurScene = false;

            this.needResBarType = ENeedResBarType.eIgnore;
        }


        public event DialogEventHandler OnDialogConfirm;
        public event DialogFeature1EventHandler OnDialogFeature1;
        public event DialogFeature2EventHandler OnDialogFeature2;

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("CommonDialogSure"), HandleCommonDialogSure);
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("CommonDialogCancel"), HandleCommonDialogCancel);
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("CommonDialogFeature1"), HandleCommonDialogFeature1);
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("CommonDialogFeature2"), HandleCommonDialogFeature2);

        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("CommonDialogSure"), HandleCommonDialogSure);
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("CommonDialogCancel"), HandleCommonDialogCancel);
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("CommonDialogFeature1"), HandleCommonDialogFeature1);
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("CommonDialogFeature2"), HandleCommonDialogFeature2);
        }

        void HandleCommonDialogSure(GUIMsg msg)
        {
            // The confirm handler runs before DeActive because DeActive sets OnDialogConfirm to
            // null; swapping the two calls would drop the callback without invoking it.
            if (OnDialogConfirm != null)
                OnDialogConfirm(true);
            // Closes the dialog that was answered: the message frame or the panel frame.
            App.Game.GUIFrameMgr.DeActive(ID);
        }

        void HandleCommonDialogCancel(GUIMsg msg)
        {
            if (OnDialogConfirm != null)
                OnDialogConfirm(false);
            App.Game.GUIFrameMgr.DeActive(ID);
        }

        /// <summary>
        /// The Android back button takes the cancel path: OnDialogConfirm gets false and the frame
        /// closes. Returning true marks the press as handled.
        /// </summary>
        public override bool OnAndroidBackButton()
        {
            HandleCommonDialogCancel(null);
            return true;
        }

        /// <summary>
        /// The feature handlers leave the frame open, so a subscriber that wants the dialog closed
        /// has to deactivate it itself.
        /// </summary>
        void HandleCommonDialogFeature1(GUIMsg msg)
        {
            if (OnDialogFeature1 != null)
                OnDialogFeature1();
        }

        void HandleCommonDialogFeature2(GUIMsg msg)
        {
            if (OnDialogFeature2 != null)
                OnDialogFeature2();
        }

        /// <summary>
        /// Icons, values and side labels are pushed only when NormalShow is false; the facade is
        /// sent only for EPrompt, so other styles keep the widget default.
        /// </summary>
        public override void Active()
        {
            base.Active();
            CallWapperFunction("SetContentTextStyle", TextStyle);

            CallWapperFunction("FillContentsByLine", ShowText);
            CallWapperFunction("ShowType", NormalShow);
            // The fallback applies whenever BtnLabel3 is null or empty. For example, passing "" as
            // btnMidText gives the middle button the text_13 label.
            CallWapperFunction("SetLabel3", string.IsNullOrEmpty(BtnLabel3) ? MultilanguageMgr.GetMutiText("text_13") : BtnLabel3);
            if (!NormalShow)
            {
                CallWapperFunction("SetIcon1", Icon1);
                CallWapperFunction("SetIcon2", Icon2);
                CallWapperFunction("SetValue1", Value1);
                CallWapperFunction("SetValue2", Value2);
                CallWapperFunction("SetLabel1", BtnLabel1);
                CallWapperFunction("SetLabel2", BtnLabel2);
            }

            // Because the facade is sent only for EPrompt, an earlier prompt's look can persist in
            // the widget if the widget itself keeps it.
            if (Facade == CommonDialogFrameStyle.EPrompt)
                CallWapperFunction("SetFacade", Facade);
        }

        /// <summary>
        /// TextStyle, ShowText, NormalShow, icons and values survive a close; only the labels,
        /// events and facade are reset.
        /// </summary>
        public override void DeActive()
        {
            base.DeActive();

            // Clearing the labels keeps one dialog's button text from appearing on the next dialog
            // that leaves a label unset.
            BtnLabel1 = BtnLabel2 = BtnLabel3 = string.Empty;

            // Nulling each event drops every subscriber added with +=, so handlers stack only
            // between two SetCommonDialogInfo calls within one showing.
            OnDialogConfirm = null;

            OnDialogFeature1 = null;

            OnDialogFeature2 = null;

            Facade = CommonDialogFrameStyle.ENormal;


        }

        /// <summary>
        /// Events are added with +=, so two calls before a close stack their handlers.
        /// </summary>
        public void SetCommonDialogInfo(
            string text,
            bool normalType,
            string iconLeft,
            string iconRight,
            string valueLeft,
            string valueRight,
            string btnLeftText,
            string btnRightText,
            string btnMidText,
             DialogEventHandler OnConfirm,
            DialogFeature1EventHandler OnDialogF1,
            DialogFeature2EventHandler OnDialogF2
            )
        {
            // This method only stores values; nothing reaches the widget until Active runs, so it
            // must be called before the frame is activated.
            ShowText = text;
            NormalShow = normalType;
            Icon1 = iconLeft;
            Icon2 = iconRight;
            Value1 = valueLeft;
            Value2 = valueRight;
            BtnLabel1 = btnLeftText;
            BtnLabel2 = btnRightText;
            BtnLabel3 = btnMidText;

            // Passing null for any handler is harmless: += with null leaves the event unchanged,
            // and each message handler checks for null before invoking.
            OnDialogConfirm += OnConfirm;
            OnDialogFeature1 += OnDialogF1;
            OnDialogFeature2 += OnDialogF2;
        }
    }
}
