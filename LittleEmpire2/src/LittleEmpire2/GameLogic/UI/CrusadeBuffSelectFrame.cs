/*
 * Modal, blurred buff-selection frame that initialises its script UI through "InitUI" on
 * activation.
 */
using System;


namespace LittleEmpire2.GameLogic.UI
{
	public class CrusadeBuffSelectFrame : GUIFrame
	{
		public static CrusadeBuffSelectFrame Instance = null;

		/// <summary>
		/// Only stored here; this class never invokes OnClose.
		/// </summary>
		public Action OnClose;

		public CrusadeBuffSelectFrame(int id) : base(id)
		{
			Instance = this;
			isModal = true;
			needBlurScene = true;
		}
		
		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			
			
		}
		
		internal override void UnRegisterHandlers (GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			
			
		}
		
		public override void Active ()
		{
			base.Active();
			
			CallWapperFunction("InitUI");
		}
	}
}
