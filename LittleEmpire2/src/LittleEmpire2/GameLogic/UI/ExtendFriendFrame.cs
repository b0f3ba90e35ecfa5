/*
 * Routes the two buttons of a friend-list extension prompt to handlers. Each button message is
 * looked up by its hashed name. Both handlers close the frame, and the confirm path sends the
 * extension request first.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base.Util;


namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Confirmation dialog for extending the friend list. It is not modal.
    /// </summary>
    internal class ExtendFriendFrame : GUIFrame
	{
        public static ExtendFriendFrame Instance = null;
        public string Text = string.Empty;

        /// <summary>
        /// The constructor stores itself in the static Instance, so the newest frame constructed
        /// replaces any earlier one.
        /// </summary>
        public ExtendFriendFrame(int id)
            : base(id)
		{
            Instance = this;
		}
        
        internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			
			mgr.RegisterHandler(SysUtil.StringToHash("ExtendFriendOkMsg"), HandleExtendFriendOkMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ExtendFriendCancelMsg"), HandleExtendFriendCancelMsg);
		}
        
        /// <summary>
        /// Unregisters the same two hashes and delegates registered above. A message name changed
        /// in one method must be changed in the other, or the old handler stays registered.
        /// </summary>
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ExtendFriendOkMsg"), HandleExtendFriendOkMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ExtendFriendCancelMsg"), HandleExtendFriendCancelMsg);
		}

        private void HandleExtendFriendOkMsg(GUIMsg msg)
        {           
            // The request is sent and the dialog closes at once, without waiting for the result.
            HttpSocialSender.SendExtendFriendRequset();           
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.ExtendFriendFrame);
        }

        /// <summary>
        /// Cancel closes by the fixed frame ID rather than by this instance's ID, and sends no
        /// request.
        /// </summary>
        private void HandleExtendFriendCancelMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.ExtendFriendFrame);
        }
	}
}
