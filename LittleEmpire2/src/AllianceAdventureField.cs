using LittleEmpire2;
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.GameLogic.Operation;
using UnityEngine;

/// <summary>
/// The alliance adventure's part of the city scene: while the player is in it, its camera pans
/// with the drag and a click on one of its objects sends that object the "OnClick" message.
/// </summary>
public class AllianceAdventureField : MonoBehaviour
{
	public void PushToField()
	{
		gameObject.SetActive(true);
		App.Game.LogicSceneMgr.Camera.ActiveCameraAI(CamAID.CAM_ALLIANCE_ADVENTURE, new AdventurelAllianceCameraParam());
		App.Game.LogicSceneMgr.OperationMgr = new AllianceAdventureOperationMgr();
	}

	public void PopFromField()
	{
		App.Game.LogicSceneMgr.OperationMgr = null;
		gameObject.SetActive(false);
	}

	public void OnPan(float screenDeltaX)
	{
		AllianceAdventureCamAI cameraAI = App.Game.LogicSceneMgr.Camera.CameraAI as AllianceAdventureCamAI;
		if (cameraAI != null)
		{
			cameraAI.Pan(screenDeltaX);
		}
	}

	/// <summary>
	/// The camera stays where the pan left it.
	/// </summary>
	public void OnPanExit()
	{
	}

	public void OnClick(Vector2 screenPos)
	{
		GameObject hit = App.Game.LogicSceneMgr.GetRaycastGo(screenPos);
		if (hit != null && hit.transform.IsChildOf(transform))
		{
			hit.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		}
	}
}
