/*
 * Modal info frame for a decoration building, created without a static Instance. On activation it
 * passes SelBuilding to the script's SetData. The close button message deactivates it through its
 * id and plays a bubble sound.
 */
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;


namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
	public class DecoBuildingInfoFrame : GUIFrame
	{
		public int BuildingGID;
		/// <summary>
		/// Must be set before activation. BuildingGID is not used in this class.
		/// </summary>
		public LogicObj SelBuilding;
		#region

		public DecoBuildingInfoFrame(int id) : base(id)
		{
			isModal = true;
		}
		
		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			
			mgr.RegisterHandler(SysUtil.StringToHash("OnDecoBuildingInfoCloseBtn"), OnCloseBtn);
			
		}
		
		internal override void UnRegisterHandlers (GUIMsgMgr mgr)
		{
			// Removes its own handler before calling base, which is the reverse of the order used
			// in RegisterHandlers.
			mgr.UnRegisterHandler(SysUtil.StringToHash("OnDecoBuildingInfoCloseBtn"), OnCloseBtn);
			
			base.UnRegisterHandlers(mgr);
		}
		
		#endregion
		
		private void OnCloseBtn(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive(id);
			
			App.SoundMgr.Play(AudioResources.bubble);
		}
		
		
		public override void Active ()
		{	
			base.Active();
			
			CallWapperFunction("SetData", SelBuilding);
		}
	}
}
