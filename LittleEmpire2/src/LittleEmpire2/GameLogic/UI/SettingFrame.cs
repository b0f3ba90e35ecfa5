/*
 * Drives the settings pop-up: hashed GUI message names registered in RegisterHandlers route button
 * taps to handlers that update the shared DataSysUser record and apply the change at once to the
 * sound manager or graphics quality. Each toggle handler and SetQuality call Change, which sets
 * the changed flag, plays a click and, for toggles, asks the wrapper to redraw with
 * SetSettingInfo. Active redraws and clears the flag, and DeActive writes local settings only if
 * the flag is set. Quality changes also set swiching and defer the actual switch and Home-state
 * reload to a delayed AutoRunEvent.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.Base.Sound;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Settings pop-up; changes are applied at once but persisted only once, when the frame closes.
    /// </summary>
    class SettingFrame : GUIFrame
    {
        /// <summary>
        /// Set by the constructor, so it points at the most recently constructed SettingFrame.
        /// </summary>
        public static SettingFrame Instance = null;
        /// <summary>
        /// Dirty flag: set by Change, cleared by Active and after a save in DeActive.
        /// </summary>
        private bool changed = false;
        /// <summary>
        /// True from a quality request until SetQualityLevel succeeds in the delayed event.
        /// </summary>
        private bool swiching = false;

        public SettingFrame(int id)
            : base(id)
        {
            SettingFrame.Instance = this;
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            // Each key here must match the one used in UnRegisterHandlers so the same handler is
            // removed later.
            mgr.RegisterHandler(SysUtil.StringToHash("CloseSettingMsg"), HandleCloseSettingMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("MusicOpenMsg"), HandleMusicOpenMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("MusicCloseMsg"), HandleMusicCloseMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("SoundOpenMsg"), HandleSoundOpenMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("SoundCloseMsg"), HandleSoundCloseMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("SendOpenMsg"), HandleSendOpenMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("SendCloseMsg"), HandleSendCloseMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("GameCenterMsg"), HandleGameCenterMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("HighQuaMsg"), HandleHighQuaMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("MidQuaMsg"), HandleMidQuaMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("LowQuaMsg"), HandleLowQuaMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("GoToPlayerRegisterMsg"), this.HandleGoPlayerRegister);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            // Mirrors RegisterHandlers key for key and handler for handler.
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseSettingMsg"), HandleCloseSettingMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("MusicOpenMsg"), HandleMusicOpenMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("MusicCloseMsg"), HandleMusicCloseMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("SoundOpenMsg"), HandleSoundOpenMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("SoundCloseMsg"), HandleSoundCloseMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("SendOpenMsg"), HandleSendOpenMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("SendCloseMsg"), HandleSendCloseMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("GameCenterMsg"), HandleGameCenterMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("HighQuaMsg"), HandleHighQuaMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("MidQuaMsg"), HandleMidQuaMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("LowQuaMsg"), HandleLowQuaMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("GoToPlayerRegisterMsg"), this.HandleGoPlayerRegister);
        }

        private void HandleHighQuaMsg(GUIMsg msg)
        {
            SetQuality(2);
        }

        private void HandleMidQuaMsg(GUIMsg msg)
        {
            SetQuality(1);
        }

        private void HandleLowQuaMsg(GUIMsg msg)
        {
            SetQuality(0);
        }

        /// <summary>
        /// quality: 0 low, 1 mid, 2 high. swiching blocks repeat taps until the delayed switch
        /// succeeds; a level above Main.MaxQuality only shows a toast.
        /// </summary>
        private void SetQuality(int quality)
        {
            // Checked before the level limit, so while a switch is pending even an unsupported
            // level gives no toast.
            if (swiching)
                return;

            // E.g. with MaxQuality 1, a high tap (2) fails 1 < 2 and only shows the toast;
            // swiching stays false.
            if (Main.MaxQuality < quality)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1354"));
                return;
            }

            swiching = true;
            // Runs 0.2 s later, then reloads the Home state. If SetQualityLevel returns false,
            // swiching stays true and later quality taps are ignored.
            AutoRunEvent autoEvent = new AutoRunEvent(() =>
            {
                DataSysUser data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
                if (data.SetQualityLevel(quality))
                {
                    // Cleared before the Home state switch, so quality taps are accepted again
                    // once the reload starts.
                    swiching = false;
                    App.Game.GameStateMgr.SwitchTo(GameStateID.ST_HOME, new HomeStateParam(), true, false);
                }
            });
            // The event is built first and sent with this delay, so the wrapper call and click
            // below run before the switch.
            autoEvent.delay = 0.2f;
            App.Game.EventMgr.SendEvent(autoEvent);

            // The view is told right away, ahead of the delayed data change.
            CallWapperFunction("SetQuality", quality);
            // The wrapper already shows the new quality, so no full refresh is needed here.
            Change(false);
        }

        private void HandleCloseSettingMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.SettingFrame);
            App.SoundMgr.Play(AudioResources.bubble, false);
        }
        
        /// <summary>
        /// NGUI volume is switched with the flag so UI click sounds follow the setting.
        /// </summary>
        private void SetSound(bool open)
        {
            // The sound manager flag and NGUI volume are set together so game sounds and UI sounds
            // agree.
            App.SoundMgr.SoundEnable = open;
            if (open)
            {
                NGUITools.soundVolume = 1.0f;
            }
            else
            {
                NGUITools.soundVolume = 0.0f;
            }
        }

        private void SetMusic(bool open)
        {
            // Only the sound manager flag changes; NGUI volume is left alone, unlike SetSound.
            App.SoundMgr.MusicEnable = open;
        }

        /// <summary>
        /// Despite the name this toggles music; the Close message always forces it off.
        /// </summary>
        private void HandleMusicOpenMsg(GUIMsg msg)
        {
            DataSysUser data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            // The stored value is flipped first and then applied, so data and sound manager stay
            // in step.
            data.Music = !data.Music;
            SetMusic(data.Music);
            Change();
        }

        private void HandleMusicCloseMsg(GUIMsg msg)
        {
            DataSysUser data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            data.Music = false;
            SetMusic(false);
            Change();
        }

        /// <summary>
        /// Toggles sound; the Close variant always forces it off.
        /// </summary>
        private void HandleSoundOpenMsg(GUIMsg msg)
        {
            DataSysUser data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            data.Sound = !data.Sound;
            SetSound(data.Sound);
            Change();
        }

        private void HandleSoundCloseMsg(GUIMsg msg)
        {
            DataSysUser data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            data.Sound = false;
            SetSound(false);
            Change();
        }

        private void HandleSendOpenMsg(GUIMsg msg)
        {
            DataSysUser data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            // Only the stored flag changes here; nothing else reads it in this frame, and it is
            // saved on close.
            data.Send = !data.Send;            
            Change();
        }

        private void HandleSendCloseMsg(GUIMsg msg)
        {
            DataSysUser data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            data.Send = false;
            Change();
        }

        private void HandleGoPlayerRegister(GUIMsg msg)
        {
            // Opens the register frame without closing settings, unlike the game center handler.
            App.Game.GUIFrameMgr.Active(GUIFrameID.PlayerRegisterActivityFrame);
        }

        /// <summary>
        /// Marks settings dirty so DeActive saves them; the click sound plays after the change, so
        /// turning sound off mutes it.
        /// </summary>
        private void Change(bool refreshUI = true)
        {
            // Set before the click sound and redraw so any handler that reaches Change marks the
            // settings for saving.
            changed = true;
            App.SoundMgr.Play(AudioResources.clickbutton, false);
            
            if (refreshUI)
            {
                CallWapperFunction("SetSettingInfo");
            }
        }

        private void HandleGameCenterMsg(GUIMsg msg)
        {
            // Settings close first, which lets DeActive save pending changes before the channel
            // view opens.
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.SettingFrame);
            LoginState.Channel_ShowChannelCenterView();
        }

        /// <summary>
        /// The dirty flag is reset after the view loads, so opening alone never triggers a save.
        /// </summary>
        public override void Active()
        {
            base.Active();
            // The wrapper reads the current data to draw toggles and quality.
            CallWapperFunction("SetSettingInfo");
            changed = false;
        }

        public override void DeActive()
        {
            // Base deactivation runs before the save check.
            base.DeActive();
            if (changed)
            {
                DataSysUser data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
                data.SaveLocalSetting();
                // Cleared after saving so a second DeActive without new changes does not write
                // again.
                changed = false;
            }
        }
    }
}
