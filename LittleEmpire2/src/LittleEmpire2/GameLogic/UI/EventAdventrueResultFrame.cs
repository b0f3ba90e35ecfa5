/*
 * Shows the result of an event adventure fight. Callers set FightResult and, optionally,
 * TitleString before activation, and Active draws the result (or an empty view when there is none)
 * and then the title. Confirming, or pressing the Android back button, closes the frame and quits
 * the battle if the active game state is a 3D battle.
 */
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.GameState;
using UnityEngine;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
	public class EventAdventrueResultFrame : GUIFrame
	{
		public static EventAdventrueResultFrame Instance = null;

		public rpc.PBRaidInstanceFightMessage.PBResponse FightResult;
		public string TitleString;
		public int Damage;
		public EventAdventrueResultFrame(int id) : base(id)
		{
			Instance = this;
			this.isModal = true;
			this.needBlurScene = false;
		}

		internal override void RegisterHandlers (GUIMsgMgr mgr)
		{
			base.RegisterHandlers (mgr);
			mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("EventInstFinishConfirm"),HandleEventInstFinishConfirm);
		}

		internal override void UnRegisterHandlers (GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers (mgr);
			mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("EventInstFinishConfirm"),HandleEventInstFinishConfirm);
		}

		public override void Active ()
		{
			base.Active ();
			if (null != FightResult)
			{
				CallWapperFunction ("InitUI", FightResult);
			}
			else
			{
				CallWapperFunction ("InitUIEmpty", null);
			}
			// TitleString is cleared in DeActive, so the title must be set again before each
			// opening. FightResult is not cleared and carries over to the next opening.
			if (null != TitleString)
			{
				CallWapperFunction ("SetTitle", TitleString);
			}
		}

		public override void DeActive ()
		{
			base.DeActive ();
			TitleString = null;
		}

		void HandleEventInstFinishConfirm(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive(this.ID, false);


			if (App.Game.GameStateMgr.ActiveState is Battle3DState)
			{
				(App.Game.GameStateMgr.ActiveState as Battle3DState).BattleQuit();
			}
		}
		public override bool OnAndroidBackButton ()
		{
			// Back is handled like the confirm message; returning true reports the press as
			// handled.
			HandleEventInstFinishConfirm(null);
			return true;
		}
	}
}
