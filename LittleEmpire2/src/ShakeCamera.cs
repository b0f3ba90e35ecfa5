/*
 * Shakes the battle camera once when the scene camera's AI is a BattleObserveCamAI. iTween runs a
 * light 1-second shake, and 0.8 seconds after the start a stronger 0.5-second shake whose
 * completion calls OnComplete on this object.
 */
using System.Collections;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.Camera;

public class ShakeCamera : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		//此脚本只能添加到摄像机对象上
		GameCamera gameCamera = App.Game.LogicSceneMgr.Camera;
        if (gameCamera != null)
        {
            BattleObserveCamAI observeCamAI = gameCamera.CameraAI as BattleObserveCamAI;
            if (observeCamAI != null)
            {
				GameObject go = gameCamera.UnityCamera.gameObject;
				Hashtable args1 = new Hashtable(); 
				args1["time"] = 1f;
				args1["amount"] = new Vector3(0.1f, 0.1f, 0.1f);
				iTween.ShakePosition(go, args1);
				
				Hashtable args2 = new Hashtable(); 
				args2["time"] = 0.5f;
				args2["amount"] = new Vector3(0.3f, 0.3f, 0.3f);
				args2["delay"] = 0.8f;
				args2["oncomplete"] = "OnComplete";
				args2["oncompletetarget"] = this.gameObject;
				iTween.ShakePosition(go, args2);
			}
		}
	}

	void OnComplete()
	{
		// This removes only this component; the GameObject it is attached to stays.
		GameObject.Destroy(this);
	}
}
