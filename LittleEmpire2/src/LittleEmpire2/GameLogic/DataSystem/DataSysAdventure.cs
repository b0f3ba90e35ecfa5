/*
 * Holds the player's adventure progress as sent by the server: the furthest normal and elite
 * levels, per-level play, reset and star-rank counts, the sweep cooldown and star-chest state.
 * UpdateData is the entry point for server views. It overwrites the scalar progress, rebuilds the
 * count and rank tables, then raises Change. The lock, chest and rank queries combine those tables
 * with instance configuration from App.Game.ConfigureMgr and the user view from the DataSysUser
 * system. Rank updates are also compared with the previous snapshot to flag one newly ranked level
 * and any instance it opens, and the Reset methods clear those flags.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;

using UnityEngine;

using LittleEmpire2.GameLogic.Conf;

namespace LittleEmpire2.GameLogic.DataSystem
{
	public class DataSysAdventure : DataSys
	{
		public event Action<DataSysAdventure> Change;

		/// <summary>
		/// Set only when exactly one level's rank changed in a rank update after the first. Cleared
		/// by ResetNewlyOpenLevel, or when two or more ranks change in the same update.
		/// </summary>
		public int? NewlyRankedLevelID { get; private set; }
		public int NewlyRankedLevelOldRank { get; private set; }
		public int NewlyRankedLevelNewRank { get; private set; }

		/// <summary>
		/// Set when the newly ranked level went from rank 0 to a positive rank, is the MaxLevelID
		/// of an instance that is not the last, and the next instance's MinUserLevel is within the
		/// user's level.
		/// </summary>
		public int? NewlyOpenInstanceID { get; private set; }

		/// <summary>
		/// Zero means no server value yet, so the getter falls back to the first level of instance
		/// index 0 and caches it.
		/// </summary>
		public long LastLevelID {
			get {
				if (lastLevelID == 0)
					lastLevelID = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceConfigByIndex(0).MinLevelID;

				return lastLevelID;
			}
			private set {
				lastLevelID = value;
			}
		}

		/// <summary>
		/// Zero likewise falls back to the lowest elite level ID from configuration.
		/// </summary>
		public int LastEliteLevelID {
			get {
				if (lastEliteLevelID == 0)
					lastEliteLevelID = App.Game.ConfigureMgr.InstanceConfMgr.GetMinEliteId();
				return lastEliteLevelID;
			}
			private set {
				lastEliteLevelID = value;
			}
		}

		public bool LastLevelFinished { get; private set; }

		public bool LastEliteInstanceFinished { get; private set; }

		public void ResetNewlyOpenLevel ()
		{
			NewlyRankedLevelID = null;
			NewlyRankedLevelOldRank = NewlyRankedLevelNewRank = 0;
		}

		public void ResetNewlyOpenInstance ()
		{
			NewlyOpenInstanceID = null;
		}

		/// <summary>
		/// The setter stamps the local time, so SweepCoolDownTimeOffset counts the cooldown down
		/// from the moment it arrived.
		/// </summary>
		public int SweepCoolDown {
			get { return this.sweepCoolDown; }
			private set {
				this.sweepCoolDown = value;
				this.sweepCoolDownUpdateTime = DateTime.Now;
			}
		}

		public DateTime? SweepCoolDownUpdateTime {
			get { return this.sweepCoolDownUpdateTime; }
		}

		/// <summary>
		/// Remaining cooldown is stamp plus sweepCoolDown seconds minus now, clamped at zero. For
		/// example, 60 s stored at 12:00:00 gives 15 s at 12:00:45 and zero from 12:01:00. It is
		/// zero when no cooldown has been set.
		/// </summary>
		public TimeSpan SweepCoolDownTimeOffset {
			get {
				var timeLeft = TimeSpan.Zero;
				if (sweepCoolDownUpdateTime != null)
				{
					var now = DateTime.Now;
					var nextJumpTime = sweepCoolDownUpdateTime.Value.AddSeconds (sweepCoolDown);
					if (now < nextJumpTime)
						timeLeft = nextJumpTime - now;
				}
				return timeLeft;
			}
		}

		/// <summary>
		/// Keyed by level ID and rebuilt from server data in UpdateLevelCount and UpdateLevelRank;
		/// a missing key reads as 0 through the Get methods.
		/// </summary>
		private Dictionary<int, int> levelCounts = new Dictionary<int, int> ();
		private Dictionary<int, int> levelResetCounts = new Dictionary<int, int> ();
		private Dictionary<int, int> levelRanks = new Dictionary<int, int> ();
		/// <summary>
		/// Null until the first rank update; that null state is what marks the first update as the
		/// baseline.
		/// </summary>
		private Dictionary<int, int> preLevelRanks;
		private long lastLevelID;
		private int lastEliteLevelID;
		private int sweepCoolDown;
		private DateTime? sweepCoolDownUpdateTime;

		public DataSysAdventure (int id)
			: base (id)
		{
		}

		public int GetLevelCount (int levelID)
		{
			int count;
			return levelCounts.TryGetValue (levelID, out count) ? count : 0;
		}

		/// <summary>
		/// Smaller of the global default sweep count and the plays left under MaxPlayCount. For
		/// example, default 10, MaxPlayCount 5 and 3 plays give 2.
		/// </summary>
		public int GetLevelSweepCountLeft (int levelID)
		{
			var levelConf = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceLevelConfig (levelID);
			var countLeft = Mathf.Min (App.Game.ConfigureMgr.Cfg.globalConf.sweepDefaultCount, levelConf.MaxPlayCount - GetLevelCount (levelID));
			return countLeft;
		}

		public int GetLevelResetCount (int levelID)
		{
			int count;
			return levelResetCounts.TryGetValue (levelID, out count) ? count : 0;
		}

		public int GetLevelRank (int levelID)
		{
			int rank;
			return levelRanks.TryGetValue (levelID, out rank) ? rank : 0;
		}

		/// <summary>
		/// Adventure levels are open up to and including LastLevelID. Any other level is locked
		/// when it has no config, lies beyond LastEliteLevelID, or its OpenLevelID prerequisite has
		/// no star rank yet.
		/// </summary>
		public bool IsLevelLocked (int levelID)
		{
			var res = false;
			if (GlobalTypeExtension.IsAdventureLevel ((GlobalType)levelID))
			{
				res = levelID > this.LastLevelID;
			}
			else
			{
				var levelConf = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceLevelConfig (levelID);
				res = levelConf == null || levelID > this.LastEliteLevelID || GetLevelRank (levelConf.OpenLevelID) == 0;
			}

			return res;
		}

		public bool IsEliteInstanceLocked ()
		{
			return IsLevelLocked(App.Game.ConfigureMgr.InstanceConfMgr.GetMinEliteId());
		}

		/// <summary>
		/// Every instance whose ID is at or above the ID of the first locked elite instance counts
		/// as locked.
		/// </summary>
		public bool IsEliteInstanceLocked(int instanceID)
		{

			return instanceID >= App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceConfigByIndex(this.GetFirstLockedEliteInstanceIndex()).ID;
		}

		/// <summary>
		/// Finds the first of the three chests not yet withdrawn, then compares the instance's
		/// total star rank with that chest's threshold. For example, chests 0 and 1 withdrawn,
		/// thresholds 5/10/15 and a total of 15 give true. If all three are withdrawn, or there are
		/// fewer thresholds than that index, the result is false.
		/// </summary>
		public bool HasAvailableChestReward (int instanceID)
		{
			var result = false;
			var idx = 0;
			for (; idx < 3; ++idx)
			{
				if (!this.IsStarChestWithdrawn (instanceID, idx))
					break;
			}

			var counts = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceStarChestOpenCounts (instanceID);
			if (idx < counts.Count)
			{
				var totalRank = GetTotalLevelRank (instanceID);
				result = totalRank >= counts[idx];
			}
			return result;
		}

		/// <summary>
		/// The user's starChest history is read as an instance ID followed by its withdrawn-chest
		/// bitmask; an instance not in the list has status 0.
		/// </summary>
		private int GetInstanceChestStatus (int instanceID)
		{
			var chestStatus = 0;
			var dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys (DataSysID.User);
			if (dataSysUser != null)
			{
				var instanceIdx = dataSysUser.ViewUser.starChest.history.IndexOf (instanceID);
				chestStatus = instanceIdx == -1 ? 0 : dataSysUser.ViewUser.starChest.history [instanceIdx + 1];
			}
			return chestStatus;
		}

		public bool IsStarChestWithdrawn (int instanceID, int chestLevel)
		{
			var chestStatus = this.GetInstanceChestStatus (instanceID);
			// Bit n marks chest n as withdrawn, so status 5 (binary 101) means chests 0 and 2.
			var bitMask = 1 << chestLevel;
			var isOpened = ((chestStatus & bitMask) != 0);
			return isOpened;
		}

		/// <summary>
		/// Returns the lowest chest index whose threshold is reached and which is not withdrawn, or
		/// -1 if none. It reads three thresholds, so the configured list needs at least three.
		/// </summary>
		public int GetMinWidrawableChestLevel(int instanceID)
		{
			var result = -1;
			var dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys (DataSysID.User);
			var chestStatus = dataSysUser.ViewUser.starChest != null ? this.GetInstanceChestStatus (instanceID) : 0;
			var totalRank = GetTotalLevelRank (instanceID);
			var counts = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceStarChestOpenCounts (instanceID);
			for (int i = 0; i < 3; ++i)
			{
				if (totalRank >= counts[i] && !this.IsStarChestWithdrawn(instanceID, (int)i))
				{
					result = (int)i;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the instance count when nothing is locked, and the scan starts at index 1, so
		/// index 0 is never reported locked. The reached level is one past LastLevelID once that
		/// level is finished. For example, LastLevelID 20 finished gives 21, so an instance
		/// starting at 21 stays open unless its MinUserLevel exceeds the user's level.
		/// </summary>
		public int GetFirstLockedInstanceIndex ()
		{
			var retIdx = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceCount ();
			var dataSysAdventure = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys (DataSysID.Adventure);
			var dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys (DataSysID.User);

			var lastLevelReachedID = (int)dataSysAdventure.LastLevelID + (dataSysAdventure.LastLevelFinished ? 1 : 0);
			for (int i = 1; i < App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceCount (); ++i)
			{
				var instanceConf = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceConfigByIndex (i);
				if ((instanceConf.MinLevelID > lastLevelReachedID ||
					instanceConf.MinUserLevel > dataSysUser.ViewUser.level))
				{
					retIdx = i;
					break;
				}
			}

			return retIdx;
		}

		/// <summary>
		/// Index of the instance that contains LastEliteLevelID.
		/// </summary>
		public int GetFirstLockedEliteInstanceIndex()
		{
			var res = 0;

			var minLevelID = this.LastEliteLevelID;

			var mgr = App.Game.ConfigureMgr.InstanceConfMgr;

			var lastLevelConfig = mgr.GetInstanceLevelConfig(minLevelID);

			res = mgr.GetInstanceIndex(lastLevelConfig.InstanceID);

			return res;
		}

		/// <summary>
		/// The instance just before the first locked elite one, clamped to index 0.
		/// </summary>
		public int GetLastOpenEliteInstanceID()
		{
			return App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceConfigByIndex(
				Mathf.Max(0, GetFirstLockedEliteInstanceIndex() - 1)).ID;
		}

		/// <summary>
		/// Optional fields are overwritten only when the server marks them specified, but a missing
		/// sweep cooldown resets to 0 and restamps the time. Level counts are always rebuilt, while
		/// ranks are rebuilt only when star data is flagged present. Change fires last, after all
		/// tables are updated.
		/// </summary>
		public void UpdateData (view.PBViewInstance data)
		{
			if (data.lastLevelIdSpecified)
				LastLevelID = data.lastLevelId;
			if (data.lastFinishedSpecified)
				LastLevelFinished = data.lastFinished;
			if (data.lastEliteLevelIdSpecified)
				LastEliteLevelID = data.lastEliteLevelId;
			if (data.lastEliteFinishedSpecified)
				LastEliteInstanceFinished = data.lastEliteFinished;
			SweepCoolDown = data.sweepCoolDownSpecified ? data.sweepCoolDown : 0;

			UpdateLevelCount (data.historyNew);

			if (data.hasStarDataSpecified && data.hasStarData)
				UpdateLevelRank (data.starData);

			if (Change != null)
				Change (this);
		}

		/// <summary>
		/// Sums the star ranks of the instance's normal levels, or of its elite levels when Elite
		/// is set; an unknown instance gives 0. Aggregate has no seed, so an empty level dictionary
		/// throws InvalidOperationException.
		/// </summary>
		public int GetTotalLevelRank (int instanceID, bool Elite=false)
		{
			var instanceConfig = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceConfig (instanceID);
			if (instanceConfig == null)
				return 0;
			IEnumerable <InstanceLevelConfig> LevelConDictValueCollection = instanceConfig.LevelConfigDict.Values;
			if (Elite)
				LevelConDictValueCollection = instanceConfig.EliteLevelConfigDict.Values;

			return LevelConDictValueCollection.Select (e => GetLevelRank(e.LevelID)).Aggregate ((x, y) => (x+y));
		}

		/// <summary>
		/// Counts elite levels that have any star rank above 0.
		/// </summary>
		public int GetPassedEliteLevelCount (int instanceID)
		{
			var count = 0;
			var instanceConfig = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceConfig (instanceID);
			if (instanceConfig != null)
			{
				count = instanceConfig.EliteLevelConfigDict.Values.Count (e => GetLevelRank(e.LevelID) > 0);
			}

			return count;
		}

		#region TEST
		void DumpIntList(List<int> list, string messagePrefix)
		{
			var message = new StringBuilder(messagePrefix);
			foreach (var i in list)
			{
				message.Append(i.ToString()).Append(" ");
			}
		}
		#endregion

		/// <summary>
		/// Server data arrives as pairs of level ID and rank. The current table is copied into
		/// preLevelRanks before it is rebuilt, so each level's old rank can be compared with its
		/// new one.
		/// </summary>
		void UpdateLevelRank (List<int> rawRankData)
		{
			// The first update only records a baseline, so ranks that already exist at load are
			// not reported as new.
			bool firstData;
			if (preLevelRanks == null)
			{
				preLevelRanks = new Dictionary<int, int> ();
				firstData = true;
			}
			else
			{
				firstData = false;
			}
			preLevelRanks.Clear ();
			foreach (var levelID in levelRanks.Keys)
			{
				preLevelRanks [levelID] = levelRanks [levelID];
			}
			var rankChangeCount = 0;

			levelRanks.Clear ();

			for (int i = 0; i < rawRankData.Count; i += 2)
			{
				int levelID = rawRankData [i];
				int rank = rawRankData [i + 1];
				levelRanks [levelID] = rank;

				int preRank;
				preRank = preLevelRanks.TryGetValue (levelID, out preRank) ? preRank : 0;
				// The first changed level records its old and new rank; any further change in the
				// same update clears that record, so batch changes report nothing.
				if (preRank != rank && !firstData)
				{
					if (++rankChangeCount > 1) {
						ResetNewlyOpenLevel();
					} else {
						NewlyRankedLevelID = levelID;
						NewlyRankedLevelOldRank = preRank;
						NewlyRankedLevelNewRank = rank;
					}
				}
			}

			// new instance
			if (NewlyRankedLevelID.HasValue && NewlyRankedLevelOldRank == 0 && NewlyRankedLevelNewRank > 0)
			{
				// Stops one before the last instance because a match needs a following instance to
				// open.
				for (int i = 0; i < App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceCount () - 1; ++i)
				{
					var cfg = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceConfigByIndex (i);
					if (cfg.MaxLevelID == NewlyRankedLevelID.Value)
					{
						var nextCfg = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceConfigByIndex (i + 1);
						var dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys (DataSysID.User);
						if (nextCfg.MinUserLevel <= dataSysUser.ViewUser.level)
						{
							NewlyOpenInstanceID = nextCfg.ID;
						}
					}
				}
			}
		}

		void UpdateLevelCount (List<int> rawCountData)
		{
			levelCounts.Clear ();
			levelResetCounts.Clear ();

			// Server data arrives as triples of level ID, play count and reset count. For example,
			// [101,2,0,102,5,1] gives level 101 two plays and level 102 five plays with one reset.
			for (int i = 0; i < rawCountData.Count; i += 3)
			{
				levelCounts [rawCountData [i]] = rawCountData [i + 1];
				levelResetCounts [rawCountData [i]] = rawCountData [i + 2];
			}
		}
	}
}
