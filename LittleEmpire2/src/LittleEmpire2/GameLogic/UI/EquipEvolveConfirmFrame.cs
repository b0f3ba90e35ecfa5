/*
 * Modal confirmation shown for equipment evolution. It plays the level-up sound and then
 * initialises the script UI on each activation.
 */
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;


namespace LittleEmpire2.GameLogic.UI
{
	internal class EquipEvolveConfirmFrame : GUIFrame
	{
		
		public static EquipEvolveConfirmFrame Instance = null;
		
		/// <summary>
		/// These static gid and level values are not read in this class.
		/// </summary>
		public static int UpgradeEquipGid = 0;
		public static int UpgradeEquipLevel = 0;
		
		public EquipEvolveConfirmFrame(int id) : base(id)
		{
			
			Instance = this;
			
			isModal = true;
			
		} 
		
		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			mgr.RegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
			
		}
		
		internal override void UnRegisterHandlers (GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			mgr.UnRegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
			
		}
		
		private void HandleXMessage(GUIMsg msg)
		{
			XGUIMsg xmsg = msg as XGUIMsg;
			if (xmsg == null)
				return;
			
		}
		
		public override void Active ()
		{
			base.Active();
			
			App.SoundMgr.Play(AudioResources.levelup);
			
			CallWapperFunction("InitUI");
		}
		
		
		
		
		
	}
}
