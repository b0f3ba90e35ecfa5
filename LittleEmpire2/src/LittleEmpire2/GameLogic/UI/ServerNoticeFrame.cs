/*
 * Decides when the modal server-notice frame opens and which notifications it shows. Lists passed
 * to ShowDescriptionDialog open it at once with isInternalNotify false. After-login lists are
 * first stored by SetAfterLoginNotice and later shown by TryShowAfterLoginDescriptionDialog with
 * isInternalNotify true. Both paths set notis before activating the frame, and both stay silent
 * while the guide manager reports guide data or the list is empty.
 */
using System.Collections.Generic;
using config;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameEvent;
using UnityEngine;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    internal class ServerNoticeFrame : GUIFrame
    {
        public static ServerNoticeFrame Instance = null;
        public List<PBViewNotification> notis;
        /// <summary>
        /// This frame owns this list: SetAfterLoginNotice fills it by copying entries in, and Clean
        /// empties it.
        /// </summary>
        public List<PBViewNotification> afterLoginNotis = new List<PBViewNotification>();
        public bool isInternalNotify = true;

        public ServerNoticeFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;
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
            CallWapperFunction("InitUI");
        }

        public void ShowDescriptionDialog(List<PBViewNotification> notis)
        {
            if (!Guide.GuideManager.Instance().HaveGuideData)
            {
                if (notis.Count > 0)
                {
                    this.notis = notis;
                    isInternalNotify = false;
                    App.Game.GUIFrameMgr.Active(GUIFrameID.ServerNoticeFrame);
                }
            }
        }

        public void SetAfterLoginNotice(List<PBViewNotification> notis)
        {
            // Notices are stored only for users at or above eventsOpenLevel. Below it the list is
            // left untouched, so with a limit of 10, a level 9 user keeps any earlier entries.
            int levelLimit = App.Game.ConfigureMgr.Cfg.globalConf.eventsOpenLevel;
            DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            if (user.ViewUser.level >= levelLimit)
            {
                afterLoginNotis.Clear();
                afterLoginNotis.AddRange(notis);
            }
        }

        public void TryShowAfterLoginDescriptionDialog()
        {
            if (!Guide.GuideManager.Instance().HaveGuideData)
            {
                if (afterLoginNotis.Count > 0)
                {
                    isInternalNotify = true;
                    // notis now refers to the same list object, so a later Clean also empties what
                    // notis points to.
                    notis = afterLoginNotis;
                    App.Game.GUIFrameMgr.Active(GUIFrameID.ServerNoticeFrame);
                }
            }
        }

        public void Clean()
        {
            afterLoginNotis.Clear();
        }
    }
}
