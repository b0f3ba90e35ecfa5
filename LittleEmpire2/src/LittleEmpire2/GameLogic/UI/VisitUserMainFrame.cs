/*
 * Non-modal, unblurred frame tied to the visited user's data: activation passes
 * SetVisitMainUIValue to CallWapperFunction, and three hashed GUI messages drive it. ToHomeMsg
 * closes this frame and switches the game state to home; ButtonOtherHeroMsg loads the visited army
 * into HeroToBattleFrame and opens it; ButtonFriendsOthersMsg opens the friends frame.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;
using UnityEngine.SocialPlatforms.Impl;

namespace LittleEmpire2.GameLogic.UI
{
	class VisitUserMainFrame : GUIFrame
	{
		public static VisitUserMainFrame Instance = null;

		public VisitUserMainFrame(int id) : base(id)
		{
		    Instance = this;
		    isModal = false;
            needBlurScene = false;
		    haveShowAnimation = false;
		}

		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			mgr.RegisterHandler(SysUtil.StringToHash("ToHomeMsg"), new GUIMsgMgr.GUIMsgHandler(HandleToHomeMsg));
			mgr.RegisterHandler(SysUtil.StringToHash("ButtonOtherHeroMsg"), new GUIMsgMgr.GUIMsgHandler(HandleButtonOtherHeroMsg));
			mgr.RegisterHandler(SysUtil.StringToHash("ButtonFriendsOthersMsg"),
				new GUIMsgMgr.GUIMsgHandler(HandleButtonFriendsOthersMsg));
			
		}

		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			mgr.UnRegisterHandler(SysUtil.StringToHash("ToHomeMsg"), new GUIMsgMgr.GUIMsgHandler(HandleToHomeMsg));
			mgr.UnRegisterHandler(SysUtil.StringToHash("ButtonOtherHeroMsg"), new GUIMsgMgr.GUIMsgHandler(HandleButtonOtherHeroMsg));
			mgr.UnRegisterHandler(SysUtil.StringToHash("ButtonFriendsOthersMsg"),
				new GUIMsgMgr.GUIMsgHandler(HandleButtonFriendsOthersMsg));
		}

		private void HandleButtonFriendsOthersMsg(GUIMsg msg)
		{
			// Opens the friends frame without deactivating this one.
			App.Game.GUIFrameMgr.Active(GUIFrameID.FriendsFrame);
		}

		private void HandleToHomeMsg(GUIMsg msg)
		{
			// The frame is closed before the state switch, and a fresh HomeStateParam with default
			// values is passed.
			App.Game.GUIFrameMgr.DeActive(GUIFrameID.VisitUserMainFrame);
			
			HomeStateParam param = new HomeStateParam();
			App.Game.GameStateMgr.SwitchTo(GameStateID.ST_HOME, param);
		}

		private void HandleButtonOtherHeroMsg(GUIMsg msg)
		{
			// The visited user's army data, army version and sex come from the friends data
			// system; HeroToBattleFrame.Instance must already exist, and ViewOthersHeros is set
			// before that frame is activated.
			DataSysFriends f = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_FRIENDS) as DataSysFriends;
			HeroToBattleFrame.Instance.InitOtherDatasWithArmyData(f.VisitArmyData, f.VisitArmyVersion, f.VisitUser.sex);
			HeroToBattleFrame.Instance.ViewOthersHeros = true;
			App.Game.GUIFrameMgr.Active(GUIFrameID.HeroToBattleFrame);

		}
		
		public override void Active()
		{
			base.Active();
			CallWapperFunction("SetVisitMainUIValue");
		}
	}
}
