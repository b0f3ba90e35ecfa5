/*
 * Draws a pulsing hand hint over a UI or scene object for a lightweight newbie-guide step, with
 * PassType choosing how. Start loads the hand and hit-background textures. Each frame, Update
 * checks that the game state matches StateId, resolves the target through GetTransform, picks a
 * camera for PassType, counts down a short start delay and moves mAnimationTime back and forth.
 * OnGUI then reads that shared camera, the running flag, the delay and the animation time to place
 * and scale the texture, so nothing is drawn until Update has found a target. Exit or Release
 * unloads the textures.
 */
using System;

using System.Security.Cryptography;

using UnityEngine;

using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.UI;
using UnityEngine.SocialPlatforms;

namespace LittleEmpire2.GameLogic.NewbieGuideManager
{
    public class WeakNewbieGuide {
        /// <summary>
        /// PassType is 1 to 4 and selects how the target is looked up, which camera projects it and
        /// how the hint is drawn; any other value finds no target, so nothing runs or draws.
        /// </summary>
        public int PassType = 0;
        /// <summary>
        /// The guide only updates while the active game state's ID equals this value.
        /// </summary>
        public int StateId = 0;
        public int StoryGid = 0;
        private static NewbieguideToastView toast = null;
        /// <summary>
        /// Animation clock in seconds, moved between 0 and mAnimationDuring by Update and read by
        /// OnGUI as the phase of the pulse or slide.
        /// </summary>
        public float mAnimationTime = 0;
        public float mAnimationDuring = 3;

        private bool running = false;
        public ArrowDesc mArrow = new ArrowDesc();
        public String Text = "newbieguide test";

        private float waitingTime = 0;
        /// <summary>
        /// Delay in seconds before animation and drawing begin, counted down by Update only once a
        /// target exists. Start does not restore it, so it elapses once per instance.
        /// </summary>
        private float postponeTime = 0.6f;
        /// <summary>
        /// True while mAnimationTime counts up, false while it counts back down.
        /// </summary>
        private bool mArrowForwordDirection = true;
        private Texture2D HitBackTex;
        private Texture2D mArrowTex;
        private Rect rc;
        /// <summary>
        /// Camera chosen by Update for the current PassType and used by OnGUI to project the
        /// target; while it is null, OnGUI logs an error and draws nothing.
        /// </summary>
        private UnityEngine.Camera camera;
        public void Start() {
            mArrowTex = Resources.Load("icon_shou2") as Texture2D;
            HitBackTex = Resources.Load("panel_hitpg") as Texture2D;
            if (null == mArrowTex || null == HitBackTex) {
                Debug.LogError("mArrowTex == null");
            }
            // Keeps the loaded textures across scene loads; Release is what unloads them.
            UnityEngine.Object.DontDestroyOnLoad(mArrowTex);
            UnityEngine.Object.DontDestroyOnLoad(HitBackTex);
            camera = null;
            running = false;
            waitingTime = 0;
        }

        public void Exit() {
            camera = null;
            Release();
        }

        /// <summary>
        /// Unloads both textures and nulls the fields, so a second call does nothing; OnGUI checks
        /// mArrowTex for null before drawing.
        /// </summary>
        public void Release() {
            if (HitBackTex != null) {
                Resources.UnloadAsset(HitBackTex);
                HitBackTex = null;
            }
            if (mArrowTex != null) {
                Resources.UnloadAsset(mArrowTex);
                mArrowTex = null;
            }
        }

