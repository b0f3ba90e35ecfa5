/*
 * Shows a speed-up help menu over a remote building. The constructor instantiates the
 * "HelpSpeedUpUI" object hidden. Enter points GUI frame 267 at the owner, places the menu at the
 * owner's position facing along the camera's forward, and shows it. Exit hides the menu, and
 * Release destroys it. Enter is not usable after Release.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
namespace LittleEmpire2.GameLogic.LogicObjs.RemoteBuilding
{
    public class RemoteBuildingNeedSpeedUpState : LogicObjState
    {
        private GameObject MenuGo;

        public RemoteBuildingNeedSpeedUpState(int id, LogicObjStateMgr mgr)
            : base(id, mgr)
        {

            if (this.MenuGo == null)
            {
                this.MenuGo = GameObject.Instantiate(App.ResourceMgr.LoadRes("HelpSpeedUpUI")) as GameObject;
                this.MenuGo.SetActive(false);
            }

        }

        public override void Enter()
        {
            Vector3 pos = Mgr.Owner.Go.transform.position;

            HelpSpeedUpFrame helpSpeedUpFrame = App.Game.GUIFrameMgr.GetFrame(267) as HelpSpeedUpFrame;
            helpSpeedUpFrame.SelectObj = Mgr.Owner;

            this.MenuGo.transform.position = pos;

            // Copying the camera's forward keeps the menu parallel to the view plane.
            this.MenuGo.transform.forward = App.Game.LogicSceneMgr.Camera.UnityCamera.transform.forward;

            this.MenuGo.SetActive(true);
        }

        public override void Exit()
        {
            if (this.MenuGo != null)
            {
                this.MenuGo.SetActive(false);
            }
        }

        public override void Update()
        {

        }

        public override void Release()
        {
            if (this.MenuGo != null)
            {
                GameObject.Destroy(this.MenuGo);
                this.MenuGo = null;
            }
        }
    }
}
