/*
 * Modal, unblurred frame that suggests friends for the crusade.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Network;


namespace LittleEmpire2.GameLogic.UI
{
	public class CrusadeSuggestFriendFrame : GUIFrame
	{
		public static CrusadeSuggestFriendFrame Instance = null;

		public CrusadeSuggestFriendFrame(int id) : base(id)
		{
			Instance = this;
			isModal = true;
			needBlurScene = false;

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
			// Unlike most frames here, the script's InitUI runs before base.Active(), not after
			// it.
			CallWapperFunction("InitUI");
			
			base.Active();
		}
	}
}