        public void OnGUI() {
            if (GameState.SwitchingState.IsMaskActive() || App.Game.GUIFrameMgr.IsActive(328)) {
                return;
            }
            // Drawing waits until Update has found a target (running) and postponeTime has dropped
            // below zero.
            if (!running || postponeTime >= 0) {
                return;
            }
            Transform transformTarget = GetTransform();
            if (transformTarget == null) {
                return;
            }
            if (camera == null) {
                Debug.LogError("UICamera == null, PassType: " + PassType);
                return;
            }
            // Cases 1, 2 and 4 pulse the hand over the target's own screen position, and only
            // while the target object and all its parents are active. Case 3 slides the hand
            // toward a battle grid cell instead.
            switch (PassType) {
                case 1:
                    if (mArrowTex != null && transformTarget.gameObject.activeSelf && transformTarget.gameObject.activeInHierarchy) {
                        DrawClickHint(GetScreenPos(camera, transformTarget));
                    }
                    break;
                case 2:
                    if (mArrowTex != null && transformTarget.gameObject.activeSelf && transformTarget.gameObject.activeInHierarchy) {
                        DrawClickHint(GetScreenPos(camera, transformTarget));
                    }
                    break;
                case 3:
                    if (mArrowTex != null) {
                        DataSysBattleGrid dataSysBattleGrid = App.Game.DataSysMgr.GetDataSys(10) as DataSysBattleGrid;
                        BattleGridData grid = dataSysBattleGrid.GetGridData(1, 2);
                        if (grid == null || null == grid.Root) {
                            return;
                        }
                        // Eases from 0 to 1 as mAnimationTime goes from 0 to mAnimationDuring.
                        // With a duration of 3 and a time of 1.5, sin(π/4) ≈ 0.707, so the hand is
                        // about 71% of the way from the target to the grid cell.
                        float scale = (float)Math.Sin(mAnimationTime / mAnimationDuring * Math.PI * 0.5f);
                        Vector2 src = GetScreenPos(camera, transformTarget);
                        // The grid cell is projected with the logic scene's camera, not the UI
                        // camera used for the start point.
                        Vector2 dst = GetScreenPos(App.Game.LogicSceneMgr.Camera.UnityCamera, grid.Root.transform);
                        rc.x = src.x + scale * (dst.x - src.x);
                        rc.y = src.y + scale * (dst.y - src.y);

                        // Size scales with screen height against a 640-pixel base: at 1280 pixels
                        // high the texture is drawn at twice its size.
                        float scaley = ((float)Screen.height) / 640f;
                        float width = mArrowTex.width * scaley;
                        float height = mArrowTex.height * scaley;

                        rc.Set(rc.x, rc.y, width, height);
                        if (mArrowTex != null && transformTarget.gameObject.activeSelf && transformTarget.gameObject.activeInHierarchy) {
                            Graphics.DrawTexture(rc, mArrowTex);
                        }
                    }
                    break;
                case 4:
                    if (mArrowTex != null && transformTarget.gameObject.activeSelf && transformTarget.gameObject.activeInHierarchy) {
                        DrawClickHint(GetScreenPos(camera, transformTarget));
                    }
                    break;
            }
        }

        private Vector2 GetScreenPos(UnityEngine.Camera camera, Transform transform) {
            // WorldToScreenPoint measures y up from the bottom, while drawing in OnGUI measures it
            // down from the top, hence Screen.height minus y. The arrow offsets are added after
            // that flip, so a positive mYoffset moves the hint down.
            Vector3 position = camera.WorldToScreenPoint(transform.position);
            float x = position.x + mArrow.mXoffset;
            float y = Screen.height - position.y + mArrow.mYoffset;
            return new Vector2(x, y);
        }

