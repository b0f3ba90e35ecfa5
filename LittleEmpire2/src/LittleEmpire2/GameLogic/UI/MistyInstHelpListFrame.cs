/*
 * Misty dungeon help list frame: the constructor records itself in Instance and sets the modal and
 * blur flags, and opening it forwards to the wrapper after base activation.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.Base.Network.Http;
using rpc;
using view;
namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Modal, blurred help list for the misty dungeon; the wrapper requests its data on every
    /// activation.
    /// </summary>
    public class MistyInstHelpListFrame : GUIFrame
    {
        /// <summary>
        /// Each constructor call overwrites this, so it refers to the most recently built frame,
        /// not necessarily an open one.
        /// </summary>
        public static MistyInstHelpListFrame Instance = null;

        public MistyInstHelpListFrame(int id)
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
            // Nothing in this class waits for or reads the reply; the wrapper alone handles the
            // request.
            CallWapperFunction("RequestHelpData", null);
        }
    }
}
