/*
 * Non-modal, unblurred tooltip frame for an enemy warrior, with no show animation. It reads the
 * static showIDs on each activation.
 */
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;


namespace LittleEmpire2.GameLogic.UI
{
	internal class EnemyWarriorTipsFrame : GUIFrame
	{
		
		public static EnemyWarriorTipsFrame Instance = null;
		/// <summary>
		/// Static, so level and showIDs are shared and keep their last values between openings.
		/// showIDs starts as SelectCharacterIDs(0, 0).
		/// </summary>
		public static int level;
		
		public static SelectCharacterIDs showIDs = new SelectCharacterIDs(0, 0);

		
		public EnemyWarriorTipsFrame(int id) : base(id)
		{			
			Instance = this;
			
			needBlurScene = false;
			
			haveShowAnimation = false;
			
			isModal = false;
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
		
		public override void Active()
		{
			base.Active();
			
			ShowInfo();
		}
		
		/// <summary>
		/// Looks up the warrior config by showIDs.GID. The branch runs only when both the config
		/// and Root are non-null.
		/// </summary>
		public void ShowInfo()
		{
			config.PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(showIDs.GID);
			if(warriorConf != null && null != Root)
			{
				
			}
		}

		
		private void HandleXMessage(GUIMsg msg)
		{
			XGUIMsg xmsg = msg as XGUIMsg;
			if (xmsg == null)
				return;
		}		
	}	
}
