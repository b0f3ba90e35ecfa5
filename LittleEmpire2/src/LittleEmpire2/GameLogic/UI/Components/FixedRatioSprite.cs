/*
 * Scales this object once, after start, so its UISprite appears as tall as RefHeightSprite. It
 * then tells UpdateListener, through an OnChildrenLayoutChange message, that the layout changed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace LittleEmpire2.GameLogic.UI.Components
{
    [RequireComponent(typeof(UISprite))]
    public class FixedRatioSprite : MonoBehaviour
    {
        public UISprite RefHeightSprite;
        public GameObject UpdateListener;

        // Use this for initialization
        void Start()
        {
            StartCoroutine(AdjustHeight());
        }

        private IEnumerator AdjustHeight()
        {
            // Resumes on a later frame, so heights set during other Start calls are read.
            yield return new WaitForSeconds(0f);

            var sprite = this.GetComponent<UISprite>();
            if (RefHeightSprite != null && RefHeightSprite.height > 0)
            {
                // Example: a reference height of 60 and an own height of 40 give scale 1.5 on x
                // and y, with z kept.
                float heightRatio = (float)RefHeightSprite.height / sprite.height;
                Vector3 s = transform.localScale;
                s.x = heightRatio; s.y = heightRatio;
                transform.localScale = s;

                sprite.MarkAsChanged();
                if (UpdateListener != null)
                {
                    UpdateListener.SendMessage("OnChildrenLayoutChange", SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }

}
