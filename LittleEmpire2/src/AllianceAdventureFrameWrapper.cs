/*
 * Closes the alliance adventure view: OnClose casts the active game state to BuildingState and
 * pops the alliance adventure field, and Awake copies the enabled flag from
 * XDataAllianceAdventureFrameWrapper.
 */
using UnityEngine;

public class AllianceAdventureFrameWrapper : MonoBehaviour {
	
	void Start () {
	}
	
	void Update () {
	}
	
	void Awake()
	{
		XDataAllianceAdventureFrameWrapper baseType = this.GetComponent<XDataAllianceAdventureFrameWrapper>();
		if(baseType != null) {
			this.enabled = baseType.enabled;
		}
	}

	public void OnClose()
	{
		LittleEmpire2.GameLogic.GameState.BuildingState buildingState = LittleEmpire2.App.Game.GameStateMgr.ActiveState as LittleEmpire2.GameLogic.GameState.BuildingState;
		buildingState.PopFromAllianceAdventureField();
	}
}
