/*
 * A modal equipment frame whose only own logic is closing: it listens for the hashed
 * EquipDecompose2CloseBtn message and deactivates itself.
 */
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using view;


namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
	public class EquipDecompose2Frame : GUIFrame
	{
		public EquipDecompose2Frame(int id) : base(id)
		{
			isModal = true;
		}
		
		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			
			mgr.RegisterHandler(SysUtil.StringToHash("EquipDecompose2CloseBtn"), OnCloseBtn);
			
		}
		
		internal override void UnRegisterHandlers (GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			
			// Uses the same hashed name and handler as the registration above, so the pair removed
			// matches the pair added.
			mgr.UnRegisterHandler(SysUtil.StringToHash("EquipDecompose2CloseBtn"), OnCloseBtn);
		}
		
		private void OnCloseBtn(GUIMsg msg)
		{
			// Closes under its own id, so it works under any registered id.
			App.Game.GUIFrameMgr.DeActive(id);
		}
	}
}
