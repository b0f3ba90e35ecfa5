/*
 * Non-modal, unblurred info frame for elite instances, with no show animation and attached to id
 * 164. It rebuilds constraint info on activation, and again through Reset.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Network;


namespace LittleEmpire2.GameLogic.UI
{
	internal class EliteInstanceInfoFrame : GUIFrame
	{
		public static EliteInstanceInfoFrame Instance = null;
		
		
		public EliteInstanceInfoFrame(int id) : base(id)
		{
			// AttachID is set to 164; what the base class does with it is not shown here.
			AttachID = 164;
			
			Instance = this;
			isModal = false;
			needBlurScene = false;
			haveShowAnimation = false;
		}

		
		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			mgr.RegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
		}
		
		internal override void UnRegisterHandlers (GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			mgr.UnRegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
		}
		
		private void HandleXMessage(GUIMsg msg)
		{
			XGUIMsg xmsg = msg as XGUIMsg;
			if (xmsg == null)
				return;
		}
		
		public override void Active ()
		{
			base.Active();
			CallWapperFunction("InitConstains");
		}
		
		/// <summary>
		/// Calls "InitConstains" again only while frame 214 is active. Called while the frame is
		/// closed, it does nothing.
		/// </summary>
		public void Reset()
		{
			if (App.Game.GUIFrameMgr.IsActive(214))
			{
				CallWapperFunction("InitConstains");
			}
		}
	}
}
