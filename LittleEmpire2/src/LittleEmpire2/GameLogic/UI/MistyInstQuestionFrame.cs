/*
 * Misty dungeon question frame: the constructor records itself in Instance and sets the modal and
 * blur flags, and every opening delegates setup to the wrapper once base activation is done.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.Base.Network.Http;
using rpc;
namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Modal, blurred question screen for the misty dungeon; its content comes from the wrapper's
    /// InitUI on activation.
    /// </summary>
    public class MistyInstQuestionFrame : GUIFrame
    {
        /// <summary>
        /// Each constructor call overwrites this, so it refers to the most recently built frame,
        /// not necessarily an open one.
        /// </summary>
        public static MistyInstQuestionFrame Instance = null;

        public MistyInstQuestionFrame(int id)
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
            // No question data is passed here; the wrapper must find its own content.
            CallWapperFunction("InitUI", null);
        }
    }
}
