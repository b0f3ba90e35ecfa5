/*
 * Modal, blurred rank frame that runs the script's "InitRankItems" on each activation.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using rpc;


namespace LittleEmpire2.GameLogic.UI
{
	public class CrossPvpRankFrame : GUIFrame
	{
		public static CrossPvpRankFrame Instance = null;
		
		/// <summary>
		/// This class never sets or reads Response; InitRankItems is called with no arguments.
		/// </summary>
		public PBForwardBattleRankMessage.PBResponse Response;

		public CrossPvpRankFrame(int id) : base(id)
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
			
			CallWapperFunction("InitRankItems");
		}
	}
}
