/*
 * Shows current stamina over the current level's maximum and refreshes it on every user data
 * change. Start subscribes, fills the label and sends a sync request; OnDestroy unsubscribes.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;

namespace LittleEmpire2.GameLogic.Adventure
{
	public class EnergyBar : MonoBehaviour
	{
		DataSysUser userData;

		void Start()
		{
			userData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
			userData.Change += OnDataChange;
			UpdateData(userData);
            LittleEmpire2.GameLogic.HttpMsgSender.HttpGeneralSender.SendSyncRequest(null);
		}

		void UpdateData(DataSysUser userData)
		{
			EnergyLabel.text = userData.ViewUser.stamina.ToString() + "/" + App.Game.ConfigureMgr.GetUserLevelConf(userData.ViewUser.level).stamina;
		}

		void OnDataChange(DataSysUser userData)
		{
			UpdateData(userData);
		}

		void OnDestroy()
		{
			userData.Change -= OnDataChange;
		}

		public UILabel EnergyLabel;
	}
}
