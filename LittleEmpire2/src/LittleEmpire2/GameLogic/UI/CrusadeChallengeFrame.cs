/*
 * Modal, blurred frame for challenging one crusade level. On activation it refreshes the script
 * UI, then sets the title from the zero-based CrusadeLevelIndex it holds.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;


namespace LittleEmpire2.GameLogic.UI
{
	internal class CrusadeChallengeFrame : GUIFrame
	{
		public static CrusadeChallengeFrame Instance = null;
		
		public int CrusadeLevelIndex;

		public CrusadeChallengeFrame(int id) : base(id)
		{
			Instance = this;
			isModal = true;
			needBlurScene = true;
		}
		
		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			// Listens for the generic "XMessage". The handler ignores any message that is not an
			// XGUIMsg.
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
			
			CallWapperFunction("RefreshUI");
			
			// The index is zero-based, while the value shown is one-based. For example,
			// CrusadeLevelIndex 2 passes 3 to UpdateTitle.
			CallWapperFunction("UpdateTitle", CrusadeLevelIndex+1);
		}
		
	}
}
