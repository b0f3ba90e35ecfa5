/*
 * Modal, blurred entry frame that has the script run "InitCrossPvpEntry" each time it opens.
 */
using LittleEmpire2.GameLogic.DataSystem;


namespace LittleEmpire2.GameLogic.UI
{	
	public class CrossPvpEntryFrame : GUIFrame
	{
		public static CrossPvpEntryFrame Instance = null;
		
		/// <summary>
		/// These three are static, so their values are shared through the type and outlast any
		/// single opening of the frame. Nothing in this class writes or resets them.
		/// </summary>
		public static int ShowCrossPvpUpgrade;
		public static bool EnterTop16;
		public static bool OutOfTop16;

		public CrossPvpEntryFrame(int id) : base(id)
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
			
			CallWapperFunction("InitCrossPvpEntry");	
		}
	}
}
