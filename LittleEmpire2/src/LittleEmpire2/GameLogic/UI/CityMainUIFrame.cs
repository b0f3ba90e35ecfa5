/*
 * Runs the city layout-editing UI. GUI messages routed through RegisterHandlers move buildings
 * into a bag, save or cancel the layout, switch the camera view and toggle single-row selection.
 * Four public methods set which bottom buttons are shown in each editing mode. The bag is the
 * ObjsInBag list of the DS_BUILDINGS data system; handlers change it and then call Refresh, which
 * rebuilds the on-screen list from it. Saving leaves editing only when the bag is empty and no
 * building stands on a forbidden spot, whereas cancelling puts every bagged object back into the
 * scene, restores positions and closes the frame.
 */
using System.Collections.Generic;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;

namespace LittleEmpire2.GameLogic.UI
{
    class CityMainUIFrame : GUIFrame
    {
        public CityMainUIFrame(int id) : base(id)
        {
            Instance = this;
        }

        /// <summary>
        /// Set by the constructor, so it refers to the most recently constructed frame and stays
        /// null until one is built.
        /// </summary>
        public static CityMainUIFrame Instance = null;

        /// <summary>
        /// Each key is the StringToHash of a message name; UnRegisterHandlers must hash the same
        /// names and pass the same handlers, or a handler stays attached after teardown.
        /// </summary>
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(
                Base.Util.SysUtil.StringToHash("RotateCamMsg"), HandleRotateCamMsg);
            mgr.RegisterHandler(
                Base.Util.SysUtil.StringToHash("TransformSaveMsg"), HandleTransformSaveMsg);
            mgr.RegisterHandler(
                Base.Util.SysUtil.StringToHash("TransformCancelMsg"), HandleTransformCancelMsg);
            mgr.RegisterHandler(
                Base.Util.SysUtil.StringToHash("BoxMsg"), HandleBoxMsg);
            mgr.RegisterHandler(
                Base.Util.SysUtil.StringToHash("ToBoxMsg"), HandleToBoxMsg);
            mgr.RegisterHandler(
                Base.Util.SysUtil.StringToHash("ContinueToBoxMsg"), HandleContinueToBoxMsg);
            mgr.RegisterHandler(
                Base.Util.SysUtil.StringToHash("SelectRowMsg"), HandleSelectRowMsg);
            mgr.RegisterHandler(
                Base.Util.SysUtil.StringToHash("DeleteBoxItemMsg"), HandleDeleteBoxItemMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(
                Base.Util.SysUtil.StringToHash("RotateCamMsg"), HandleRotateCamMsg);
            mgr.UnRegisterHandler(
               Base.Util.SysUtil.StringToHash("TransformSaveMsg"), HandleTransformSaveMsg);
            mgr.UnRegisterHandler(
                Base.Util.SysUtil.StringToHash("TransformCancelMsg"), HandleTransformCancelMsg);
            mgr.UnRegisterHandler(
                Base.Util.SysUtil.StringToHash("BoxMsg"), HandleBoxMsg);
            mgr.UnRegisterHandler(
                Base.Util.SysUtil.StringToHash("ToBoxMsg"), HandleToBoxMsg);
            mgr.UnRegisterHandler(
                Base.Util.SysUtil.StringToHash("ContinueToBoxMsg"), HandleContinueToBoxMsg);
            mgr.UnRegisterHandler(
                Base.Util.SysUtil.StringToHash("SelectRowMsg"), HandleSelectRowMsg);
            mgr.UnRegisterHandler(
                Base.Util.SysUtil.StringToHash("DeleteBoxItemMsg"), HandleDeleteBoxItemMsg);
        }

        #region handle multi transform msg
        /// <summary>
        /// Changes the camera view through NormalCamAI.ChangeView; save and cancel check rotateFlag
        /// for -1 and call ChangeView again in that case.
        /// </summary>
        private void HandleRotateCamMsg(GUIMsg msg)
        {
            GameLogic.Camera.NormalCamAI cameraAI = App.Game.LogicSceneMgr.Camera.CameraAI as GameLogic.Camera.NormalCamAI;
            cameraAI.ChangeView();
        }

