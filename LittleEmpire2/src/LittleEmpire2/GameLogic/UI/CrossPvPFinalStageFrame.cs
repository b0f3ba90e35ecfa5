/*
 * Modal, blurred frame for the final stage. Each activation asks the script side to request stage
 * info. AddBetIndicator forwards a user id to the script so it can mark that entry as bet on.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;


namespace LittleEmpire2.GameLogic.UI
{
	public class CrossPvPFinalStageFrame : GUIFrame
	{
		public static CrossPvPFinalStageFrame Instance = null;
		
		public CrossPvPFinalStageFrame(int id) : base(id)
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
			
			CallWapperFunction("RequestStageInfo");
		}
		
		
		/// <summary>
		/// Passes the uid through unchanged to the script function of the same name.
		/// </summary>
		public void AddBetIndicator(long uid)
		{
			CallWapperFunction("AddBetIndicator", uid);
		}
	}
}