        private void DrawClickHint(Vector2 screenPos) {
            float scaley = ((float)Screen.height) / 960f;
            // Maps one sweep of mAnimationTime from 0 to mAnimationDuring onto a full 2π cycle.
            float animationFTime = mAnimationTime / mAnimationDuring * Mathf.PI * 2;
            float ratio = 0.6f + Math.Abs((float)Math.Cos(animationFTime)) * 0.6f;
            // Hand scale swings between 0.5 and 0.8 of the 960-pixel-height base. A quarter of the
            // way through the duration sin is 1, so on a 960-pixel-high screen the hand is drawn
            // at 0.8 of its texture size.
            float ratioBack = 0.5f + Math.Abs((float)Math.Sin(animationFTime)) * 0.3f;
            ratio *= scaley;
            ratioBack *= scaley;
            float width = HitBackTex.width * ratio;
            float height = HitBackTex.height * ratio;
            rc.Set(screenPos.x - 0.5f * width, screenPos.y - 0.5f * height, width, height);
            // The hand's top-left corner sits at screenPos rather than being centred on it.
            rc.Set(screenPos.x, screenPos.y, mArrowTex.width * ratioBack, mArrowTex.height * ratioBack);
            Graphics.DrawTexture(rc, mArrowTex);
        }
        public void Update() {
            // While a CG plays, or frame 328 is open (below), the guide pauses and leaves the
            // animation state as it is.
            if (GameState.Battle3DState.IsPlayingCG) {
                waitingTime = 0;
                return;
            }
            if (StateId != App.Game.GameStateMgr.ActiveState.ID) {
                return;
            }
            if (App.Game.GUIFrameMgr.IsActive(328)) {
                waitingTime = 0;
                return;
            }

            Transform transformTarget = GetTransform();
            if (transformTarget == null) {
                return;
            }
            // Set once a target is found and cleared only by Start, which lets OnGUI draw from
            // then on.
            running = true;

            // Cleared every frame so that a camera found earlier is not kept when the lookup below
            // fails.
            camera = null;
            switch (PassType) {
                case 1:
                    // UI targets use the child named Camera under their hierarchy root.
                    Transform rootTransform = transformTarget.root;
                    Transform cameraTransform2 = rootTransform.FindChild("Camera");
                    if (null != cameraTransform2) {
                        camera = cameraTransform2.GetComponent<UnityEngine.Camera>();
                    }
                    break;
                case 2:
                    camera = App.Game.LogicSceneMgr.Camera.UnityCamera;
                    break;
                case 3:
                    Transform rootTransform3 = transformTarget.root;
                    Transform cameraTransform3 = rootTransform3.FindChild("Camera");
                    if (null != cameraTransform3) {
                        camera = cameraTransform3.GetComponent<UnityEngine.Camera>();
                    }
                    break;
                case 4:
                    // Case 4 finds its target in the scene by name but projects it with the UI
                    // root's camera.
                    GameObject pGameObject = GameObject.Find("UI Root/Camera");
                    if (null != pGameObject) {
                        camera = pGameObject.GetComponent<UnityEngine.Camera>();
                    }
                    break;
            }
            // The animation only starts after postponeTime has run out; until then OnGUI also
            // draws nothing.
            if (postponeTime >= 0) {
                postponeTime -= Time.deltaTime;
                return;
            }
            if (mArrowForwordDirection) {
                // Time climbs to the duration, then falls back to zero. A step can overshoot: with
                // a duration of 3, a time of 2.8 and a 0.4 s frame, it reaches 3.2 before the
                // direction flips.
                if (mAnimationTime < mAnimationDuring) {
                    mAnimationTime += Time.deltaTime;
                }
                else {
                    mArrowForwordDirection = false;
                    if (PassType == 3) {
                        //半个轮以后要彻底隐藏，不能反回来动
                        mAnimationTime = 0;
                        mArrowForwordDirection = true;
                    }
                }
            }
            else {
                if (mAnimationTime > 0) {
                    mAnimationTime -= Time.deltaTime;
                }
                else {
                    mArrowForwordDirection = true;
                }
            }
        }

        /// <summary>
        /// Returns null for PassType values outside 1 to 4, or when the frame or the named object
        /// is not found.
        /// </summary>
        public Transform GetTransform() {
            Transform transformTarget = null;
            switch (PassType) {
                case 1:
                case 3:
                    {
                        // UI-based types look up the guide's target frame and find mNameTarget as
                        // a path below that frame's root.
                        GUIFrame frame = App.Game.GUIFrameMgr.GetNewbieTargetFrame(mArrow.mFrameId);
                        if (frame == null)
                            return null;

                        GameObject uiGameObject = frame.Root;
                        if (null != uiGameObject) {
                            transformTarget = uiGameObject.transform.Find(mArrow.mNameTarget);
                        }
                    }
                    break;
                case 2:
                case 4:
                    // Scene-based types search the whole scene by name or path.
                    GameObject sceneObject = GameObject.Find(mArrow.mNameTarget);
                    if (null != sceneObject) {
                        transformTarget = sceneObject.transform;
                    }
                    break;
            }

            return transformTarget;
        }
    }

}
