/*
 * Modal frame that blurs the scene and shows the configuration of the player's current guide task.
 * On each activation, Refresh looks up the guide task config by the user's guideTask.taskGid and
 * assigns it to the wrapper's GuideTaskConf. The close message only deactivates the frame.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.GUIWapper;
using LittleEmpire2.Base.Util;
using LittleEmpire2.Base;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic.DataSystem;
using view;
using config;

namespace LittleEmpire2.GameLogic.UI
{
    public class GuideTaskRewardFrame : GUIFrame
    {
        public GuideTaskRewardFrame(int id)
            : base(id)
        {
            Instance = this;
            this.isModal = true;
            this.needBlurScene = true;
        }

        public static GuideTaskRewardFrame Instance = null;

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("OnGuideTaskRewardFrameCloseMsg"), OnGuideTaskRewardFrameClose);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnGuideTaskRewardFrameCloseMsg"), OnGuideTaskRewardFrameClose);
        }

        public override void Active()
        {
            base.Active();
            Refresh();
        }

        void OnGuideTaskRewardFrameClose(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.GuideTaskRewardFrame);
        }

        void Refresh()
        {
            DataSysUser User = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            // The config is chosen by the task gid stored on the user view, so it follows whatever
            // the user data currently holds each time the frame opens.
            PBGuideTaskConf conf = App.Game.ConfigureMgr.GetGuideTaskConf(User.ViewUser.guideTask.taskGid);
            // Goes through the static Instance set in the constructor, which is this object only
            // while it is the most recently constructed GuideTaskRewardFrame.
            Instance.Root.GetComponent<GuideTaskRewardFrameWrapper>().GuideTaskConf = conf;
        }
    }
}
