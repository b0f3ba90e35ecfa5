/*
 * Game state that, on entry, removes the scene's operation manager, so no input handler is
 * attached, and then binds the logic camera to the Camera component on the scene object named
 * "Main Camera".
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.Operation;
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using rpc;
using LittleEmpire2.GameLogic.HttpMsgHandler;
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.Base;

namespace LittleEmpire2.GameLogic.GameState
{
    public class UISandboxState : GameState
    {
        public UISandboxState(int id) : base(id){}

        public override void Enter(GameStateParam param)
        {
            App.Game.LogicSceneMgr.OperationMgr = null;

            // GameObject.Find returns null when no such object exists, so the next line needs that
            // object in the scene.
            GameObject p_mainCamera = GameObject.Find("Main Camera");
            App.Game.LogicSceneMgr.Camera.UnityCamera = p_mainCamera.GetComponent<UnityEngine.Camera>();
        }
    }
}
