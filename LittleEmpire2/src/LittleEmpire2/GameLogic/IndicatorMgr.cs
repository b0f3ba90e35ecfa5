using System.Collections.Generic;

namespace LittleEmpire2.GameLogic
{
	/// <summary>
	/// Which buildings, and which of their menu buttons, show the indicator that something waits
	/// for the player there.
	/// </summary>
	public class IndicatorMgr
	{
		private Dictionary<int, bool> buildingFlags = new Dictionary<int, bool>();
		private Dictionary<long, bool> buttonFlags = new Dictionary<long, bool>();

		public void Init()
		{
			buildingFlags.Clear();
			buttonFlags.Clear();
		}

		public bool GetBuildingFlag(int buildingType)
		{
			bool isOn;
			return buildingFlags.TryGetValue(buildingType, out isOn) && isOn;
		}

		public bool GetBuildingButtonFlag(int buildingType, int button)
		{
			bool isOn;
			return buttonFlags.TryGetValue(((long)buildingType << 32) | (uint)button, out isOn) && isOn;
		}

		public void Shutdown()
		{
			Init();
		}
	}
}
