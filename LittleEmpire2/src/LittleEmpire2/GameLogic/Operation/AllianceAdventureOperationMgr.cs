/*
 * Feeds one-finger input on the alliance adventure screen to the active BuildingState's
 * AllianceAdventureField. The constructor registers CaptureInputAction at INPUT_OP priority and
 * sets ForceUIPenerate; Release unregisters the listener and clears the flag. Drags become
 * horizontal deltas between successive events, drag exit ends the pan, and clicks pass their
 * screen position straight through.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.InputManager;
using LittleEmpire2.GameLogic.Camera;

namespace LittleEmpire2.GameLogic.Operation
{
    //联盟冒险界面的操作管理类
    public class AllianceAdventureOperationMgr : OperationMgr
    {
        #region<< 构造与析构 >>

        public AllianceAdventureOperationMgr()
            : base()
        {
            this.listener = new InputActionListener();
            this.listener.active = true;
            this.listener.callBack = new InputActionListener.InputActionCallBack(this.CaptureInputAction);
            this.listener.prior = InputActionPrior.INPUT_OP;
            App.InputMgr.ActionMgr.RegisterListener(this.listener);

            InputMgr.ForceUIPenerate = true;
            // NaN marks that no drag is in progress, so the first drag event has no previous x to
            // take a difference from.
            previousX = float.NaN;
        }

        override public void Release()
        {
            App.InputMgr.ActionMgr.UnRegisterListener(this.listener);
            InputMgr.ForceUIPenerate = false;
        }
        #endregion

        #region<< 事件函数 >>
        /// 事件接口
        override protected void CaptureInputAction(InputAction action)
        {
            BuildingState buildSate = App.Game.GameStateMgr.ActiveState as BuildingState;
            AllianceAdventureCamAI cameraAI = App.Game.LogicSceneMgr.Camera.CameraAI as AllianceAdventureCamAI;
            // Input is dropped unless the active state is a BuildingState and the camera AI is an
            // AllianceAdventureCamAI.
            if (buildSate == null || cameraAI == null)
                return;

            switch (action.id)
            {
                case InputActionType.OnePointDrag:
                    {
                        Vector2 pos = ((IA_OnePointDrag)action).pos;
                        // Example: drag events at x 100 then 130 pan by +30; the first event of a
                        // drag only records its x.
                        if (!float.IsNaN(previousX))
                        {
                            buildSate.AllianceAdventureField.OnPan(pos.x - previousX);
                        }
                        previousX = pos.x;
                    }
                    break;
                case InputActionType.OnePointDragExit:
                    // Reset so the next drag starts fresh instead of jumping from this drag's last
                    // point.
                    previousX = float.NaN;
                    buildSate.AllianceAdventureField.OnPanExit();
                    break;

                case InputActionType.OnePointClick:
                    {
                        Vector2 pos = ((IA_OnePointClick)action).pos;
                        buildSate.AllianceAdventureField.OnClick(pos);
                    }
                    break;
            }
        }
        /// <summary>
        /// Last drag x, or NaN between drags.
        /// </summary>
        private float previousX;
        #endregion
    }
}
