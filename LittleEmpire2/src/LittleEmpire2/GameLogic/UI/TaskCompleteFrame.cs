/*
 * Modal task-completion popup: the caller sets TaskId before activation. Active plays the reward
 * sound, pushes TaskId to the view's SetTaskCompleteDesc and may advance the newbie guide. The OK
 * message closes the popup, lets PlayerUpgradeFrame try to show, and refreshes the task list when
 * it is open.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Sound;

namespace LittleEmpire2.GameLogic.UI
{
    class TaskCompleteFrame : GUIFrame
    {
        public TaskCompleteFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
        }
       
        public static TaskCompleteFrame Instance = null;
        /// <summary>
        /// Read only by Refresh, so it must be set before Active or before Refresh is called
        /// directly.
        /// </summary>
        public int TaskId = 0;

		internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
			base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("TaskCompleteOkMsg"), HandleTaskCompleteOkMsg);
		}

		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("TaskCompleteOkMsg"), HandleTaskCompleteOkMsg);
		}

		public override void Active()
		{
			base.Active();
            App.SoundMgr.Play(AudioResources.reward);
            Refresh();

            if (App.Game.NewbieGuideMgr.ActiveNewbieGuide != null)
            {
                // Advances the guide only when its arrow targets exactly the name
                // Panel/Grid/item0. Any other active guide stays on its current step.
                if (App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "Panel/Grid/item0")
                {
                    App.Game.NewbieGuideMgr.NextStep();
                }
            }
		}

        private void HandleTaskCompleteOkMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.TaskCompleteFrame);
            PlayerUpgradeFrame.Instance.TryToShow();
            // The task list is refreshed only when GUIFrameID.TaskListFrame and the list frame are
            // both active, keeping its current category.
            if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.TaskListFrame))
            {
                if (TaskListFrame.Instance.IsActive)
                    TaskListFrame.Instance.Refresh(TaskListFrame.Instance.Category);               
            }
        }

        public void Refresh()
        {
            CallWapperFunction("SetTaskCompleteDesc", this.TaskId);
        }
    }
}
