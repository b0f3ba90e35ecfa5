/*
 * Modal alliance page that routes GUI messages to other frames and to server requests. Each
 * message name is hashed with SysUtil.StringToHash and bound to one handler in RegisterHandlers,
 * and the same ten pairs are removed in UnRegisterHandlers. Activation asks the wrapper to run
 * InitAllianceInformation, the update message asks it to run Refresh, and deactivation first lets
 * the wrapper run CheckAllianceSing. Handlers read the current user through the DS_USER data
 * system. The quit flow sets the static QuitAlliance flag before it sends the dismiss request for
 * the user's own id.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.Storage;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.Storage.Data;
using LittleEmpire2.GameLogic.HttpMsgSender;
using System.Text;
using config;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// 联盟页面
    /// </summary>
    internal class AllianceMainFrame : GUIFrame
    {
        public static int CurrScienceID = 0;

        public AllianceMainFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
        }

		public static AllianceMainFrame Instance = null;
		
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceMainCloseMsg"), this.HandleCloseMessage);
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceOpenApplyList"), this.HandleAllianceOpenApplyListMessage);
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceAnnouncementModify"), this.HandleAllianceAnnouncementModifyMessage);
            mgr.RegisterHandler(SysUtil.StringToHash("OpenAllianceRankList"), this.HandleOpenAllianceRankListMessage);
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceQuit"), this.HandleAllianceQuitMessage);
            mgr.RegisterHandler(SysUtil.StringToHash("OpenAllianceMail"), this.HandleOpenAllianceMailMessage);
            mgr.RegisterHandler(SysUtil.StringToHash("OnSubPanelClick"), this.HandleSubPanelClickMessage);
            mgr.RegisterHandler(SysUtil.StringToHash("OnLevelInfo"), this.HandleInfoClickMessage);
            mgr.RegisterHandler(SysUtil.StringToHash("OnGuildWelfareBtnPressedMsg"), this.HandleGuildWelfareMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("UpdateAllianceMain"), this.HandleUpdateAllianceMain);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceMainCloseMsg"), this.HandleCloseMessage);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceOpenApplyList"), this.HandleAllianceOpenApplyListMessage);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceAnnouncementModify"), this.HandleAllianceAnnouncementModifyMessage);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OpenAllianceRankList"), this.HandleOpenAllianceRankListMessage);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceQuit"), this.HandleAllianceQuitMessage);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OpenAllianceMail"), this.HandleOpenAllianceMailMessage);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnSubPanelClick"), this.HandleSubPanelClickMessage);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnLevelInfo"), this.HandleInfoClickMessage);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnGuildWelfareBtnPressedMsg"), this.HandleGuildWelfareMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("UpdateAllianceMain"), this.HandleUpdateAllianceMain);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitAllianceInformation", null);
        }

        /// <summary>
        /// Static, so it is shared by every instance. This class sets it to true in the quit
        /// confirmation callback, just before the dismiss request is sent.
        /// </summary>
        public static bool QuitAlliance = false;

        public override void DeActive()
        {
            // CheckAllianceSing runs before base.DeActive. If Root or the wrapper component is
            // missing, that step is skipped, but the frame still deactivates.
            if (null != this.Root)
            {
                AllianceMainFrameWrapper mainFrameWrapper = this.Root.GetComponent<AllianceMainFrameWrapper>();
                if(null != mainFrameWrapper)
                {
                    mainFrameWrapper.CheckAllianceSing();
                }
            }
            base.DeActive();
        }

        private void HandleCloseMessage(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(133);
        }

        private void HandleAllianceOpenApplyListMessage(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.Active(115);
        }

        private void HandleAllianceAnnouncementModifyMessage(GUIMsg msg)
        {
        }

        private void HandleOpenAllianceMailMessage(GUIMsg msg)
        {
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            App.Game.GUIFrameMgr.Active(292);
            // Frame 292 is activated before its object is fetched and cast to MailComposeFrame. If
            // that ID held a frame of another type, the cast would throw InvalidCastException.
            LogicFrame.MailComposeFrame mailComposeFrame = (LogicFrame.MailComposeFrame)App.Game.GUIFrameMgr.GetFrame(292);
            LittleEmpire2.GameLogic.Storage.Data.Mail.v0.MailItem mailItem = new LittleEmpire2.GameLogic.Storage.Data.Mail.v0.MailItem();
            // The draft is addressed from the alliance itself: its key becomes SenderID and its
            // name becomes Sender. IsAllianceMail and OriginMailItem are set on the compose frame
            // after it has been activated.
            mailItem.SenderID = user.ViewUser.alliance.allianceSimple.key;
            mailItem.Sender = user.ViewUser.alliance.allianceSimple.allianceName;
            mailComposeFrame.IsAllianceMail = true;
            mailComposeFrame.OriginMailItem = mailItem;
        }

        private void HandleOpenAllianceRankListMessage(GUIMsg msg)
        {
            // Sends the request through HttpAllianceSender and opens no frame itself.
            HttpAllianceSender.SendGetAllianceListByRank();
        }

        private void HandleAllianceQuitMessage(GUIMsg msg)
        {
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            // Find returns the member entry whose id equals the logged-in user's id, and that
            // entry's title decides whether leaving is allowed.
            var currentUser = user.ViewUser.alliance.members.Find(member => member.id == user.ViewUser.userInfo.id);
            // Title 2 blocks leaving only while other members remain. With 3 members the toast is
            // shown and no dialog opens, but a title-2 member who is the only one left gets the
            // confirmation dialog.
            if (currentUser.title == 2 && user.ViewUser.alliance.members.Count > 1)
            {
                //您是联盟长，无法退出联盟，请先任命其他联盟长，或者让所有成员先退出
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1200"));
                return;
            }
            // The dialog gets two callbacks. The first only deactivates frame 190. The second sets
            // QuitAlliance, sends the dismiss-member request with the user's own id, and then
            // deactivates frame 190.
            UICommon.ShowCommonDlg(MultilanguageMgr.GetMutiText("text_202"), false, string.Empty, string.Empty
                            , string.Empty, string.Empty, MultilanguageMgr.GetMutiText("text_98"),
                            MultilanguageMgr.GetMutiText("text_13"), string.Empty, null, () =>
                            {
                                App.Game.GUIFrameMgr.DeActive(190);
                            },
                           () =>
                           {
                               QuitAlliance = true;
                               HttpAllianceSender.SendPBAllianceDismissMemberMessage(user.ViewUser.userInfo.id);
                               App.Game.GUIFrameMgr.DeActive(190);
                           }, false);
        }
		
        private void HandleSubPanelClickMessage(GUIMsg msg)
        {
            AllianceMainFrameWrapper mainFrameWrapper = this.Root.GetComponent<AllianceMainFrameWrapper>();
            if (null != mainFrameWrapper)
            {
                // Plays the wrapper's TweenPlayerSubPanel with false as its argument, if the
                // wrapper component is present.
                mainFrameWrapper.TweenPlayerSubPanel.Play(false);
            }
        }
        private void HandleInfoClickMessage(GUIMsg msg)
        {
            //联盟等级信息
            List<PBAllianceLevelConf> levelConfigs = App.Game.ConfigureMgr.GetAllianceLvConfs();
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            var sb = new StringBuilder(); 
            // Builds one line per level config: the text_2227 label filled with level+1, a tab,
            // the localized intensifyId text, and a newline. Config level 0 is therefore shown as
            // 1.
            foreach (PBAllianceLevelConf levelInfo in levelConfigs)
            {
                sb.Append(string.Format(MultilanguageMgr.GetMutiText("text_2227"),levelInfo.level+1));
                sb.Append("\t");
                // Only the config whose level equals the alliance's current level gets the
                // [FFCC33] opening tag and the [-] closing tag. For example, at alliance level 2
                // the line shown as 3 is tagged.
                if (user.ViewUser.alliance.allianceSimple.level == levelInfo.level)
                {
                    sb.Append("[FFCC33]");
                }
                sb.Append(MultilanguageMgr.GetMutiText(levelInfo.intensifyId));
                if (user.ViewUser.alliance.allianceSimple.level == levelInfo.level)
                {
                    sb.Append("[-]");
                }
                sb.Append("\n");
            }
            //记录需要显示的文本到公告面板上
            CommonBillboardFrame.Instance.NoticeDic.Add(MultilanguageMgr.GetMutiText("text_2223"), MultilanguageMgr.GetMutiText("text_2226"));
            // This entry pairs text_2224 with the built level list. Both entries are in NoticeDic
            // before frame 189 is activated.
            CommonBillboardFrame.Instance.NoticeDic.Add(MultilanguageMgr.GetMutiText("text_2224"), sb.ToString());
            App.Game.GUIFrameMgr.Active(189);//189公告面板

        }

        private void HandleGuildWelfareMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.Active(265);
        }
        private void HandleUpdateAllianceMain(GUIMsg msg)
        {
            // Calls the wrapper's Refresh rather than rerunning InitAllianceInformation, so the
            // frame stays active.
            CallWapperFunction("Refresh", null);
        }
    }
}
