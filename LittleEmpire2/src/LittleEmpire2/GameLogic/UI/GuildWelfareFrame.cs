/*
 * Sets up a modal guild welfare dialog with the scene blurred, whose content the view fills on
 * each opening. It closes on one message, with a sound. The constructor stores the frame in the
 * static Instance, and the close handler is added and removed under the same hashed message name.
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
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base.Sound;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Modal guild welfare view with the scene blurred; all content is filled in by the view's
    /// Refresh.
    /// </summary>
    public class GuildWelfareFrame : GUIFrame
    {
        public GuildWelfareFrame(int id)
            : base(id)
        {
            // Instance is overwritten by each new construction, so it refers to the last frame
            // built.
            Instance = this;
            this.isModal = true;
            this.needBlurScene = true;
        }

        public static GuildWelfareFrame Instance = null;

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseGuildWelfareMsg"), OnGuildWelfareFrameCloseMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            // The string must match the one in RegisterHandlers, since removal is looked up by the
            // same hash.
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseGuildWelfareMsg"), OnGuildWelfareFrameCloseMsg);
        }

        public override void Active()
        {
            base.Active();
            // The view's Refresh is called by name with no argument on every activation, after
            // base.Active.
            CallWapperFunction("Refresh", null);
        }
        
        void OnGuildWelfareFrameCloseMsg(GUIMsg msg)
        {
            // Closing plays the same bubble sound as the other guild dialogs.
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.GuildWelfareFrame);
            App.SoundMgr.Play(AudioResources.bubble, false, false, 1.0f); 
        }
    }
}
