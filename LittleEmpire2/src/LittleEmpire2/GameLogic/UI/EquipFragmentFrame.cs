/*
 * Modal equipment-fragment frame. ShowEquipFragmentFrame opens it as frame 221, and Active
 * refreshes the script view. The close message deactivates 221 and plays a bubble sound.
 * EquipFragmentSynthesisSuccess forwards the id of a synthesis result to the script.
 */
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;


namespace LittleEmpire2.GameLogic.UI
{
	internal class EquipFragmentFrame : GUIFrame
	{
		
		public static EquipFragmentFrame Instance = null;
		
		public EquipFragmentFrame(int id) : base(id)
		{
			
			Instance = this;
			
			isModal = true;

		} 
		
		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			mgr.RegisterHandler(SysUtil.StringToHash("CloseEquipFragmentMsg"), HandleCloseEquipFragment);
		}
		
		internal override void UnRegisterHandlers (GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			mgr.UnRegisterHandler(SysUtil.StringToHash("CloseEquipFragmentMsg"), HandleCloseEquipFragment);
		}
		
		public void EquipFragmentSynthesisSuccess(long id)
		{
			CallWapperFunction("EquipFragmentSynthesisSuccess", id);
		}
		
		
		
		/// <summary>
		/// Activates frame 221, which leads through Active to Refresh.
		/// </summary>
		public void ShowEquipFragmentFrame()
		{
			App.Game.GUIFrameMgr.Active(221);
		}
		
		private void HandleCloseEquipFragment(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive(221);
			
			App.SoundMgr.Play(AudioResources.bubble);
		}
		
		public override void Active()
		{
			base.Active();
			
			Refresh();
		}
		
		/// <summary>
		/// Can also be called while the frame is open, to redraw the view without reopening it.
		/// </summary>
		public void Refresh()
		{
			CallWapperFunction("ShowEquipFragmentFrame");
		}
	}
}
