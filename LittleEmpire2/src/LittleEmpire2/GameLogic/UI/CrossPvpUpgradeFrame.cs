/*
 * Modal, blurred frame that runs the script's "InitCrossPvpUpgrade" whenever it is activated.
 */
using LittleEmpire2.GameLogic.DataSystem;


namespace LittleEmpire2.GameLogic.UI
{
	public class CrossPvpUpgradeFrame : GUIFrame
	{
		public static CrossPvpUpgradeFrame Instance = null;

		public CrossPvpUpgradeFrame(int id) : base(id)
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
			
			CallWapperFunction("InitCrossPvpUpgrade");
		}
	}
}
