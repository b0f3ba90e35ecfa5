using System;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Base of every screen. GUIFrameID builds one per id; GUIFrameMgr loads it (TestLoad), stacks it
    /// (SetDepth, SetPosition) and shows or closes it (Active, DeActive). The prefab root carries the
    /// screen's wrapper, which CallWapperFunction reaches by method name.
    /// </summary>
    public class GUIFrame
    {
        protected int id;
        protected GameObject root;
        protected bool isModal = false;
        protected bool needBlurScene = true;
        protected bool haveShowAnimation = true;
        /// <summary>
        /// Whether the city scene should stand still while this frame is open; a frame that lets
        /// the player keep working the scene (ExpandTerrainFrame) turns it off.
        /// </summary>
        protected bool pauseLogicSceneManager = true;
        protected ENeedResBarType needResBarType = ENeedResBarType.eIgnore;
        public bool needNotice = false;

        private UnityEngine.Camera camera;
        private float topDepth;
        private bool isActive;

        public GUIFrame(int id)
        {
            this.id = id;
        }

        public int ID
        {
            get { return id; }
        }

        public GameObject Root
        {
            get { return root; }
        }

        public bool IsModal
        {
            get { return isModal; }
        }

        public bool IsActive
        {
            get { return isActive; }
        }

        public UnityEngine.Camera Camera
        {
            get { return camera; }
        }

        public float TopDepth
        {
            get { return topDepth; }
        }

        public ENeedResBarType NeedResBarType
        {
            get { return needResBarType; }
        }

        public bool HaveShowAni
        {
            get { return haveShowAnimation; }
        }

        public bool PauseLogicSceneManager
        {
            get { return pauseLogicSceneManager; }
        }

        /// <summary>
        /// The id of the frame this one is drawn inside while that frame is shown; 0 for none.
        /// </summary>
        public int AttachID { get; set; }

        public bool IsCloseAniDone { get; set; }

        public bool IgnoreShowAniOnce { get; set; }

        public GUIFrameID.GUIFrameConf FrameConf { get; set; }

        /// <summary>
        /// Loads the prefab once while the screen stands, translates its "i#" labels and binds the screen's wrapper. The
        /// root stays hidden until Active, or until its wrapper is called while the screen is open or opening.
        /// </summary>
        public void TestLoad()
        {
            if (root != null || FrameConf == null)
            {
                return;
            }
            root = UnityEngine.Object.Instantiate(Resources.Load(FrameConf.Prefabname)) as GameObject;
            if (root == null)
            {
                return;
            }
            root.SetActive(false);
            GUIFrameBuilder.TransformLanguage(root);
            camera = root.GetComponentInChildren<UnityEngine.Camera>(true);
            if (camera == null)
            {
                camera = root.AddComponent<UnityEngine.Camera>();
            }
            if (haveShowAnimation)
            {
                GUIShowAnim showAnim = camera.GetComponent<GUIShowAnim>();
                if (showAnim != null)
                {
                    showAnim.SetFrame(this);
                }
            }
            Type wrapperType = FindWrapperType();
            // The prefab holds the wrapper's data twin, when it has one, which binds the wrapper.
            Type dataType = wrapperType == null ? null : CodeUpdateManager.FindBehaviourType("XData" + wrapperType.Name);
            if (dataType != null && root.GetComponent(dataType) == null)
            {
                root.AddComponent(dataType);
            }
            if (wrapperType != null && root.GetComponent(wrapperType) == null)
            {
                root.AddComponent(wrapperType);
            }
        }

        /// <summary>
        /// Wrappers that the prefab holds under a name other than the frame's.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, string> PrefabWrapperNames = new System.Collections.Generic.Dictionary<string, string>
        {
            { "AccountRegisterFrame", "RegisterAccountFrameWapper" },
            { "AccountChangePasswordFrame", "ChangePasswordFrameWapper" },
            { "NetErrorDialogFrame", "CommonDialogFrameWrapper" },
        };

        /// <summary>
        /// The wrapper is the MonoBehaviour named after the frame's type, as in RuneActiveFrameWrapper
        /// or HeroInformationFrameWapper.
        /// </summary>
        private Type FindWrapperType()
        {
            string name = FrameConf.TypeName;
            string prefabWrapper;
            if (PrefabWrapperNames.TryGetValue(name, out prefabWrapper))
            {
                return CodeUpdateManager.FindBehaviourType(prefabWrapper);
            }
            string shortName = name.EndsWith("Frame") ? name.Substring(0, name.Length - 5) : name;
            foreach (string candidate in new string[] { name + "Wrapper", name + "Wapper", shortName + "Wrapper", shortName + "Wapper" })
            {
                Type type = CodeUpdateManager.FindBehaviourType(candidate);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }

        public virtual void Active()
        {
            TestLoad();
            isActive = true;
            IsCloseAniDone = false;
            if (root != null)
            {
                root.SetActive(true);
            }
        }

        /// <summary>
        /// A closed screen goes, as its wrappers' OnDestroy expect: it is loaded anew when it opens again.
        /// </summary>
        public virtual void DeActive()
        {
            isActive = false;
            if (root != null)
            {
                root.SetActive(false);
                UnityEngine.Object.Destroy(root);
                root = null;
            }
        }

        public virtual void Update()
        {
        }

        /// <summary>
        /// Returns true when the frame consumed the back button; by default it does not.
        /// </summary>
        public virtual bool OnAndroidBackButton()
        {
            return false;
        }

        internal virtual void RegisterHandlers(GUIMsgMgr mgr)
        {
        }

        internal virtual void UnRegisterHandlers(GUIMsgMgr mgr)
        {
        }

        /// <summary>
        /// Calls the wrapper's method of that name, with param when it takes one.
        /// </summary>
        public virtual void CallWapperFunction(string funName, object param = null)
        {
            TestLoad();
            if (root != null)
            {
                // A screen that is open or opening is shown first, as the engine's prefabs load shown, so that the
                // rows which the call makes take their data.
                if (App.Game.GUIFrameMgr.IsActive(id))
                {
                    root.SetActive(true);
                }
                root.SendMessage(funName, param, SendMessageOptions.DontRequireReceiver);
            }
        }

        /// <summary>
        /// Plays the closing zoom of the camera's GUIShowAnim, which closes the frame when done;
        /// without one the frame closes at once.
        /// </summary>
        public void PlayCloseAnimation()
        {
            GUIShowAnim showAnim = camera != null ? camera.GetComponent<GUIShowAnim>() : null;
            if (showAnim != null && showAnim.enabled && root != null && root.activeInHierarchy)
            {
                showAnim.PlayCloseAni();
            }
            else
            {
                IsCloseAniDone = true;
                App.Game.GUIFrameMgr.DeActive(id, true);
            }
        }

        /// <summary>
        /// Runs action after delaySec seconds of the game's frames.
        /// </summary>
        public void ExecuteLater(Action action, float delaySec = 0f)
        {
            LittleEmpire2.UnityEx.TimingExtension.ExecuteLater(App.Main, action, delaySec);
        }

        public void ExecuteNextFrame(Action action)
        {
            LittleEmpire2.UnityEx.TimingExtension.ExecuteNextFrame(App.Main, action);
        }

        public void SetDepth(int depth)
        {
            topDepth = depth;
            if (camera != null)
            {
                camera.depth = depth;
            }
        }

        public void SetPosition(Vector3 pos)
        {
            if (root != null)
            {
                root.transform.position = pos;
            }
        }

        public Vector3 GetPosition()
        {
            return root != null ? root.transform.position : Vector3.zero;
        }
    }
}