        /// <summary>
        /// Bags every scene object of type ePolymerizeBuilding, then calls Refresh once after the
        /// loop so the list is rebuilt a single time rather than per object; with no such objects
        /// only the Refresh runs.
        /// </summary>
        private void HandleBoxMsg(GUIMsg msg)
        {
            List<LogicObj> objs = App.Game.LogicSceneMgr.GetLogicObjsByType(
                (int)ELogicObj.ePolymerizeBuilding);
            foreach (LogicObj obj in objs)
            {
                ObjToBag(obj);
            }
            Refresh();
        }

        /// <summary>
        /// Returns quietly on null, which covers a ToBox press with nothing selected; otherwise the
        /// object is switched to the BST_BUILDINGTOBAG state and then handed to
        /// DataSysBuildings.BuildToBox.
        /// </summary>
        private void ObjToBag(LogicObj Obj)
        {
            if (Obj == null)
            {
                return;
            }
            Obj.LogicObjStateMgr.ChangeToState(
                    LogicObjStateID.BST_BUILDINGTOBAG);
            DataSysBuildings buildingSys = App.Game.DataSysMgr.GetDataSys(
                (int)DataSysID.DS_BUILDINGS) as DataSysBuildings;
            buildingSys.BuildToBox(Obj);
        }

        /// <summary>
        /// Bags the building currently selected by the TranslateBuildingOperation; when nothing is
        /// selected ObjToBag does nothing, but Refresh still redraws the list.
        /// </summary>
        private void HandleToBoxMsg(GUIMsg msg)
        {
            LogicObj obj = (App.Game.LogicSceneMgr.OperationMgr as GameLogic.Operation.TranslateBuildingOperation).CurrentSelected;
            ObjToBag(obj);
            Refresh();
        }

        /// <summary>
        /// Clears the on-screen list before re-adding, so repeated calls never duplicate items; one
        /// AddBoxItem call is made per object in ObjsInBag in list order, and an empty bag leaves
        /// the list empty.
        /// </summary>
        public void Refresh()
        {
            CallWapperFunction("Clear", null);
            DataSysBuildings buildingSys = App.Game.DataSysMgr.GetDataSys(
                (int)DataSysID.DS_BUILDINGS) as DataSysBuildings;
            foreach (LogicObjs.LogicObj obj in buildingSys.ObjsInBag)
            {
                CallWapperFunction("AddBoxItem", obj);
            }
        }

        /// <summary>
        /// The checks run in order, so when the bag is non-empty and a placement is also forbidden,
        /// only the bag message is shown. When both pass and the operation is a
        /// TranslateBuildingOperation, editing returns to normal operation and the view is changed
        /// back if rotateFlag is -1; this handler does not close the frame.
        /// </summary>
        private void HandleTransformSaveMsg(GUIMsg msg)
        {
            DataSysBuildings buildingSys = App.Game.DataSysMgr.GetDataSys(
                (int)DataSysID.DS_BUILDINGS) as DataSysBuildings;
            if (buildingSys.ObjsInBag.Count > 0)
            {
                UICommon.ShowMessageBox("Bag is not empty!!!");
                return;
            }
            if (App.Game.LogicSceneMgr.HasForbidenBuildling())
            {
                UICommon.ShowMessageBox("Can not place Building there!!!");
                return;
            }
            if (App.Game.LogicSceneMgr.OperationMgr is GameLogic.Operation.TranslateBuildingOperation)
            {
                (App.Game.GameStateMgr.ActiveState as GameState.BuildingState).ToNormalOperation();
                GameLogic.Camera.NormalCamAI cameraAI = App.Game.LogicSceneMgr.Camera.CameraAI as GameLogic.Camera.NormalCamAI;
                if (cameraAI.rotateFlag == -1)
                {
                    cameraAI.ChangeView();
                }
            }
        }

        /// <summary>
        /// Removes the object's widget and drops the object from ObjsInBag, then Refresh rebuilds
        /// the whole list from the updated bag; the message must be a DeleteBoxItemMsg carrying the
        /// object.
        /// </summary>
        private void HandleDeleteBoxItemMsg(GUIMsg msg)
        {
            DeleteBoxItemMsg tmp = msg as DeleteBoxItemMsg;
            CallWapperFunction("DeleteBoxItem", tmp.Obj);
            DataSysBuildings buildingSys = App.Game.DataSysMgr.GetDataSys(
                (int)DataSysID.DS_BUILDINGS) as DataSysBuildings;
            buildingSys.ObjsInBag.Remove(tmp.Obj);
            Refresh();
        }

