/*
 * A modal, scene-blurring feedback screen handles a single close message. Closing deactivates the
 * frame and plays the bubble sound only when the frame's root carries a PlayerInfoFrameWrapper
 * component.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Util;
using LittleEmpire2.Base.Sound;


namespace LittleEmpire2.GameLogic.UI
{
	/// <summary> 反馈界面类 /// </summary>
    public class FeedbackFrame : GUIFrame
    {
        public static FeedbackFrame Instance = null;

		public FeedbackFrame(int id)
			: base(id)
		{
            Instance = this;
            isModal = true;

			needBlurScene = true;		// 模糊掉3d背景
		}
        
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("CloseFeedbackMsg"), HandleCloseFeedbackMsg);
        }
        
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseFeedbackMsg"), HandleCloseFeedbackMsg);
        }

		/// <summary>
		/// Adds nothing beyond the base activation.
		/// </summary>
		public override void Active()
		{
			base.Active();
		}

		//////////////////////////////////////////////////MSG/////////////////////////////////////////////////////////
		
		/** 点击关闭按钮 */
		private void HandleCloseFeedbackMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int) GUIFrameID.FeedbackFrame);
            // Root is checked for null first; the sound plays only when that wrapper component is
            // present on it.
            if(Root != null && Root.GetComponent<PlayerInfoFrameWrapper>() != null) {
                App.SoundMgr.Play(AudioResources.bubble);
            }
        }
    }
}
