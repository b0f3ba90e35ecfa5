/*
 * Defines guide steps, built from JSON, that find a scene object, fence input to it and show guide
 * UI. DoGuide drives a step: it runs FindTarget as a coroutine on GuideManager's behaviour, then
 * calls DisableOtherColliders and has the UI registered for Type build the view. StopGuide sets
 * StopSearch, which the click and drag search loops poll, so a stopped step can end without a
 * target. ScenarioGuideItem searches ahead for its NextKeyItem's target.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using LitJson;
using LittleEmpire2.GameLogic.UI;
using System.Linq;

namespace Guide
{

    /// <summary>
    /// Stop是中断控制用的。
    /// GameObject是获取的一些unity对象，上下文，之类的。
    /// </summary>
    public class GuideItem
    {
        public bool StopSearch = false;
        public int Type;
        public string TargetPath;
        public GameObject TargetObject;
        public string TipString;
        /// <summary>
        /// ScenarioGuideItem uses this to search ahead for the next key step's target.
        /// </summary>
        public GuideItem NextKeyItem;
        /// <summary>
        /// Start time of the current search, measured against GuideManager's TimeOutLimit.
        /// </summary>
        protected float findTime;
        /// <summary>
        /// Fired at most once per search, then cleared.
        /// </summary>
        public Action TimeOutCall;

        public virtual bool IsKeyNode()
        {
            return true;
        }

        /// <summary>
        /// Climbs to the hierarchy root and returns the first Camera found under it. A null target
        /// gives null.
        /// </summary>
        protected Camera GetRootCamera(GameObject target)
        {
            if (target == null)
                return null;
            var trans = target.transform;
            while (trans.parent != null)
                trans = trans.parent;
            return trans.GetComponentInChildren<Camera>();
        }

        public virtual IEnumerator FindTarget(Action call = null)
        {
            yield return null;
        }

        public virtual IEnumerator DoGuide()
        {
            yield return null;
        }

        public virtual void Parse(JsonData json)
        {
        }

        public virtual void StopGuide()
        {
            // 之后还有什么延续，归一处理
            StopSearch = true;
            // 移除监听器不能归一处理
        }
    }

    public class ClickGuideItem : GuideItem
    {
        public override IEnumerator FindTarget(Action call = null)
        {
            // The timer starts here and is not reset when a disabled camera sends the loop round
            // again, so the timeout covers the whole search. With TimeOutLimit 5, the first poll
            // past 5 s fires TimeOutCall.
            findTime = Time.realtimeSinceStartup;
            TargetObject = GameObject.Find(TargetPath);
            UnityEngine.Debug.Log("find target begin   " + TargetPath);
            while (true)
            {
                // GameObject.Find returns only active objects, so an inactive target keeps the
                // loop polling every 0.1 s.
                while (TargetObject == null && StopSearch == false)
                {
                    yield return new WaitForSeconds(0.1f);
                    TargetObject = GameObject.Find(TargetPath);
                    if (TimeOutCall != null)
                    {
                        var delta = Time.realtimeSinceStartup - findTime;
                        if (delta > GuideManager.Instance().TimeOutLimit)
                        {
                            TimeOutCall();
                            TimeOutCall = null;
                        }
                    }
                }
                var targetCamera = GetRootCamera(TargetObject);
                if (targetCamera == null)
                {
                    UnityEngine.Debug.Log("camera is null.");
                }
                else
                {
                    UnityEngine.Debug.Log("camera : " + targetCamera.enabled);
                }
                // A target whose root camera is disabled counts as not found and the search
                // repeats. A root with no camera is accepted.
                if (targetCamera != null && targetCamera.enabled == false)
                {
                    TargetObject = null;
                    continue;
                }
                break;
            }
            if (call != null)
                call();
        }

        public override IEnumerator DoGuide()
        {
            // Set on every run, so a new search can fire the timeout again after an earlier one
            // cleared it.
            this.TimeOutCall = GuideManager.Instance().OnFindTargetTimeOut;
            // StopSearch can end FindTarget with no target, so DoGuide loops until a target is
            // found or the step is stopped.
            do
            {
                yield return GuideManager.Instance().behaviour.StartCoroutine(FindTarget());
            } while (TargetObject == null && StopSearch == false);
            if (StopSearch)
                yield break;
            UnityEngine.Debug.Log("find targetObj: " + TargetObject.name + "  path: " + TargetPath + " disable colliders. ");

            // The listener is added before SendMessage so that it receives OnGuideTargetConfirm.
            if (TargetObject.GetComponent<GuideEventListener>() == null)
                TargetObject.AddComponent<GuideEventListener>();

            TargetObject.SendMessage("OnGuideTargetConfirm", null, SendMessageOptions.DontRequireReceiver);
            // Only the target is passed, leaving it clickable.
            GuideManager.Instance().DisableOtherColliders(new[] { TargetObject });
            // 显示ui
            GuideUI ui = GuideManager.Instance().GetGuideUI(this.Type);
            GameObject uiObj = ui.GenerateGuideUI(this);
            GuideManager.Instance().ShowGuideUI(uiObj);
        }

        public override void Parse(JsonData json)
        {
            this.Type = (int)json["type"];
            this.TargetPath = (string)json["path"];
            this.TipString = (string)json["tipStr"];
        }

        public override void StopGuide()
        {
            base.StopGuide();
            if (TargetObject != null)
            {
                // 这里不用Destroy是因为，如果卡顿，下一帧才销毁，那么Destroy之后，马上移除檫UIevent响应，又会yy响应EventObj。
                var listenrs = TargetObject.GetComponents(typeof(GuideEventListener));
                foreach (var lis in listenrs)
                    GameObject.DestroyImmediate(lis);
            }
        }
    }

    public class DragGuideItem : GuideItem
    {
        public string From;
        public GameObject FromObj;
        public string To;
        public GameObject ToObj;
        public override IEnumerator FindTarget(Action call = null)
        {
            // To is searched only after From is found. This class sets no TimeOutCall, so a drag
            // search never times out.
            FromObj = GameObject.Find(From);
            // When stopped, From or To can stay null and DoGuide then returns without using them.
            while (FromObj == null && StopSearch == false)
            {
                UnityEngine.Debug.Log("Can't find target once.");
                yield return new WaitForSeconds(0.1f);
                FromObj = GameObject.Find(From);
            }

            ToObj = GameObject.Find(To);
            while (ToObj == null && StopSearch == false)
            {
                UnityEngine.Debug.Log("Can't find target once.");
                yield return new WaitForSeconds(0.1f);
                ToObj = GameObject.Find(To);
            }

            if (call != null)
                call();
        }

        public override IEnumerator DoGuide()
        {
            yield return GuideManager.Instance().behaviour.StartCoroutine(FindTarget());
            if (StopSearch)
                yield break;

            UnityEngine.Debug.Log("targetObj: " + FromObj.name + "  path: " + From);

            // Both ends of the drag are passed.
            GuideManager.Instance().DisableOtherColliders(new GameObject[] { FromObj, ToObj });

            // 显示ui
            GuideUI ui = GuideManager.Instance().GetGuideUI(this.Type);
            GameObject uiObj = ui.GenerateGuideUI(this);
            GuideManager.Instance().ShowGuideUI(uiObj);

            // A listener already on ToObj keeps its own Type and Guide.
            if (ToObj.GetComponent<GuideEventListener>() == null)
            {
                GuideEventListener lis = ToObj.AddComponent<GuideEventListener>();
                lis.Type = (int)ListenType.DragListener;
                lis.Guide = this;
            }
        }

        public override void Parse(JsonData json)
        {
            this.Type = (int)json["type"];
            this.From = (string)json["from"];
            this.To = (string)json["to"];
            this.TipString = (string)json["tipStr"];
        }
    }

    public class ScenarioGuideItem : GuideItem
    {

        public int StoryGid;
        public override bool IsKeyNode()
        {
            return false;
        }

        public override IEnumerator DoGuide()
        {
            // Waiting for the next key item's target holds this step until that target exists; the
            // timeout callback is set on that item.
            if (NextKeyItem != null)
            {
                NextKeyItem.TimeOutCall = GuideManager.Instance().OnFindTargetTimeOut;
                yield return GuideManager.Instance().behaviour.StartCoroutine(NextKeyItem.FindTarget());
            }
            else
                yield return true;
            // No objects are passed here, unlike the click and drag steps, which pass their
            // targets.
            GuideManager.Instance().DisableOtherColliders(new GameObject[0]);
            // 显示ui
            GuideUI ui = GuideManager.Instance().GetGuideUI(this.Type);
            // The returned object is not passed to ShowGuideUI.
            ui.GenerateGuideUI(this);
        }

        public override void Parse(JsonData json)
        {
            this.Type = (int)json["type"];
            // The "storyId" key feeds StoryGid.
            this.StoryGid = (int)json["storyId"];
        }
    }
}