        private void HandleTransformCancelMsg(GUIMsg msg)
        {
            DataSysBuildings buildingSys = App.Game.DataSysMgr.GetDataSys(
                (int)DataSysID.DS_BUILDINGS) as DataSysBuildings;
            // Every bagged object is re-added to the scene, and the bag is cleared only after the
            // loop, because clearing a List while a foreach enumerates it throws
            // InvalidOperationException.
            foreach (LogicObjs.LogicObj obj in buildingSys.ObjsInBag)
            {
                App.Game.LogicSceneMgr.AddLogicObjImm(obj);
            }
            buildingSys.ObjsInBag.Clear();
            // With the bag emptied, the widget list is cleared too; then the state returns to
            // normal operation, the view is changed back when rotateFlag is -1, all building
            // positions are restored and the frame closes.
            CallWapperFunction("Clear", null);
            (App.Game.GameStateMgr.ActiveState as GameState.BuildingState).ToNormalOperation();
            GameLogic.Camera.NormalCamAI cameraAI = App.Game.LogicSceneMgr.Camera.CameraAI as GameLogic.Camera.NormalCamAI;
            if (cameraAI.rotateFlag == -1)
            {
                cameraAI.ChangeView();
            }
            (App.Game.GameStateMgr.ActiveState as GameState.BuildingState).RestoreAllBuildingPos();
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CityMainUIFrame);
        }

        /// <summary>
        /// Toggles ContinueToBox: true becomes false and false becomes true, so each message flips
        /// the flag exactly once.
        /// </summary>
        private void HandleContinueToBoxMsg(GUIMsg msg)
        {
            if ((App.Game.LogicSceneMgr.OperationMgr as GameLogic.Operation.TranslateBuildingOperation).ContinueToBox)
            {
                (App.Game.LogicSceneMgr.OperationMgr as GameLogic.Operation.TranslateBuildingOperation).ContinueToBox = false;
            }
            else if (!(App.Game.LogicSceneMgr.OperationMgr as GameLogic.Operation.TranslateBuildingOperation).ContinueToBox)
            {
                (App.Game.LogicSceneMgr.OperationMgr as GameLogic.Operation.TranslateBuildingOperation).ContinueToBox = true;
            }
        }

        /// <summary>
        /// Toggles between eNormalOperation and eSelectRow, calling the matching BuildingState
        /// method before storing the new TransformType; any other TransformType is left unchanged.
        /// </summary>
        private void HandleSelectRowMsg(GUIMsg msg)
        {
            GameLogic.Operation.TranslateBuildingOperation operationMgr =
                App.Game.LogicSceneMgr.OperationMgr as GameLogic.Operation.TranslateBuildingOperation;
            if (operationMgr.TransformType == GameLogic.Operation.TranslateBuildingOperation.ETransformType.eNormalOperation) //当前为多个建筑同时移动的状态
            {//切换至选中建筑的单施工状态
                (App.Game.GameStateMgr.ActiveState as GameState.BuildingState).ToSelectRowState();
                operationMgr.TransformType = GameLogic.Operation.TranslateBuildingOperation.ETransformType.eSelectRow;
            }
            else if (operationMgr.TransformType == GameLogic.Operation.TranslateBuildingOperation.ETransformType.eSelectRow)  //当前为单建筑控制
            {
                (App.Game.GameStateMgr.ActiveState as GameState.BuildingState).ShowAllBuildingsGrounds();
                operationMgr.TransformType = GameLogic.Operation.TranslateBuildingOperation.ETransformType.eNormalOperation;
            }
        }

