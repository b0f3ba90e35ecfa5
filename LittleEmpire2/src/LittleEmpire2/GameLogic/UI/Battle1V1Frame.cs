/*
 * Runs a modal 1v1 battle frame that opens without scene blur. OpenBattle1V1Frame stores a confirm
 * callback and activates the frame 0.1 seconds later. Active passes LastDeads to the wrapper's
 * InitUI. A PK click calls the wrapper's OnPKClick at once and runs the callback about one second
 * later. DeActive clears both the callback and LastDeads. Quitting, by message or by the Android
 * back button, ends the battle and resets 1v1 playback only when the active game state is a
 * Battle3DState.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base.Util;
using config;
using LittleEmpire2.UnityEx;

namespace LittleEmpire2.GameLogic.UI
{
    public class Battle1V1Frame : GUIFrame
    {
        public Battle1V1Frame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;
        }

        public static Battle1V1Frame Instance = null;

        private Action pkCallback = null;

        private static Action chl = null;

        /// <summary>
        /// Passed to the wrapper's InitUI on activation and emptied on deactivation.
        /// </summary>
        public List<Pair<int, bool>> LastDeads = new List<Pair<int,bool>>();

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("PKClick"), HandlePKClick);
            mgr.RegisterHandler(SysUtil.StringToHash("Battle1v1Quit"),HandleBattle1v1Quit);
            
            
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("PKClick"), HandlePKClick);
            mgr.UnRegisterHandler(SysUtil.StringToHash("Battle1v1Quit"), HandleBattle1v1Quit);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitUI", LastDeads);
           
        }

        public override void DeActive()
        {
            base.DeActive();
            pkCallback = null;
            LastDeads.Clear();
        }

        void HandlePKClick(GUIMsg msg)
        {
            // The lambda reads pkCallback when it runs, not when it is scheduled, so a DeActive
            // inside that second stops the callback from being called.
            this.ExecuteLater(
                () =>
                {
                    if (null != pkCallback)
                    {
                        pkCallback();
                    }
                }
                ,
                1f);
            CallWapperFunction("OnPKClick", null);
        }

        void HandleBattle1v1Quit(GUIMsg msg)
        {
            // Any other active state makes battleState null, and the quit does nothing.
            Battle3DState battleState = App.Game.GameStateMgr.ActiveState as Battle3DState;
            
            if (null != battleState)
            {
                battleState.BattleQuit();
                var dataSysPlayback = App.Game.DataSysMgr.DataSysPlayback;
                dataSysPlayback.ResetCrusade1v1();
            }
            
        }
        /// <summary>
        /// Stores the callback and opens this frame about 0.1 seconds later, not in the same
        /// call.
        /// </summary>
        public void OpenBattle1V1Frame(Action confirmCallBack)
        {
    
            pkCallback = confirmCallBack;
            this.ExecuteLater(() => App.Game.GUIFrameMgr.Active((int)GUIFrameID.Battle1V1Frame), 0.1f);
        }

        public override bool OnAndroidBackButton()
        {
            HandleBattle1v1Quit(null);
            return true;
        }
    }
}
