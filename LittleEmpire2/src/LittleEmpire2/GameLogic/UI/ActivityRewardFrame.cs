/*
 * Modal reward frame whose activation updates the sign tab and then rebuilds the sign reward items
 * through wrapper functions. ActivityType, 0x3ff by default, selects which localised description
 * the info message shows; only 0x3ff and 0x400 open a dialog. Closing deactivates the frame by its
 * GUIFrameID constant and plays the bubble sound.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Sound;
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.UI;
    using System;

    internal class ActivityRewardFrame : GUIFrame
    {
        /// <summary>
        /// Public and defaulting to 0x3ff; any value other than 0x3ff or 0x400 makes
        /// HandleSignRewardInfoMsg show nothing.
        /// </summary>
        public int ActivityType = 0x3ff;
        public static ActivityRewardFrame Instance = null;

        public ActivityRewardFrame(int id) : base(id)
        {
            Instance = this;
            this.isModal = true;
        }

        public override void Active()
        {
            base.Active();
            base.CallWapperFunction("UpdateSignTab", null);
            // Runs after UpdateSignTab, so the reward items are built on each activation.
            this.Refresh();
        }

        private void HandleCloseActiviyRewardMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.ActivityRewardFrame, false);
            App.SoundMgr.Play(AudioResources.bubble, false, false, 1f);
        }

        private void HandleSignRewardInfoMsg(GUIMsg msg)
        {
            if (this.ActivityType == 0x3ff)
            {
                // The localised text stores line breaks as a backslash followed by n; these become
                // real newlines, and then every space is removed. Example: "a b\nc" becomes "ab",
                // a newline, "c".
                string desc = MultilanguageMgr.GetMutiText("text_1420").Replace(@"\n", "\n");
                desc = desc.Replace(" ", string.Empty);
                string title = MultilanguageMgr.GetMutiText("text_1422");
                DescriptionDialogFrame.Instance.ShowDescriptionDialog(desc, title);
            }
            else if (this.ActivityType == 0x400)
            {
                // Same processing as the 0x3ff branch, using a different description text and the
                // same title.
                string desc = MultilanguageMgr.GetMutiText("text_1448").Replace(@"\n", "\n");
                desc = desc.Replace(" ", string.Empty);
                string title = MultilanguageMgr.GetMutiText("text_1422");
                DescriptionDialogFrame.Instance.ShowDescriptionDialog(desc, title);
            }
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseActiviyRewardMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleCloseActiviyRewardMsg));
            mgr.RegisterHandler(SysUtil.StringToHash("SignRewardInfoMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleSignRewardInfoMsg));
        }

        public void Refresh()
        {
            // UpdateActivity makes the same wrapper call whatever ActivityType holds.
            this.UpdateActivity(this.ActivityType);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseActiviyRewardMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleCloseActiviyRewardMsg));
            mgr.UnRegisterHandler(SysUtil.StringToHash("SignRewardInfoMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleSignRewardInfoMsg));
        }

        private void UpdateActivity(int ActivityType)
        {
            base.CallWapperFunction("InitSignRewardItems", null);
        }
    }
}
