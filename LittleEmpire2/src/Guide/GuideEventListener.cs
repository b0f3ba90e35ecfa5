/*
 * Turns a player's click or drop on a guide target into the next guide step.
 * ClickGuideItem.DoGuide and DragGuideItem.DoGuide attach it; drag listeners get Type DragListener
 * and Guide set. The first matching event disables and destroys the component, then calls
 * GuideManager's PostOnNextStep and NextStep. With AutoGuide on, OnGuideTargetConfirm fakes that
 * event after half a second.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Guide
{
    /// <summary>
    /// 用来监听UI点击事件。
    /// </summary>
    public class GuideEventListener : MonoBehaviour
    {
        public int Type;
        public GuideItem Guide;

        void Start()
        {

        }

        void Update()
        {

        }

        void OnClick()
        {
            // Drag listeners ignore clicks; only OnDrop advances them.
            if (this.Type == (int)ListenType.DragListener)
            {
                return;
            }
            // 只响应一次。
            if (this.enabled)
            {
                // Destroy takes effect at frame end, so enabled guards against a second event in
                // the same frame. gameObject is still usable on the lines below.
                this.enabled = false;
                UnityEngine.Debug.Log("GuideEventListener Onclick, call nextStep func here.");
                GameObject.Destroy(this);
                GuideManager.Instance().PostOnNextStep(this.gameObject);
                GuideManager.Instance().NextStep();
            }

        }

        void OnDrop(GameObject fromObj)
        {
            UnityEngine.Debug.Log("guidelistener OnDrop");
            DragGuideItem guide = (DragGuideItem)this.Guide;
            // Type is tested first, so guide is never dereferenced for click listeners, whose
            // Guide may be unset.
            if (this.Type != (int)ListenType.DragListener || guide.ToObj != this.gameObject)
            {
                return;
            }
            if (guide.FromObj != fromObj)
                return;

            // 只响应一次。
            if (this.enabled)
            {
                this.enabled = false;
                UnityEngine.Debug.Log("GuideEventListener Onclick, call nextStep func here.");
                GameObject.Destroy(this);
                GuideManager.Instance().PostOnNextStep(fromObj);
                GuideManager.Instance().NextStep();
            }
        }

        /// <summary>
        /// ClickGuideItem.DoGuide sends this right after it adds the component.
        /// </summary>
        void OnGuideTargetConfirm()
        {
            if (GuideManager.Instance().AutoGuide)
            {
                StartCoroutine(notifyLater());
            }
        }

        System.Collections.IEnumerator notifyLater()
        {
            yield return new WaitForSeconds(0.5f);
            if (this.Type == (int)ListenType.DragListener)
            {
                // The faked drop passes FromObj as its source, so OnDrop's FromObj check passes.
                UICamera.Notify(this.gameObject, "OnDrop", ((DragGuideItem)this.Guide).FromObj);
                yield break;
            }
            UICamera.Notify(this.gameObject,"OnClick", null);
        }
    }

}
