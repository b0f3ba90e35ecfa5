/*
 * Modal talk frame: Active asks the view to InitTalkUI, the speak message opens frame 345, and
 * closing shuts frame 349 with a sound. A static IsSpeak flag is toggled and pushed to the view
 * through ChangeTalkType.
 */
using UnityEngine;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using rpc;
using LittleEmpire2.Base.Sound;

namespace LittleEmpire2.GameLogic.UI
{
    class TalkFrame : GUIFrame
    {
        public TalkFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
        }

        public static TalkFrame Instance =  null;
		internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
			base.RegisterHandlers(mgr);

            // Names are hashed with SysUtil.StringToHash and must match the ones used in
            // UnRegisterHandlers.
            mgr.RegisterHandler(SysUtil.StringToHash("CloseTalkFrmMsg"), HandleCloseTalkFrmMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("SendMsg"), HandleSendMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("SpeakMsg"), HandleSpeakMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ChangeTalkTypeMsg"), HandleChangeTalkTypeMsg);
		}

		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseTalkFrmMsg"), HandleCloseTalkFrmMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("SendMsg"), HandleSendMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("SpeakMsg"), HandleSpeakMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ChangeTalkTypeMsg"), HandleChangeTalkTypeMsg);
		}

        private void HandleCloseTalkFrmMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(349);
            App.SoundMgr.Play(AudioResources.bubble);
        }

        void HandleSendMsg(GUIMsg msg)
        {
            
        }

		public override void Active()
		{
			base.Active();
            // The view is initialized again on every activation, after base.Active.
            CallWapperFunction("InitTalkUI", null);
		}

        void HandleSpeakMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.Active(345);
        }

        /// <summary>
        /// Because the flag is static, the chosen mode outlives the frame and survives closing and
        /// reopening. Each toggle flips it and passes the new value to the view, e.g. false becomes
        /// true on the first toggle.
        /// </summary>
        public static bool IsSpeak = false;
        void HandleChangeTalkTypeMsg(GUIMsg msg)
        {
            IsSpeak = !IsSpeak;
            CallWapperFunction("ChangeTalkType", IsSpeak);
        }
    }
}
