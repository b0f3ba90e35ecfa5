/*
 * Shows the modal progress-wait frame without a scene blur; Open saves the duration on the single
 * instance and activates the frame, and Active passes that duration to the wrapper's InitUI.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    public class ProgressWaitFrame : GUIFrame
    {
		public static ProgressWaitFrame Instance = null;
		public float totalTime;

		public ProgressWaitFrame(int id)
            : base(id)
        {
 			Instance = this;
			isModal = true;
            needBlurScene=false;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
        }


        public override void Active()
        {
            base.Active();
			CallWapperFunction("InitUI", totalTime);
   		}

		public static void Open(float time)
		{
			// Needs a constructed instance, because Instance stays null until then; the time is
			// stored before activation so Active reads it.
			Instance.totalTime = time;
	        App.Game.GUIFrameMgr.Active((int)GUIFrameID.ProgressWaitFrame);
		}

	}
}
