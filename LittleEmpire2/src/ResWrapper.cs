/*
 * Shows the player's gold, mojo and used versus maximum population in three labels, read from the
 * user data system.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using rpc;

public class ResWrapper : MonoBehaviour {
	public UILabel Population;
	public UILabel Gold;


    public UILabel Mojo;

	void Start () {
		UpdateRes();
	}

	void Update () {
	}

	public void UpdateRes()
	{
		DataSysUser user = (LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser);
		
		// Leaves the labels untouched while user data is not loaded yet, so UpdateRes must be
		// called again once it is.
		if (user == null || user.ViewUser == null)
			return;

		Gold.text = user.ViewUser.gold.ToString();
		// For example, 12 used with a maximum of 40 shows "12/40".
		Population.text = user.ViewUser.usedPopulation.ToString() + "/" + user.GetMaxPopulation().ToString();
        Mojo.text = user.ViewUser.mojo.ToString(); 
	}

	#region override function

	void Awake(){
		XDataResWrapper xBinder = GetComponent<XDataResWrapper>();
		if (xBinder != null){
			enabled = xBinder.enabled;
			Population = xBinder.Population;
			Gold = xBinder.Gold;
            Mojo = xBinder.Mojo;

		}
	}


	#endregion
}
