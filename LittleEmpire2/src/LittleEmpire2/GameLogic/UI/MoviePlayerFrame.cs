/*
 * A modal movie frame with no show animation. Activation starts the movie through the wrapper.
 * Finishing stops the voice and runs the caller's FinishCall. The close message runs the finish
 * path and then deactivates the frame, and DeActive clears FinishCall so it is not run for a later
 * movie.
 */
using UnityEngine;
using LittleEmpire2.Base.Util;

namespace LittleEmpire2.GameLogic.UI
{
	public class MoviePlayerFrame : GUIFrame
	{
        public static MoviePlayerFrame Instance = null;
        public System.Action FinishCall;
        public MoviePlayerFrame(int id)
			: base(id)
		{
            Instance = this;
            isModal = true;
			needBlurScene = false;
            haveShowAnimation = false;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("MoviePlayerClose"), HandleMoviePlayerClose);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("MoviePlayerClose"), HandleMoviePlayerClose);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("BeginMovie", null);
        }

        public override void DeActive()
        {
            base.DeActive();
            FinishCall = null;
        }

        /// <summary>
        /// This can be called directly as well as from the close handler. FinishCall is not cleared
        /// here, so two calls before deactivation run the callback twice.
        /// </summary>
        public void TriggerMovieFinish()
        {
            CallWapperFunction("StopVoice", null);
            if (null != FinishCall)
                FinishCall();
        }

        void HandleMoviePlayerClose(GUIMsg msg)
        {
            TriggerMovieFinish();
            // The finish callback runs before deactivation, while FinishCall is still set, because
            // DeActive nulls it.
            App.Game.GUIFrameMgr.DeActive(ID);
        }

        public override bool OnAndroidBackButton()
        {
            return true;
        }
    }
}
