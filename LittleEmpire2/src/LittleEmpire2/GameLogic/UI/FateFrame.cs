/*
 * A modal, scene-blurring screen has its contents drawn entirely by the wrapper's "RefreshUI".
 * Active calls RefreshUI, and other code can call the public RefreshUI through Instance to redraw
 * while the screen is open without reopening it. Two messages are handled: one closes the frame by
 * its own ID, and the other shows the localized tip text_1677 in the common dialog.
 */
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using UnityEngine;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    /** 铭刻界面类 */
    public class FateFrame : GUIFrame
    {
        /// <summary>
        /// Assigned by the constructor; null until the frame has been constructed.
        /// </summary>
        public static FateFrame Instance = null;

        public FateFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;     //取消模态效果的时候false
            needBlurScene = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("CloseFateFrame"), HandleCloseFateFrame);
            mgr.RegisterHandler(SysUtil.StringToHash("FateTipInfo"), HandleFateTipInfo);
        }
        
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseFateFrame"), HandleCloseFateFrame);
            mgr.UnRegisterHandler(SysUtil.StringToHash("FateTipInfo"), HandleFateTipInfo);
        }
        
        public override void Active()
        {
            base.Active();
            
            RefreshUI();
        }
        
        /// <summary>
        /// Only forwards to the wrapper, so it is cheap to call after any data change.
        /// </summary>
        public void RefreshUI()
        {
            CallWapperFunction("RefreshUI", null);
        }
        
        private void HandleCloseFateFrame(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(ID, false);
        }
        
        private void HandleFateTipInfo(GUIMsg msg)
        {
            // Apart from the text and the true flag, every other dialog argument is an empty
            // string.
            UICommon.ShowCommonDlg(MultilanguageMgr.GetMutiText("text_1677"), true, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);    
        }
    }
}