        #endregion
        /// <summary>
        /// The four mode methods find buttons by path under root and set their visibility.
        /// RotateCam, Save, Cancel and Box are always shown, and only ToBox, SelectRow and
        /// AllToTransform differ; here ToBox and SelectRow are hidden. A missing path makes Find
        /// return null, and SetActive then throws.
        /// </summary>
        public void TransformState()
        {
            UnityEngine.Transform trans = root.transform.Find("Camera/Anchor/Panel/BottomRight/ButtonRotateCam");
            trans.gameObject.SetActive(true);
            trans = root.transform.Find("Camera/Anchor/Panel/BottomRight/ButtonSave");
            trans.gameObject.SetActive(true);
            trans = root.transform.Find("Camera/Anchor/Panel/BottomLeft/ButtonCancel");
            trans.gameObject.SetActive(true);
            trans = root.transform.Find("Camera/Anchor/Panel/BottomLeft/ButtonBox");
            trans.gameObject.SetActive(true);
            trans = root.transform.Find("Camera/Anchor/Panel/Bottom/ButtonToBox");
            trans.gameObject.SetActive(false);
            trans = root.transform.Find("Camera/Anchor/Panel/Bottom/ButtonSelectRow");
            trans.gameObject.SetActive(false);
            trans = root.transform.Find("Camera/Anchor/Panel/BottomRight/ButtonAllToTransform");
            trans.gameObject.SetActive(true);
        }
        /// <summary>
        /// Shows every button, the only mode in which ToBox and SelectRow appear together.
        /// </summary>
        public void ToBoxState()
        {
            UnityEngine.Transform trans = root.transform.Find("Camera/Anchor/Panel/BottomRight/ButtonRotateCam");
            trans.gameObject.SetActive(true);
            trans = root.transform.Find("Camera/Anchor/Panel/BottomRight/ButtonSave");
            trans.gameObject.SetActive(true);
            trans = root.transform.Find("Camera/Anchor/Panel/BottomLeft/ButtonCancel");
            trans.gameObject.SetActive(true);
            trans = root.transform.Find("Camera/Anchor/Panel/BottomLeft/ButtonBox");
            trans.gameObject.SetActive(true);
            trans = root.transform.Find("Camera/Anchor/Panel/Bottom/ButtonToBox");
            trans.gameObject.SetActive(true);
            trans = root.transform.Find("Camera/Anchor/Panel/Bottom/ButtonSelectRow");
            trans.gameObject.SetActive(true);
            trans = root.transform.Find("Camera/Anchor/Panel/BottomRight/ButtonAllToTransform");
            trans.gameObject.SetActive(true);
        }
        /// <summary>
        /// Sets the same visibility as TransformState: ToBox and SelectRow hidden, AllToTransform
        /// shown.
        /// </summary>
        public void ToAllTransformState()
        {
            UnityEngine.Transform trans = root.transform.Find("Camera/Anchor/Panel/BottomRight/ButtonRotateCam");
            trans.gameObject.SetActive(true);
            trans = root.transform.Find("Camera/Anchor/Panel/BottomRight/ButtonSave");
            trans.gameObject.SetActive(true);
            trans = root.transform.Find("Camera/Anchor/Panel/BottomLeft/ButtonCancel");
            trans.gameObject.SetActive(true);
            trans = root.transform.Find("Camera/Anchor/Panel/BottomLeft/ButtonBox");
            trans.gameObject.SetActive(true);
            trans = root.transform.Find("Camera/Anchor/Panel/Bottom/ButtonToBox");
            trans.gameObject.SetActive(false);
            trans = root.transform.Find("Camera/Anchor/Panel/Bottom/ButtonSelectRow");
            trans.gameObject.SetActive(false);
            trans = root.transform.Find("Camera/Anchor/Panel/BottomRight/ButtonAllToTransform");
            trans.gameObject.SetActive(true);
        }
        /// <summary>
        /// Shows SelectRow while hiding ToBox and AllToTransform; it is the only mode that hides
        /// AllToTransform.
        /// </summary>
        public void ToSelectRowState()
        {
            UnityEngine.Transform trans = root.transform.Find("Camera/Anchor/Panel/BottomRight/ButtonRotateCam");
            trans.gameObject.SetActive(true);
            trans = root.transform.Find("Camera/Anchor/Panel/BottomRight/ButtonSave");
            trans.gameObject.SetActive(true);
            trans = root.transform.Find("Camera/Anchor/Panel/BottomLeft/ButtonCancel");
            trans.gameObject.SetActive(true);
            trans = root.transform.Find("Camera/Anchor/Panel/BottomLeft/ButtonBox");
            trans.gameObject.SetActive(true);
            trans = root.transform.Find("Camera/Anchor/Panel/Bottom/ButtonToBox");
            trans.gameObject.SetActive(false);
            trans = root.transform.Find("Camera/Anchor/Panel/Bottom/ButtonSelectRow");
            trans.gameObject.SetActive(true);
            trans = root.transform.Find("Camera/Anchor/Panel/BottomRight/ButtonAllToTransform");
            trans.gameObject.SetActive(false);
        }
    }
}
