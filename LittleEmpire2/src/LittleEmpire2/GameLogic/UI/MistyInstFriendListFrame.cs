/*
 * Misty dungeon friend list frame: the constructor records itself in Instance and sets the modal
 * and blur flags, and each opening first runs base activation and then hands drawing to the
 * wrapper.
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
    /// Modal, blurred friend list for the misty dungeon; all content is set up by the wrapper's
    /// InitUI.
    /// </summary>
    public class MistyInstFriendListFrame : GUIFrame
    {
        /// <summary>
        /// Each constructor call overwrites this, so it refers to the most recently built frame,
        /// not necessarily an open one.
        /// </summary>
        public static MistyInstFriendListFrame Instance = null;

        public MistyInstFriendListFrame(int id)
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
            // This runs on every activation, so the list is rebuilt each time the frame opens.
            CallWapperFunction("InitUI", null);
        }
    }
}
