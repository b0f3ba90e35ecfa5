/*
 * Handles touch input on the adventure chapter map and opens a chapter once it is unlocked. The
 * constructor registers CaptureInputAction with the input manager at INPUT_OP priority; Release
 * unregisters it and clears ForceUIPenerate. Clicks raycast into the scene, while vertical drags
 * pan the chapter camera and, on release, swipe it one step back or forward; both are ignored
 * while the camera is inside a chapter or an AutoMoveForward move is running. ActiveChapterByID
 * only stores a request, which the next Update carries out through ActivateChapter; that method
 * checks unlock status and user level before pushing the camera into the chapter and showing its
 * level canvas.
 */
using System;
using UnityEngine;
using LittleEmpire2.GameLogic.Adventure;
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.InputManager;
using LittleEmpire2.UnityEx;

namespace LittleEmpire2.GameLogic.Operation
{
    /// <summary>
    /// 冒险章节界面的操作管理类
    /// </summary>
    public class AdventureChapterOperationMgr : OperationMgr
    {
        /// <summary>
        /// Screen position where the current drag began, compared with the drag-exit position to
        /// choose the swipe direction.
        /// </summary>
        private Vector2 dragStartPos;
        private bool dragging = false;
        /// <summary>
        /// Instance ID queued by ActiveChapterByID for the next Update; 0 means nothing is queued,
        /// so an ID of 0 cannot be queued.
        /// </summary>
        private int instanceToActivate = 0;
        private bool isEliteInstanceToActivate = false;
        /// <summary>
        /// True from AutoMoveForward until its camera move finishes; clicks and drags are ignored
        /// meanwhile.
        /// </summary>
        private bool autoMoving = false;
        public AdventureChapterOperationMgr()
        {
            this.listener = new InputActionListener();
            this.listener.active = true;
            this.listener.callBack = new InputActionListener.InputActionCallBack(this.CaptureInputAction);
            this.listener.prior = InputActionPrior.INPUT_OP;
            App.InputMgr.ActionMgr.RegisterListener(this.listener);

            this.dragging = false;
        }

        override public void Release()
        {
            // Clears the flag that the drag handler may have set, so it does not outlast this
            // manager.
            InputMgr.ForceUIPenerate = false;
            App.InputMgr.ActionMgr.UnRegisterListener(this.listener);
        }

        public void AutoMoveForward(Action finishCallback)
        {
            // Assumes the scene camera's AI is an AdventureChapterCameraAI; otherwise the cast
            // throws.
            AdventureChapterCameraAI cameraAI = (AdventureChapterCameraAI)App.Game.LogicSceneMgr.Camera.CameraAI;
            autoMoving = true;
            cameraAI.MoveForward(() =>
            {
                // The caller's callback runs before autoMoving is cleared, so input stays blocked
                // while it runs.
                if (finishCallback != null)
                    finishCallback();
                autoMoving = false;
            });
        }
        
