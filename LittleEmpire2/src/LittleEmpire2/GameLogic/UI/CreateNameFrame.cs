/*
 * Runs the modal name-creation dialog. The confirm message only forwards to the wrapper's
 * OnConfirmCreate. The outcome comes back through HandleCreateNameFailed or
 * HandleCreateNameSuccess, which are public so callers outside the frame can report it. Active
 * resets randomCount to zero each time the frame opens.
 */
using System.Collections.Generic;
using LittleEmpire2.GameLogic;

namespace LittleEmpire2.GameLogic.UI
{
    class CreateNameFrame : GUIFrame
    {       
        public bool UserMojo;

        public int randomCount;
        public List<string> RandomNames = new List<string>();

        public CreateNameFrame(int id)
            : base(id)
        {
            this.needBlurScene = false;
            Instance = this;
            this.isModal = true;
        }

        public static CreateNameFrame Instance = null;

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(
                Base.Util.SysUtil.StringToHash("ConfirmCreateMsg"), 
                HandleConfirmCreateName);
            mgr.RegisterHandler(
                Base.Util.SysUtil.StringToHash("CloseNameFrame"),
                HandleCloseNameFrame);
        }
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(
                Base.Util.SysUtil.StringToHash("ConfirmCreateMsg"),
                HandleConfirmCreateName);
            mgr.UnRegisterHandler(
                Base.Util.SysUtil.StringToHash("CloseNameFrame"),
                HandleCloseNameFrame);
        }

        /// <summary>
        /// Asks NameMgr for a new name and passes it to the wrapper's RandomNewName.
        /// </summary>
        void HandleRandomName(GUIMsg msg)
        {
            CallWapperFunction("RandomNewName", App.Game.NameMgr.RandomNewName());
        }

        void HandleConfirmCreateName(GUIMsg msg)
        {
            CallWapperFunction("OnConfirmCreate");

        }

        public override void Active()
        {            
            base.Active();
            randomCount = 0;
        }               

        /// <summary>
        /// The toast text is looked up by key, so errorCode 7 gives "error_7". A suggested name is
        /// passed on only when it is neither null nor empty; otherwise the input is left as it is.
        /// </summary>
        public void HandleCreateNameFailed(int errorCode, string suggestName)
        {
            string errorMsg = MultilanguageMgr.GetMutiText("error_" + errorCode);
            UICommon.ShowToast(errorMsg, 0);
            if (!string.IsNullOrEmpty(suggestName))
            {
                CallWapperFunction("SetSuggestName", suggestName);
            }
        }

        /// <summary>
        /// Closes this frame, clears UserMojo, activates frame 294 and switches MainUIFrame to its
        /// normal state; MainUIFrame.Instance must already be set.
        /// </summary>
        public void HandleCreateNameSuccess()
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CreateNameFrame);
            UserMojo = false;
            App.Game.GUIFrameMgr.Active(294);    
            MainUIFrame.Instance.NormalState();
        }

        public void HandleCloseNameFrame(GUIMsg msg)
        {           
            App.Game.GUIFrameMgr.DeActive(ID);
        }      
    }
}
