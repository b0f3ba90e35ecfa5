/*
 * Adds a click guide step that also carries a story id and a voice, plus the UI builder for it;
 * both are registered under GuideType.BeautyClick in GuideExtension.
 * BeautyClickGuideUIImp.GenerateGuideUI spawns the arrow prefab and starts its dialogue with the
 * step's story id and voice. The SetArrow coroutine then keeps the arrow on the step's target.
 */
using UnityEngine;
using System.Collections;
using LitJson;
using System.Collections.Generic;
using System;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic;

namespace Guide
{
	public class BeautyClickGuideItem: ClickGuideItem
    {
        public string Voice;
        public int StoryId;

        /// <summary>
        /// Reads the keys BeautyClickRecordTool writes. Unlike ClickGuideItem.Parse it reads no
        /// tipStr, so TipString stays null.
        /// </summary>
        public override void Parse(JsonData json)
        {
            this.Type = (int)json["type"];
            this.TargetPath = (string)json["path"];
            this.StoryId = (int)json["storyId"];
            this.Voice = (string)json["voice"];
        }
    }

    public class BeautyClickGuideUIImp : GuideUITestImp
    {
        public override GameObject GenerateGuideUI(GuideItem item)
        {
            base.item = item;
            GameObject target = item.TargetObject;

            GameObject arrow = UnityEngine.Object.Instantiate(Resources.Load("GuideUI_BeautyArrow")) as GameObject;
            GUIFrameBuilder.TransformLanguage(arrow);

            // The cast throws InvalidCastException if this UI is handed any other item type.
            var BeautyClickIm = (BeautyClickGuideItem)item;
            var arrowBehaviour = arrow.GetComponent<BeautyArrowBehaviour>();
            arrowBehaviour.InitArrow(BeautyClickIm.StoryId, BeautyClickIm.Voice);

            // The coroutine runs on the arrow's own behaviour, so destroying the arrow stops it.
            arrowBehaviour.StartCoroutine(SetArrow(target, arrow));
            Vector3 position;
            int width, height;
            CaculateTargetPosSize(target, out position, out width, out height);
            arrow.transform.position = position;

            return arrow;
        }

        IEnumerator SetArrow(GameObject target, GameObject arrowObj)
        {
            // The loop has no bound; it ends only when checkTargetNull reports the target gone,
            // which is checked both before and after each wait.
            for (int i = 0; ; i++)
            {
                if (checkTargetNull(target))
                {
                    break;
                }
                // 放在五帧之间的计算性能
                Vector3 guidePos;
                int width, height;
                CaculateTargetPosSize(target, out guidePos, out width, out height);
                arrowObj.transform.position = guidePos;
                // The first five passes (i from 0 to 4) reposition every frame, later passes every
                // 0.1 s. Width and height are not used.
                if (i < 5)
                    yield return null;
                else
                    yield return new WaitForSeconds(0.1f);

                if (checkTargetNull(target))
                {
                    break;
                }
            }
        }
    }
}