        override protected void CaptureInputAction(InputAction action)
        {
            AdventureChapterCameraAI cameraAI = (AdventureChapterCameraAI)App.Game.LogicSceneMgr.Camera.CameraAI;

            switch (action.id)
            {
                case InputActionType.OnePointClick:
                    {
                        if (!cameraAI.DuringChapter && !autoMoving)
                        {
                            IA_OnePointClick playerAction = (IA_OnePointClick)action;
                            // Casts a ray from the tapped screen point through the chapter camera;
                            // only the object of a hit collider is passed on.
                            Ray r = cameraAI.Camera.UnityCamera.ScreenPointToRay(new Vector3(playerAction.pos.x, playerAction.pos.y));
                            RaycastHit hitInfor;
                            if (Physics.Raycast(r, out hitInfor))
                            {
                                OnModelButtonClick(hitInfor.collider.gameObject);
                            }
                        }
                    }
                    break;
                case InputActionType.OnePointDrag:
                    // Set on every drag event, even ones ignored below, and cleared on drag exit.
                    InputMgr.ForceUIPenerate = true;
                    if (!cameraAI.DuringChapter && !autoMoving)
                    {
                        IA_OnePointDrag playerAction = (IA_OnePointDrag)action;
                        // The first drag event only records the start point; later events pan the
                        // camera by their vertical delta.
                        if (!dragging)
                        {
                            dragging = true;
                            dragStartPos = playerAction.pos;
                        }
                        else
                        {
                            cameraAI.MoveDelta(playerAction.deltaPos.y);
                        }
                    }
                    break;
                case InputActionType.OnePointDragExit:
                    InputMgr.ForceUIPenerate = false;
                    if (!cameraAI.DuringChapter && !autoMoving)
                    {
                        IA_OnePointDragExit playerAction = (IA_OnePointDragExit)action;
                        // A vertical move of more than 0.1 in either direction picks the swipe:
                        // upward (positive y) moves the camera back and downward moves it forward.
                        // A move within ±0.1 leaves the camera where the drag panned it.
                        float yDelta = playerAction.pos.y - dragStartPos.y;
                        if (yDelta > 0.1f)
                        {
                            cameraAI.MoveBack();
                        }
                        else if (yDelta < -0.1f)
                        {
                            cameraAI.MoveForward();
                        }
                        dragging = false;
                    }
                    break;
            }
        }

        private void OnModelButtonClick(GameObject gameObject)
        {
        }

