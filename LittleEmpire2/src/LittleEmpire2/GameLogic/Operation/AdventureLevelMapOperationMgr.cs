/*
 * Moves the scene's "LevelSelector" to the level node the player taps on the adventure level map.
 * The constructor registers CaptureInputAction as an input listener at INPUT_OP priority, and
 * Release unregisters it. Each handled tap is raycast into the logic scene, the hit becomes
 * selectedObj, and ExecuteSelection passes that object's LevelNode to the selector.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.Adventure;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.Base.InputManager;

namespace LittleEmpire2.GameLogic.Operation
{
    ////冒险地图界面的操作管理类
    public class AdventureLevelMapOperationMgr : OperationMgr
    {
        /// <summary>
        /// Overwritten by every handled press or click and read straight after by ExecuteSelection,
        /// so it only ever holds the latest tap's result.
        /// </summary>
        private LogicObj selectedObj;

        public AdventureLevelMapOperationMgr()
            : base()
        {
            //listener
            this.listener = new InputActionListener();
            this.listener.active = true;
            this.listener.callBack = new InputActionListener.InputActionCallBack(this.CaptureInputAction);
            this.listener.prior = InputActionPrior.INPUT_OP;
            // Registration happens in the constructor, so each instance stays registered until
            // Release is called.
            App.InputMgr.ActionMgr.RegisterListener(this.listener);
        }

        override public void Release()
        {
            App.InputMgr.ActionMgr.UnRegisterListener(this.listener);
        }

        override protected void CaptureInputAction(InputAction inputAction)
        {
            switch (inputAction.id)
            {
                case InputActionType.OnePointPress:
                    // On devices a selection happens on press. In the editor, below, it happens on
                    // click, so each platform acts on one kind of event only.
                    if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
                    {
                        IA_OnePointPress playerAction = inputAction as IA_OnePointPress;
                        GameObject hitObj = App.Game.LogicSceneMgr.GetRaycastGo(playerAction.pos);
                        // 500 is passed through to SelectObj as it stands.
                        selectedObj = App.Game.LogicSceneMgr.SelectObj(hitObj, 500);
                        ExecuteSelection();
                    }
                    break;
                case InputActionType.OnePointClick:
                    // Editor builds on Windows and macOS land here, and other platforms ignore
                    // clicks.
                    if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
                    {
                        IA_OnePointClick playerAction = inputAction as IA_OnePointClick;
                        GameObject hitObj = App.Game.LogicSceneMgr.GetRaycastGo(playerAction.pos);
                        selectedObj = App.Game.LogicSceneMgr.SelectObj(hitObj, 500);
                        ExecuteSelection();
                    }
                    break;
            }
        }

        private void ExecuteSelection()
        {
            // A tap that selects nothing, or an object without a GameObject, leaves the selector
            // where it is.
            if (selectedObj != null && selectedObj.Go != null)
            {
                string name = selectedObj.Go.name;
                GameObject levelSelectorObj = GameObject.Find("LevelSelector");
                // This throws when there is no "LevelSelector" object in the scene.
                LevelSelector levelSelector = levelSelectorObj.GetComponent<LevelSelector>();
                levelSelector.MoveTo(selectedObj.Go.GetComponent<LevelNode>());
            }
        }
    }
}
