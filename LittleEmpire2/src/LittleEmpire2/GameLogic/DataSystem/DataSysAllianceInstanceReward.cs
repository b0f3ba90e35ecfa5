using UnityEngine;
using System.Collections.Generic;

namespace LittleEmpire2.GameLogic.DataSystem
{
	public class DataSysAllianceInstanceReward : DataSys
	{

		public DataSysAllianceInstanceReward (int id) : base(id)
		{
			// Each construction publishes itself as the static Instance, replacing any earlier
			// one.
			Instance = this;
		}

		public static DataSysAllianceInstanceReward Instance = null;

		/// <summary>
		/// Gets the reward apply list.
		/// </summary>
		/// <returns>The reward apply list.</returns>
		/// <param name="Gid">Gid.</param>
		public List<long> GetRewardApplyList(int Gid)
		{
			List<long> returnValue = new List<long>();

			return returnValue;
		}
	}
}
