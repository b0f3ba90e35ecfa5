/*
 * Holds alliance screen state: the name, the announcement, the rank and random alliance lists, war
 * reports, and the alliance-battle member list with its countdown.
 * HandlePBAllianceWarMemberListMessage stores the server response, resets the countdown and raises
 * OnWarMemberListRefresh. The countdown and its sync time are static, so all instances share one
 * value.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace LittleEmpire2.GameLogic.DataSystem
{
	/// <summary>
	/// Composite format strings for alliance event lines; each placeholder index refers to the
	/// argument in that position.
	/// </summary>
	public class AllianceEventTemplate
	{
		public const string alliance_allow = "new member {0} has joined our alliance.";
		public const string alliance_dismiss = "{0} quit our alliance";
		public const string alliance_kick = "{0} was kicked out by our chief";
		public const string alliance_promotion = "{0} is promoted";
		public const string alliance_demotion = "{0} demotion";
		public const string alliance_change_chief = "{0} let {1} become our cheif";
		public const string alliance_contribution = "{0} contribute {1} {2}, contribution + {3}";
		public const string alliance_tech = "alliance tech {0} level up to {1}";
		public const string alliance_deny = "{0} deny";
	}

	public class DataSysAlliance : DataSys
	{
		public string AllianceName;
		public string Announcement;
		public int IconRelatedGid;

		private static long _allianceBattleLeftTimeSeconds = 0;
		public static float AllianceBattlePreviousSyncTime = 0;

		public List<view.PBViewAllianceSimple> TempRankList = new List<view.PBViewAllianceSimple>();
		public List<view.PBViewAllianceSimple> TempRandomList = new List<view.PBViewAllianceSimple>();

		public List<rpc.PBAllianceWarReportList.PBWarSimpleView> WarReportList = new List<rpc.PBAllianceWarReportList.PBWarSimpleView>();

		/// <summary>
		/// The countdown is reduced lazily on read. Once more than 0.9 s of real time has passed
		/// since the last sync, it subtracts the whole elapsed seconds and moves the sync point.
		/// For example, 2.5 s elapsed subtracts 2, and 0.95 s subtracts 1.
		/// </summary>
		public static long AllianceBattleLeftTimeSeconds
		{
			get {
				float syncTimeSpace = UnityEngine.Time.realtimeSinceStartup - AllianceBattlePreviousSyncTime;
				
				if (syncTimeSpace > 0.9f)
				{
					long TimeSpace = (long)syncTimeSpace; // 一帧至少减一秒
					AllianceBattlePreviousSyncTime = UnityEngine.Time.realtimeSinceStartup;
					_allianceBattleLeftTimeSeconds -= TimeSpace < 1 ? 1 : TimeSpace;
				}
				return _allianceBattleLeftTimeSeconds;
			}
			set { _allianceBattleLeftTimeSeconds = value; }
		}

		// begin Alliance battle
		public event Action OnWarMemberListRefresh;

		private rpc.PBAllianceWarMemberList.PBResponse warMemberList;
		public rpc.PBAllianceWarMemberList.PBResponse WarMemberList
		{
			get { return this.warMemberList; }
			private set { this.warMemberList = value; }
		}

		/// <summary>
		/// Handle PB AllianceWarMemberList Respond
		/// </summary>
		/// <param name="res"></param>
		public void HandlePBAllianceWarMemberListMessage(rpc.PBAllianceWarMemberList.PBResponse res)
		{
			// The sync time is reset together with the countdown, so the next read measures from
			// this response.
			warMemberList = res;
			AllianceBattleLeftTimeSeconds = res.countDownTime;
			AllianceBattlePreviousSyncTime = UnityEngine.Time.realtimeSinceStartup;

			if (OnWarMemberListRefresh != null)
			{
				OnWarMemberListRefresh();
			}
		}

		/// <summary>
		/// check if Player in Alliance battle. 
		/// </summary>
		/// <returns><c>true</c>, if player in Alliance battle, <c>false</c> otherwise.</returns>
		public bool InAllianceBattle()
		{
			DataSysUser userdata = App.Game.DataSysMgr.DataSysUser;

			int battleStatus = userdata.ViewUser.alliance.allianceSimple.warStatus;
			// A warStatus above 1 counts as being in battle.
			return userdata.HaveAlliance() && battleStatus > 1;
		}

		/// <summary>
		/// current opponent(for now, used for contribute)
		/// </summary>
		public static view.PBViewUserSimple CurrentOpponentUser = new view.PBViewUserSimple();

		public DataSysAlliance (int id) : base(id)
		{
			 
		}
	}
}
