/*
 * Equipment decompose frame. Before activating, it rebuilds the bag list in the item data system
 * (id 201), so that the script's "ReInitUI" sees current items. The close message deactivates
 * frame 218.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;

namespace LittleEmpire2.GameLogic.UI
{
	internal class EquipDecomposeFrame : GUIFrame
	{	
		
		public static EquipDecomposeFrame Instance = null;
		
		public EquipDecomposeFrame(int id) : base(id)
		{
			Instance = this;
		}
		
		
		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			mgr.RegisterHandler(SysUtil.StringToHash("CloseEquipDecompose"), HandleCloseEquipDecompose);
			mgr.RegisterHandler(SysUtil.StringToHash("EquipDecompose"), HandleEquipDecompose);
			
		}
		
		internal override void UnRegisterHandlers (GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			mgr.UnRegisterHandler(SysUtil.StringToHash("CloseEquipDecompose"), HandleCloseEquipDecompose);
			mgr.UnRegisterHandler(SysUtil.StringToHash("EquipDecompose"), HandleEquipDecompose);
		}
		
		public override void Active()
		{
			// The rebuild runs before base.Active() and ReInitUI, so the UI is built from the
			// updated bag rather than stale contents.
			DataSysItem itemSys = App.Game.DataSysMgr.GetDataSys(201) as DataSysItem;
			itemSys.ReBuildBagList();	
			base.Active();
			CallWapperFunction("ReInitUI");		
		}
		
		private void HandleCloseEquipDecompose(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive(218);
			
		}
		
		
		
		
		private void HandleEquipDecompose(GUIMsg msg)
		{
			
			
		}
		

	}
}
