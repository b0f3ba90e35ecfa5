/*
 * Main crusade screen: non-modal, no blur, no show animation. The static dictionaries and lists
 * keep crusade state shared across the game.
 */
using System.Collections.Generic;
using config;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using view;

namespace LittleEmpire2.GameLogic.UI
{
	internal class CrusadeFrame : GUIFrame
	{
		public static CrusadeFrame Instance = null;
		
		public CrusadeFrame(int id) : base(id)
		{

			Instance = this;
			needBlurScene = false;
			haveShowAnimation = false;
			isModal = false;
		}

		/// <summary>
		/// The dictionaries are keyed by int, with int HP and energy values. As static fields they
		/// are shared by every user of the type.
		/// </summary>
		public static Dictionary<int, int> InvolvedHeroHpDic = new Dictionary<int, int>();
		public static Dictionary<int, int> InvolvedHeroEnergyDic = new Dictionary<int, int>();
		public static List<PBViewReward> lastWinRewards = new List<PBViewReward>();
		public static List<int> lastWinBuffs = new List<int>();
		public static bool lastBattleWin = false;


		/// <summary>
		/// After refreshing, closes frame 294 unconditionally, then closes 181 and 182 only if they
		/// are currently active.
		/// </summary>
		public override void Active ()
		{
			base.Active();
			CallWapperFunction("RefreshUI");
			
			App.Game.GUIFrameMgr.DeActive(294);
			if (App.Game.GUIFrameMgr.IsActive(181))
				App.Game.GUIFrameMgr.DeActive(181);
			if (App.Game.GUIFrameMgr.IsActive(182))
				App.Game.GUIFrameMgr.DeActive(182);
		}
		
		/// <summary>
		/// Clears both hero dictionaries first, so no entries from an earlier run remain. Then it
		/// reads the crusade view from the user data system (id 14).
		/// </summary>
		public static void RebuildCrusadeInvolvedHeroData()
		{
			InvolvedHeroHpDic.Clear();
			InvolvedHeroEnergyDic.Clear();
			
			DataSysUser userSys = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
			PBViewCrusade cs = userSys.ViewUser.crusade;
		}
	}
}
