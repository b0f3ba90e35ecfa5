/*
 * Game state for visiting another player's city. Enter caches the root and GlobalPanel transforms
 * and installs an OtherViewOperationMgr as the scene's input handler. It then sets up the camera,
 * removes terrain pieces up to the visited city's level, spawns the visited player's buildings
 * from the friends data system, and opens the visit frame. Exit closes the visit frame and every
 * other active frame, then clears the logic scene.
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
    public class ViewOtherState : GameState
    {
        public Transform root;
        public Transform global;

        public ViewOtherState(int id): base(id) { }

        public override void Enter(GameStateParam param)
        {
            // The lookup runs only while root is null, so later entries reuse the cached
            // transforms; global becomes the parent of every remote building.
            if (root == null)
            {
                root = GameObject.Find("ROOT/root").transform;
                global = root.FindChild("APath/GlobalPanel");
            }

            OperationMgr opMgr = new OtherViewOperationMgr();
            App.Game.LogicSceneMgr.OperationMgr = opMgr;

            DataSysFriends friend = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_FRIENDS) as DataSysFriends;

            InitCam();
            InitTerrain(friend.VisitCityLevel);
            InitBuilding();

            App.Game.GUIFrameMgr.Active(GUIFrameID.VisitUserMainFrame);
        }

        /// <summary>
        /// Places the building at its server centre, mapping centerY onto the world Z axis with Y
        /// fixed at 0, and gives it a new id from SysUtil.GenId.
        /// </summary>
        private LogicObj CreateRemoteBuilding(view.PBViewBuilding buildView)
        {
            Vector3 pos = new Vector3(buildView.centerX, 0, buildView.centerY);
            return LogicObjFactory.CreateRemoteBuilding(SysUtil.GenId(), pos,
                    buildView.type, global, buildView.level, buildView);

        }

        private void InitBuilding()
        {
            DataSysFriends friend = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_FRIENDS) as DataSysFriends;

            foreach (var build in friend.VisitBuilding)
            {
                CreateRemoteBuilding(build);
            }
        }

        /// <summary>
        /// Destroys scene objects named m1 through m{cityLevel}. For cityLevel 3 the loop looks up
        /// m1, m2 and m3 and skips any name it cannot find; a cityLevel of 0 or less removes
        /// nothing.
        /// </summary>
        public void InitTerrain(int cityLevel)
        {
            for (int i = 1; i < cityLevel + 1; i++)
            {
                GameObject go = GameObject.Find("m" + i);
                if (go != null)
                {
                    GameObject.Destroy(go);
                }
            }
        }

        private void InitCam()
        {
            GameObject mainCamera = UnityEngine.Camera.main.gameObject;

            UICamera uiCamera = UnityEngine.Camera.main.gameObject.AddComponent<UICamera>();
            // The shift turns the BuildingMenu layer index into a one-bit mask, so layer 8 becomes
            // 256 and only that layer receives UI events.
            uiCamera.eventReceiverMask = (LayerMask)(1 << LayerMask.NameToLayer("BuildingMenu"));

            App.Game.LogicSceneMgr.Camera.UnityCamera = mainCamera.GetComponent<UnityEngine.Camera>();

            // The normal camera AI starts from the camera's current local pose and clip planes.
            NormalCamAIParam param = new NormalCamAIParam();

            param.positon = mainCamera.transform.localPosition;
            param.rotation = mainCamera.transform.localRotation;

            param.near = App.Game.LogicSceneMgr.Camera.UnityCamera.nearClipPlane;
            param.far = App.Game.LogicSceneMgr.Camera.UnityCamera.farClipPlane;
            App.Game.LogicSceneMgr.Camera.ActiveCameraAI(GameLogic.Camera.CamAID.CAM_NORMAL, param);
        }

        public override void Exit()
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.VisitUserMainFrame, false);
            App.Game.GUIFrameMgr.CloseAllActiveFrm();
            App.Game.LogicSceneMgr.Clear();
        }
    }
}
