/*
 * Modal, blurred main screen of the misty dungeon. Both Active and the public RefreshUI route
 * through HttpGeneralSender.SendSyncRequest, whose callback redraws through the wrapper's
 * RefreshUI.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.Base.Network.Http;
using System;
using rpc;
namespace LittleEmpire2.GameLogic.UI
{
    public class MistyInstanceMainFrame : GUIFrame
    {
        /// <summary>
        /// Each constructor call overwrites this, so it refers to the most recently built frame.
        /// </summary>
        public static MistyInstanceMainFrame Instance = null;

        public MistyInstanceMainFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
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
            // Draws at once from local data, then draws again after the sync request answers.
            CallWapperFunction("RefreshUI", null);
            RefreshUI();
        }

        /// <summary>
        /// Public, so other code can sync and redraw without reopening the frame; each call makes
        /// its own SendSyncRequest call.
        /// </summary>
        public void RefreshUI()
        {
            // The callback repeats the wrapper refresh once fresh data has arrived.
            System.Action cb = delegate() {
                CallWapperFunction("RefreshUI", null);
            };
            HttpGeneralSender.SendSyncRequest(cb);
        }
    }
}
