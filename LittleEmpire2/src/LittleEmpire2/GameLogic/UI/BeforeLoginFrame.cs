/*
 * Defines a pre-login frame that publishes itself through a static Instance when constructed and,
 * on activation, messages the main game object before running the base activation.
 */
using UnityEngine;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.InputManager;
using view;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.HttpMsgSender;
namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Waiting screen shown before login.
    /// </summary>
    public class BeforeLoginFrame : GUIFrame
    {
        /// <summary>
        /// Assigned in the constructor, so it holds the most recently constructed frame and stays
        /// null until one is built.
        /// </summary>
        public static BeforeLoginFrame Instance = null; 
        
        public BeforeLoginFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = false;
            needBlurScene = false;
        }

        /// <summary>
        /// Only the base handlers are registered, so this frame reacts to no messages of its own.
        /// </summary>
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
            // Hides the connecting label before the base activation shows the frame.
            App.MainGo.SendMessage("HideConnectingLabel");
            base.Active();
        }
    }
}
