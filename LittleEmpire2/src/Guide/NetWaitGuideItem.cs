/*
 * A non-key guide step that only has the UI registered for its Type build itself. With
 * NetWaitGuideUIImp that sets a net-wait flag and returns null. DoGuide then waits one frame.
 * Parse reads only the type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using System.Collections;
using LittleEmpire2.GameLogic.UI;

namespace Guide
{
    public class NetWaitGuideItem : GuideItem
    {
        public override bool IsKeyNode()
        {
            return false;
        }

        public override IEnumerator DoGuide()
        {
            GuideUI ui = GuideManager.Instance().GetGuideUI(this.Type);
            GameObject uiObj = ui.GenerateGuideUI(this);
            yield return null;
        }

        public override void Parse(LitJson.JsonData json)
        {
            Type = (int)json["type"];
        }
    }
}
