/*
 * Test battle state: Enter installs a TestBattleOperation as the scene's operation manager and
 * starts the normal camera AI from the Main Camera's current setup. Update, Exit and OnGUI are
 * empty, so leaving this state undoes nothing.
 */
using LittleEmpire2.GameLogic.Operation;
using UnityEngine;

namespace LittleEmpire2.GameLogic.GameState
{
    public class NewBattleState : GameState
    {
        public NewBattleState(int id)
            : base(id)
        {
            
        }

        public override void Enter(GameStateParam param)
        {
            OperationMgr opt = new TestBattleOperation();
            App.Game.LogicSceneMgr.OperationMgr = opt;
            
            InitCam();
        }

        void InitCam()
        {
            GameObject mainCamGo = GameObject.Find("Main Camera");
            App.Game.LogicSceneMgr.Camera.UnityCamera = mainCamGo.GetComponent<UnityEngine.Camera>();

            // The AI starts from the camera's current local position, rotation and near and far
            // clip planes, so the view does not jump when the state begins.
            LittleEmpire2.GameLogic.Camera.NormalCamAIParam param = new Camera.NormalCamAIParam();
            param.positon = mainCamGo.transform.localPosition;
            param.rotation = mainCamGo.transform.localRotation;
            param.near = App.Game.LogicSceneMgr.Camera.UnityCamera.nearClipPlane;
            param.far = App.Game.LogicSceneMgr.Camera.UnityCamera.farClipPlane;
            App.Game.LogicSceneMgr.Camera.ActiveCameraAI(GameLogic.Camera.CamAID.CAM_NORMAL,param);
        }

        public override void Update()
        {
        }

        public override void Exit()
        {
        }

        public override void OnGUI()
        {
        }
    }
}
