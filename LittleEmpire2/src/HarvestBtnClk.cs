/*
 * Sends a harvest request for a building when its button is clicked. It passes the building's
 * LogicObj to the GUI message manager inside a HarvestMsg.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2;

public class HarvestBtnClk : MonoBehaviour
{	
	public LogicObj Building;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
		HarvestMsg message = new HarvestMsg("HarvestMsg");
		message.Building = Building;
		(App.Game.GUIFrameMgr.GUIMsgMgr).SendMsg(message);
	}
	/// <summary>
	/// The referenced building object is given a LogicObj if it has none, so Building is non-null
	/// whenever the data component names a building.
	/// </summary>
	void Awake(){
		XDataHarvestBtnClk dataComponent = gameObject.GetComponent<XDataHarvestBtnClk>();
		if(dataComponent != null)
		{
			this.enabled = dataComponent.enabled;
			if(dataComponent.Building != null)
			{
				this.Building = dataComponent.Building.gameObject.GetComponent<LogicObj>();
				if(this.Building == null)
				{
					this.Building = dataComponent.Building.gameObject.AddComponent<LogicObj>();
				}
			}
		}
	}
}
