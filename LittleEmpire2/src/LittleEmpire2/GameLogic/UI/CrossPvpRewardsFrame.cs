/*
 * Modal, blurred rewards frame that opens on the tab held in OpenTab.
 */
namespace LittleEmpire2.GameLogic.UI
{
	public class CrossPvpRewardsFrame : GUIFrame
	{
		public static CrossPvpRewardsFrame Instance = null;
		
		public int OpenTab;

		public CrossPvpRewardsFrame(int id) : base(id)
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
			
			CallWapperFunction("OpenTab", OpenTab);
		}
		
		/// <summary>
		/// OpenTab is set back to 0 after closing. A caller that wants another tab must set it
		/// before every activation.
		/// </summary>
		public override void DeActive ()
		{
			base.DeActive();
			
			OpenTab = 0;
		}
	}
}
