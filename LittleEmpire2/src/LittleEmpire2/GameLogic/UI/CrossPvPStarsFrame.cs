/*
 * Modal, blurred frame whose script content is refreshed on every activation. It closes when the
 * "OnCloseCrossPvpStars" GUI message arrives, which deactivates frame 197.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;


namespace LittleEmpire2.GameLogic.UI
{
	public class CrossPvPStarsFrame : GUIFrame
	{
		public static CrossPvPStarsFrame Instance = null;

		public CrossPvPStarsFrame(int id) : base(id)
		{
			Instance = this;
			isModal = true;
			needBlurScene = true;
		}
		
		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			
			// The hash of the message name is the key, so the string passed to UnRegisterHandler
			// must match this one exactly, or the handler stays attached after the frame closes.
			mgr.RegisterHandler(SysUtil.StringToHash("OnCloseCrossPvpStars"), HandleOnCloseCrossPvpStars);
			
		}
		
		internal override void UnRegisterHandlers (GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			
			mgr.UnRegisterHandler(SysUtil.StringToHash("OnCloseCrossPvpStars"), HandleOnCloseCrossPvpStars);
		}
		
		public override void Active ()
		{
			base.Active();
			
			CallWapperFunction("Refresh");
		}

		private void HandleOnCloseCrossPvpStars(GUIMsg msg)
		{
			// Closes by the fixed frame id 197 rather than by this frame's own ID.
			App.Game.GUIFrameMgr.DeActive(197);
		}
	}
}