        public void ActivateChapter(int chapter, bool animating, bool popChestPanelIfFull, bool isEliteAdventure)
        {
            ChapterContainer chapterContainer = ChapterContainer.ActiveContainer;
            // chapter is an index into the instance configs, not an instance ID; a missing config
            // shows the under-construction toast.
            InstanceConfig conf = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceConfigByIndex(chapter);
            if (conf != null)
            {
                // Without a level-map close object nothing happens, not even a toast.
                if (chapterContainer.LevelMapCloseObj != null)
                {
                    DataSysAdventure dataSysAdventure = (DataSysAdventure)(App.Game.DataSysMgr.GetDataSys(301));
                    bool instanceUnlocked = false;
                    if (isEliteAdventure)
                    {
                        // A chapter unlocks when the last reached level is at least its first
                        // level, or one below that once the last level is finished. Example: with
                        // a first level of 1005 and a last level of 1004, the chapter is unlocked
                        // if 1004 is finished (1004 >= 1004) and locked if not.
                        instanceUnlocked = dataSysAdventure.LastEliteLevelID >= (conf.MinEliteLevelID - (dataSysAdventure.LastEliteInstanceFinished ? 1 : 0));
                    }
                    else
                    {
                        instanceUnlocked = dataSysAdventure.LastLevelID >= (conf.MinLevelID - (dataSysAdventure.LastLevelFinished ? 1 : 0));
                    }
                    if (instanceUnlocked)
                    {
                        DataSysUser dataSysUser = (DataSysUser)(App.Game.DataSysMgr.GetDataSys(14));
                        int pmLevel = dataSysUser.ViewUser.level;
                        // Elite chapters are checked against a separate minimum user level.
                        if (pmLevel >= (isEliteAdventure ? conf.MinEliteUserLevel : conf.MinUserLevel))
                        {
                            AdventureChapterCameraAI cameraAI = (AdventureChapterCameraAI)(App.Game.LogicSceneMgr.Camera.CameraAI);
                            AdventureChapterState curState = App.Game.GameStateMgr.ActiveState as AdventureChapterState;
                            // Finds the per-chapter camera anchors on the active state's
                            // ChapterButtonModels child. The cast to AdventureChapterState and the
                            // anchor index both assume that the current state and the chapter
                            // index match.
                            ChapterModelButtons chapterModelButtons = curState.root.transform.FindChild("ChapterButtonModels").GetComponent<ChapterModelButtons>();
                            // The callback runs after the camera push ends. It adds the level
                            // canvas component if it is missing, then shows the chapter's levels
                            // in elite or normal mode.
                            cameraAI.PushToChapter(
                                chapterModelButtons.CameraAnchors[chapter].position,
                                chapterModelButtons.CameraAnchors[chapter].rotation,
                                ChapterModelButtons.CameraFields[chapter],
                                animating,
                                () =>
                                {
                                    if (XDataAdventureLevelCanvas.XDataActiveCanvas != null)
                                    {
                                        if (XDataAdventureLevelCanvas.XDataActiveCanvas.GetComponent<AdventureLevelCanvas>() == null)
                                            XDataAdventureLevelCanvas.XDataActiveCanvas.gameObject.AddComponent<AdventureLevelCanvas>();
                                        AdventureLevelCanvas.ActiveCanvas.gameObject.SetActive(true);
                                        AdventureLevelCanvas.ActiveCanvas.SetChapter(conf.ID, isEliteAdventure ? AdventureLevelCanvas.AdventureMode.Elite : AdventureLevelCanvas.AdventureMode.Normal);
                                    }
                                    
                                    //显示/隐藏宝箱信息窗口
                                    if (chapterContainer.gameObject != null)
                                    {
                                        AdventureChestInfoBoard board = chapterContainer.ChestInfoBoard.EnsureComponent<AdventureChestInfoBoard>();
                                        board.SetInstanceID(conf.ID, false);
                                        // The chest info board is shown only for normal chapters.
                                        board.gameObject.SetActive(!isEliteAdventure);
                                        chapterContainer.LevelMaskObj.SetActive(true);
                                        // The mask starts fully transparent and its tween is
                                        // replayed from the beginning, so it fades in each time.
                                        chapterContainer.LevelMaskObj.GetComponent<UISprite>().alpha = 0f;
                                        chapterContainer.LevelMaskObj.GetComponent<UITweener>().ResetToBeginning();
                                        chapterContainer.LevelMaskObj.GetComponent<UITweener>().PlayForward();
                                        chapterContainer.ChapterButtonSet.SetActive(false);
                                    }
                                }
                            );
                            // These swaps happen right away, without waiting for the camera push
                            // to finish.
                            chapterContainer.ChapterMapCloseObj.SetActive(false);
                            chapterContainer.LevelMapCloseObj.SetActive(true);
                            // Advances the newbie guide when its current arrow points at this
                            // particular chapter button.
                            if (App.Game.NewbieGuideMgr.ActiveNewbieGuide != null && App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "UI Root/ChapterButtonSet/ChapterButton81000001")
                            {
                                App.Game.NewbieGuideMgr.NextStep();
                            }
                        }
                        else
                        {
                            UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_667"), (conf.MinUserLevel + 1)), 0f);
                        }
                    }
                    else
                    {
                        UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_666"), 0f);
                    }
                }
            }
            else
            {
                UICommon.ShowToast("Oops~! This chapter (#" + chapter + ") is still under construction. Please wait...", 0f);
            }
        }

        /// <summary>
        /// Only queues the request; the next Update carries it out, and a later call made before
        /// then replaces it.
        /// </summary>
        public void ActiveChapterByID(int instanceID, bool isEliteAdventure)
        {
            instanceToActivate = instanceID;
            isEliteInstanceToActivate = isEliteAdventure;
        }

        private void ActiveChapterByIDNow(int instanceID, bool isEliteAdventure)
        {
            int instanceIndex = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceIndex(instanceID);
            // Queued openings are not animated.
            ActivateChapter(instanceIndex, false, !isEliteAdventure, isEliteAdventure);
        }

        public override void Update()
        {
            base.Update();
            // Cleared after the call so the request runs only once.
            if(instanceToActivate != 0)
            {
                ActiveChapterByIDNow(instanceToActivate, isEliteInstanceToActivate);
                instanceToActivate = 0;
            }
        }
    }
}
