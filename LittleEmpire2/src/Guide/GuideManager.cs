/*
 * Runs in-game tutorial guides through a lazily created singleton. JSON step lists arrive through
 * PrepareGuideJson. Each step becomes an instance of the class registered for its "type", and the
 * finished guide waits in a queue. ActiveGuide takes the head of the queue, finds or builds the
 * persistent GuideBehaviour host, and waits until the first key node's target is found. A List
 * enumerator then walks the steps: each NextStep destroys the previous overlay and runs the next
 * item's DoGuide coroutine on the host. When the steps run out it fires OnGuideFinish, re-enables
 * colliders two frames later and tries the next queued guide; Reset tears all of this down, host
 * object included.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using System.IO;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LitJson;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;

namespace Guide
{
    public class GuideManager
    {
        /// <summary>
        /// Singleton instance, created on the first call to Instance().
        /// </summary>
        private static GuideManager manager;
        /// <summary>
        /// Host MonoBehaviour for every guide coroutine, assigned in InitComponent. NextStep and
        /// ShowGuideUI use it directly, so InitComponent must run before a guide starts.
        /// </summary>
        public GuideBehaviour behaviour;
        public Camera UICamera;

        // 新手引导UI，用来防止新手引导UI错误的留在界面上
        GameObject LastGuideUI = null;

        //开发者工具专用的自动引导
        public bool AutoGuide = false;

        // 新手引导已结束
        public event Action OnGuideFinish;
        /// <summary>
        /// Receives the object passed to PostOnNextStep and the zero-based index of the current
        /// step, or -1 when no step is running. Reset clears all subscribers.
        /// </summary>
        public event Action<GameObject,int> onNextStep;
        private event Action<GameObject> OnDisableOtherColliders;
        /// <summary>
        /// One-shot handler: OnFindTargetTimeOut calls it once and then clears it, so it must be
        /// assigned again for the next timeout.
        /// </summary>
        public Action FindTargetTimeOutCallback;

        private GuideSum currentGuide;
        /// <summary>
        /// Mutable struct enumerator stored in a field, so MoveNext in NextStep advances this field
        /// itself; a local copy would not move the guide forward. Before any guide starts it is the
        /// default value, and its Current is null.
        /// </summary>
        private List<GuideItem>.Enumerator guideEnumerator;

        /// <summary>
        /// Maps a GuideItemType value to the GuideUI that builds that step's overlay; the first
        /// registration for a type wins.
        /// </summary>
        private Dictionary<int, GuideUI> uiDict = new Dictionary<int, GuideUI>();
        /// <summary>
        /// Maps the integer "type" of a JSON step to the GuideItem class that ParseGuideList
        /// instantiates for it.
        /// </summary>
        private Dictionary<int, Type> itemDict = new Dictionary<int, Type>();

        /// <summary>
        /// UI camera corners converted into the host's local space by InitComponent; ShowGuideUI
        /// hands them to every overlay through OnShowGuideUI.
        /// </summary>
        public List<Vector3> Corners = new List<Vector3>();

        public float TimeOutLimit = 20f; // 新手引导最大截获时间
        /// <summary>
        /// Gids already accepted by PrepareGuideJson; a repeated gid is ignored until Reset clears
        /// this list.
        /// </summary>
        private List<int> receivedIds = new List<int>();
        /// <summary>
        /// Queue of parsed guides; ActiveGuide only ever starts index 0.
        /// </summary>
        List<GuideSum> prepareGuides = new List<GuideSum>();

        bool currentStepDisableCollider = false; // 当前step是否设置了他colliders
        /// <summary>
        /// Key-node items whose target search is still running. While any are here ActiveGuide
        /// starts nothing, and Reset sets StopSearch on each so their callbacks do not start a
        /// guide.
        /// </summary>
        List<GuideItem> trySearchItems = new List<GuideItem>();

        public bool InGuide { get; private set; }

        /// <summary>
        /// 判断特定时间点有没有下达存储的新手引导
        /// </summary>
        public bool HaveGuideData { get { return prepareGuides.Count > 0 || InGuide; } }
        public GuideSum CurrentGuide { get { return currentGuide; } private set { } }

        private GuideManager()
        {

        }

        /// <summary>
        /// Registers the built-ins on creation: type 0 gets the click item and the arrow UI, and
        /// Drag and Scenario get their own pairs. GuideExtension.init is set on every call, not
        /// just the first.
        /// </summary>
        public static GuideManager Instance()
        {
            if (manager == null)
            {
                manager = new GuideManager();
                manager.RegisterUI(0, new GuideUITestImp());
                manager.RegisterUI((int)GuideItemType.Drag, new DragGuideUIImp());
                manager.RegisterUI((int)GuideItemType.Scenario, new ScenarioGuideUIImp());

                manager.RegisterItem(0, typeof(ClickGuideItem));
                manager.RegisterItem((int)GuideItemType.Drag, typeof(DragGuideItem));
                manager.RegisterItem((int)GuideItemType.Scenario, typeof(ScenarioGuideItem));
            }

            GuideExtension.init = true;

            return manager;
        }

        public GuideUI GetGuideUI(int type)
        {
            GuideUI ret;
            if (uiDict.TryGetValue(type, out ret))
            {
                return ret;
            }

            return null;
        }

        // 根据情况随时需要清除回调,以避免重复触发otherEvent的回调
        public void ClearFinishEvent()
        {
            OnGuideFinish = null;
        }

        /// <summary>
        /// Order matters: searches are stopped first so pending FindTarget callbacks skip
        /// ActiveGuideReal, then the running item is stopped. Clearing receivedIds lets the same
        /// gids be prepared again. Both events lose their subscribers, so listeners must subscribe
        /// again after a reset.
        /// </summary>
        public void Reset()
        {
            foreach (var i in trySearchItems)
            {
                i.StopSearch = true;
            }

            trySearchItems.Clear();

            if (guideEnumerator.Current != null)
            {
                guideEnumerator.Current.StopGuide();
            }

            receivedIds.Clear();
            prepareGuides.Clear();
            currentGuide = null;

            onNextStep = null;
            OnGuideFinish = null;

            DestroyGuideUI();
            InGuide = false;

            EnableColliders();

            // The host is deactivated before Destroy because Destroy only takes effect at the end
            // of the frame, and GameObject.Find skips inactive objects. A later InitComponent in
            // the same frame therefore builds a fresh host instead of picking up the dying one.
            if (behaviour != null && behaviour.gameObject != null)
            {
                behaviour.gameObject.SetActive(false);
                UnityEngine.GameObject.Destroy(behaviour.gameObject);
            }

            Corners.Clear();
        }

        public void StopGuide()
        {
            Reset();
        }

        /// <summary>
        /// A duplicate type is logged and ignored, so the first GuideUI registered for a type stays
        /// in effect.
        /// </summary>
        public void RegisterUI(int type, GuideUI ui)
        {
            if (uiDict.ContainsKey(type))
            {
                Debug.Log("<color=yellow>type: " + type + " already registered. </color>");
                return;
            }

            uiDict.Add(type, ui);
        }

        public void RegisterItem(int type, System.Type itemType)
        {
            if (itemDict.ContainsKey(type))
            {
                Debug.Log("<color=yellow>type: " + type + " already registered. </color>");
                return;
            }

            itemDict.Add(type, itemType);
        }

        /// <summary>
        /// Resetting currentStepDisableCollider here means the deferred collider re-enable is
        /// skipped only when the new step calls DisableOtherColliders itself. At the end of the
        /// list, InGuide is cleared before ActiveGuide runs, because ActiveGuide returns early
        /// while a guide is marked running.
        /// </summary>
        public void NextStep()
        {
            DestroyGuideUI();
            currentStepDisableCollider = false;

            if (!guideEnumerator.MoveNext())
            {
                InGuide = false;

                UnityEngine.Debug.Log("Guide is finished.");

                if (OnGuideFinish != null)
                {
                    OnGuideFinish();
                }

                // The re-enable is deferred, so the first step of a guide started by the
                // ActiveGuide call below can disable colliders first and keep that restriction.
                behaviour.StartCoroutine(EnableCollidersNextFrame());

                ActiveGuide();
            }
            else
            {
                behaviour.StartCoroutine(guideEnumerator.Current.DoGuide());
            }
        }

        public GuideItem CurrentGuideItem()
        {
            return guideEnumerator.Current;
        }

        /// <summary>
        /// Reuses an object named "GuideBehaviour" if one is active; otherwise it instantiates the
        /// GuideUIRoot resource and gives it that name so the next Find returns it. That object
        /// survives scene loads.
        /// </summary>
        private void InitComponent()
        {
            var guideBehaviour = GameObject.Find("GuideBehaviour");

            if (guideBehaviour == null)
            {
                guideBehaviour = UnityEngine.Object.Instantiate(Resources.Load("GuideUIRoot")) as GameObject;
                guideBehaviour.name = "GuideBehaviour";
                guideBehaviour.AddComponent<GuideBehaviour>();
                UnityEngine.Object.DontDestroyOnLoad(guideBehaviour);
            }

            behaviour = guideBehaviour.GetComponent<GuideBehaviour>();

            // 前置相机的机制
            this.UICamera = guideBehaviour.GetComponentInChildren<Camera>();

            Corners.Clear();
            var corners = this.UICamera.GetWorldCorners();
            foreach (var corner in corners)
            {
                // Corners are stored in the host's local space because ShowGuideUI parents every
                // overlay under the host, so overlays can use them without converting.
                Corners.Add(behaviour.transform.InverseTransformPoint(corner));
            }
        }

        // TYPE不传，后续应统一
        public void PrepareGuideJson(int gid, string json, GuideSum.Type type = GuideSum.Type.force)
        {
            if (receivedIds.Contains(gid))
            {
                Debug.LogWarning("prevent guide : " + gid);
                return;
            }

            Debug.Log(json);

            List<GuideItem> list = ParseGuideList(json);

            if (list == null || list.Count <= 0)
            {
                return;
            }

            GuideSum guide = new GuideSum();
            guide.Init(list, type);
            guide.GuideGid = gid;
            receivedIds.Add(gid);

            prepareGuides.Add(guide);
        }

        /// <summary>
        /// Starts nothing while a guide is running, a key-node search is pending or the queue is
        /// empty.
        /// </summary>
        public void ActiveGuide()
        {
            if (InGuide)
            {
                return;
            }

            if (trySearchItems.Count > 0)
            {
                return;
            }

            if (prepareGuides.Count <= 0)
            {
                return;
            }

            InitComponent();

            // prepared && try to guide && delay
            GuideSum guide = prepareGuides[0];
            behaviour.StartCoroutine(tryGuideList(guide));
        }

        /// <summary>
        /// A guide with no key node is dropped from the queue without running. Otherwise the guide
        /// starts only once FindTarget reports the first key node's target. ActiveGuideReal then
        /// runs the whole list from the first step, including the steps before that key node.
        /// </summary>
        private IEnumerator tryGuideList(GuideSum guide)
        {
            if (guide == null || guide.GuideList == null || guide.GuideList.Count <= 0)
            {
                yield break;
            }

            if (InGuide)
            {
                yield break;
            }
            // get first key node
            int find = guide.GuideList.FindIndex((e) => { return e.IsKeyNode(); });

            if (find == -1)
            {
                prepareGuides.Remove(guide);
                yield break;
            }

            GuideItem item = guide.GuideList[find];
            trySearchItems.Add(item);
            yield return behaviour.StartCoroutine(item.FindTarget(() =>
            {
                prepareGuides.Remove(guide);
                trySearchItems.Remove(item);

                // StopSearch is set only by Reset, which has already cleared the queue, so the
                // Remove calls above do no harm in that case.
                if (!item.StopSearch)
                {
                    ActiveGuideReal(guide);
                }
            }));
        }

        /// <summary>
        /// Skips the queue, the gid check and the key-node wait: it reads the file and starts a
        /// force guide at once, even while InGuide is true, replacing the current enumerator.
        /// </summary>
        public void ActiveGuide(string file)
        {
            InitComponent();

            string text = File.ReadAllText(file);
            List<GuideItem> list = ParseGuideList(text);
            GuideSum guide = new GuideSum();
            guide.Init(list, GuideSum.Type.force);

            ActiveGuideReal(guide);
        }

        public void ActiveGuideJSON(string json)
        {
            InitComponent();

            List<GuideItem> list = ParseGuideList(json);
            GuideSum guide = new GuideSum();
            guide.Init(list, GuideSum.Type.force);

            ActiveGuideReal(guide);
        }

        /// <summary>
        /// A fresh enumerator sits before the first element, so the NextStep call moves it onto
        /// step one and runs it.
        /// </summary>
        void ActiveGuideReal(GuideSum list)
        {
            InGuide = true;

            currentGuide = list;
            guideEnumerator = currentGuide.GuideList.GetEnumerator();

            NextStep();
        }

        /// <summary>
        /// Expects a JSON array of objects, each with an integer "type". Invalid JSON returns null
        /// rather than an empty list, and unregistered types are logged and skipped. Each non-key
        /// item gets NextKeyItem set to the next key item after it: for A, B (non-key), C (key), D
        /// (non-key), A and B point to C, while D keeps its default.
        /// </summary>
        public List<GuideItem> ParseGuideList(string data)
        {
            List<GuideItem> list = new List<GuideItem>();

            List<GuideItem> temp = new List<GuideItem>();
            JsonData jd = null;

            try
            {
                jd = JsonMapper.ToObject(data);
            }
            catch (Exception e)
            {
                Debug.LogError(e.ToString());
                return null;
            }
            foreach (JsonData item in jd)
            {
                int type = (int)item["type"];
                Type itemType = null;
                itemDict.TryGetValue(type, out itemType);
                if (itemType == null)
                {
                    Debug.LogError("Can't find guideItemType which type is : " + type);
                    continue;
                }

                GuideItem cache = (GuideItem)Activator.CreateInstance(itemType);

                cache.Parse(item);
                list.Add(cache);
                if (!cache.IsKeyNode())
                {
                    temp.Add(cache);
                }

                if (cache.IsKeyNode())
                {
                    temp.ForEach((e) => { e.NextKeyItem = cache; });
                    temp.Clear();
                }
            }

            return list;
        }

        /// <summary>
        /// Resources.FindObjectsOfTypeAll also returns inactive objects, and the hideFlags check
        /// limits the change to colliders Unity does not mark hidden. Only colliders whose own
        /// GameObject is in objs stay enabled, so colliders on their children are disabled too.
        /// </summary>
        public void DisableOtherColliders(params GameObject[] objs)
        {
            currentStepDisableCollider = true;

            BoxCollider[] array = (BoxCollider[])Resources.FindObjectsOfTypeAll(typeof(BoxCollider));
            for (int i = 0; i < array.Length; i++)
            {
                BoxCollider collider = array[i];
                if (collider.hideFlags == HideFlags.None)
                {
                    if (objs.Contains(collider.gameObject))
                    {
                        collider.enabled = true;
                    }
                    else
                    {
                        collider.enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Climbs to the root of obj's hierarchy and, among the active BoxColliders under it,
        /// leaves only obj's enabled. The root's own collider is left unchanged.
        /// </summary>
        void DisableOC1(GameObject obj)
        {
            if (obj == null)
            {
                return;
            }

            // 找到top
            Transform last = obj.transform;
            while (last.parent != null)
            {
                last = last.parent;
            }

            BoxCollider[] ars = last.GetComponentsInChildren<BoxCollider>();
            for (int i = 0; i < ars.Length; i++)
            {
                if (ars[i].transform == last)
                {
                    continue;
                }

                if (ars[i].gameObject == obj)
                {
                    ars[i].enabled = true;
                }
                else
                {
                    ars[i].enabled = false;
                }
            }

            if (OnDisableOtherColliders != null)
            {
                OnDisableOtherColliders(obj);
            }
        }

        /// <summary>
        /// If the step that started meanwhile disabled colliders itself, its restriction is kept.
        /// </summary>
        IEnumerator EnableCollidersNextFrame()
        {
            yield return null;
            yield return null; // 延迟 2 frame，无原因

            // 若当前step设置了他的collders，则保留
            if (currentStepDisableCollider)
            {
                yield break;
            }

            EnableColliders();
        }

        /// <summary>
        /// Enables every BoxCollider found with no hideFlags, whatever disabled it.
        /// </summary>
        public void EnableColliders()
        {
            BoxCollider[] array = (BoxCollider[])Resources.FindObjectsOfTypeAll(typeof(BoxCollider));
            for (int i = 0; i < array.Length; i++)
            {
                BoxCollider collider = array[i];
                if (collider.hideFlags == HideFlags.None)
                {
                    collider.enabled = true;
                }
            }
        }

        /// <summary>
        /// Recording the object as LastGuideUI lets the next DestroyGuideUI remove it. SendMessage
        /// with DontRequireReceiver lets an overlay ignore the corners.
        /// </summary>
        public void ShowGuideUI(GameObject obj)
        {
            LastGuideUI = obj;

            obj.transform.parent = behaviour.transform;
            obj.transform.localScale = Vector3.one;
            obj.SendMessage("OnShowGuideUI", Corners, SendMessageOptions.DontRequireReceiver);
        }

        public void DestroyGuideUI()
        {
            // 如果有新手引导UI，则销毁新手引导UI
            if (LastGuideUI != null)
            {
                UnityEngine.GameObject.Destroy(LastGuideUI);
                LastGuideUI = null;
            }
        }

        /// <summary>
        /// 通知下一步
        /// </summary>
        /// <param name="obj"></param>
        public void PostOnNextStep(GameObject obj)
        {
            // IndexOf returns the first match, so an item listed twice reports its earlier
            // position.
            int stepIndex = -1;
            if (currentGuide != null && currentGuide.GuideList != null && guideEnumerator.Current != null)
            {
                stepIndex = currentGuide.GuideList.IndexOf(guideEnumerator.Current);
            }
            if (onNextStep != null)
            {
                onNextStep.Invoke(obj, stepIndex);
            }
        }

        /// <summary>
        /// Re-enables colliders so the screen stays usable after a failed target search.
        /// </summary>
        public void OnFindTargetTimeOut()
        {
            Debug.LogError("OnFindTargetTimeOut");
            GuideManager.Instance().EnableColliders();
            if (FindTargetTimeOutCallback != null)
            {
                FindTargetTimeOutCallback();
                FindTargetTimeOutCallback = null;
            }
        }
    }
}
