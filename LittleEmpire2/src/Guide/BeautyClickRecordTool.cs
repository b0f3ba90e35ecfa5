/*
 * Records a beauty-click guide step: clicking an object emits JSON with type 3, the object's path,
 * StoryGid and Voice, in the shape BeautyClickGuideItem.Parse reads.
 */
using UnityEngine;
using System;
using LitJson;
using LittleEmpire2.Base.Util;

namespace Guide
{
    public class BeautyClickRecordTool : ClickRecordTool
    {
        // 配置中是guide的guid
        protected int StoryGid;
        protected string Voice = string.Empty;
        public BeautyClickRecordTool()
        {
            ToolName = "BeautyClick";
        }

        public override void BuildUI()
        {
        }

        public override void OnClick(GameObject obj)
        {
            string path = GuideRecorder.GetTargetPath(obj);
            JsonData json = new JsonData();
            json.SetJsonType(JsonType.Object);
            json["type"] = 3;
            json["path"] = path;
            json["storyId"] = StoryGid;
            json["voice"] = Voice;
            TriggerAddGuide(obj.name, json);
        }
    }
}
