/*
 * Confirms or cancels a building that is being placed. CreateObj must be assigned from outside
 * before either message arrives. Confirming sends it through
 * Http_Building_Sender.CreateBuildingRequest, and cancelling removes it from the scene and returns
 * the game to normal operation.
 */
using System;
using LittleEmpire2.Base.Network;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.GameLogic.Operation;



namespace LittleEmpire2.GameLogic.UI
{
    class BuildingMenuCreateFrame : GUIFrame
    {
        public LogicObj CreateObj = null;
        public bool Clk = false;
        public BuildingMenuCreateFrame(int id)
            : base(id)
        {
            needBlurScene = false;
            haveShowAnimation = false;
            isModal = false;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CreateBuildingOkMsg"), HandleCreateBuildingOkMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("CreateBuildingCancelMsg"), HandleCreateBuildingCancelMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CreateBuildingOkMsg"), HandleCreateBuildingOkMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CreateBuildingCancelMsg"), HandleCreateBuildingCancelMsg);
        }
        public override void Active()
        {
            base.Active();
            // Clk is cleared each time the frame is activated.
            Clk = false;
        }

        void HandleCreateBuildingOkMsg(GUIMsg msg)
        {
            Http_Building_Sender.CreateBuildingRequest(CreateObj);
        }

        void HandleCreateBuildingCancelMsg(GUIMsg msg)
        {
            // The object is destroyed by Guid, the create operation's reference to it is cleared,
            // and the state returns to normal operation; the cast assumes the current operation is
            // a CreateBuildingOperation. The camera view changes back only when rotateFlag is -1.
            App.Game.LogicSceneMgr.DestroyLogicObj(CreateObj.Guid);
            ((CreateBuildingOperation)App.Game.LogicSceneMgr.OperationMgr).createdObj = null;
            ((BuildingState)App.Game.GameStateMgr.ActiveState).ToNormalOperation();
            NormalCamAI ai = (NormalCamAI)App.Game.LogicSceneMgr.Camera.CameraAI;
            if (ai.rotateFlag == -1)
            {
                ai.ChangeView();
            }
        }
    }
}
