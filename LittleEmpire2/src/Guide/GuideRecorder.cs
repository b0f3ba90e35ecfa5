/*
 * Records tutorial steps by replacing NGUI's global UICamera input delegates with handlers that
 * forward each click and drag to the tool selected by the static ToolbarInt. A tool turns an event
 * into a JSON step, such as {type, path, tipStr} for a click or {type, from, to, tipStr} for a
 * drop. It hands the step back through OnAddGuideData to AddGuideData, which appends it to a JSON
 * array and a parallel list of operation names. The "type" key is the one
 * GuideManager.ParseGuideList reads. Targets are stored as full hierarchy paths, and each recorded
 * object briefly flashes a highlight sprite.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

namespace Guide
{
    /// <summary>
    /// Base tool whose hooks do nothing; subclasses override the events they record and report each
    /// step through TriggerAddGuide.
    /// </summary>
    public class GuideRecordTool
    {
        public string ToolName;

        /// <summary>
        /// Set to GuideRecorder.AddGuideData by SetTools.
        /// </summary>
        public System.Action<string, JsonData> OnAddGuideData;

        protected void TriggerAddGuide(string name, JsonData json)
        {
            if (OnAddGuideData != null)
            {
                OnAddGuideData(name, json);
            }
        }

        public virtual void BuildUI()
        {

        }

        public virtual void DragStart(GameObject obj)
        {

        }

        public virtual void Drag(GameObject go, Vector2 delta)
        {

        }

        public virtual void Drop(GameObject go, GameObject obj)
        {

        }

        public virtual void DragOver(GameObject go, GameObject obj)
        {

        }

        public virtual void DragOut(GameObject go, GameObject obj)
        {

        }

        public virtual void DragEnd(GameObject go)
        {

        }

        public virtual void OnClick(GameObject obj)
        {

        }
    }

    public class ClickRecordTool : GuideRecordTool
    {
        protected string TipString = string.Empty;

        public ClickRecordTool()
        {
            ToolName = "Click";
        }

        public override void BuildUI()
        {
        }


        /// <summary>
        /// The tip text is empty unless a subclass sets TipString.
        /// </summary>
        public override void OnClick(GameObject obj)
        {
            string path = GuideRecorder.GetTargetPath(obj);

            JsonData json = new JsonData();
            json.SetJsonType(JsonType.Object);

            json["type"] = (int)GuideItemType.Click;
            json["path"] = path;
            json["tipStr"] = TipString;

            TriggerAddGuide(obj.name, json);
        }

        /// <summary>
        /// Recorded as a Drag step: obj's path becomes "from" and go's path becomes "to", and the
        /// operation is named "obj -&gt; go".
        /// </summary>
        public override void Drop(GameObject go, GameObject obj)
        {
            string path = GuideRecorder.GetTargetPath(obj);
            string path2 = GuideRecorder.GetTargetPath(go);

            JsonData json = new JsonData();
            json.SetJsonType(JsonType.Object);

            json["type"] = (int)GuideItemType.Drag;
            json["from"] = path;
            json["to"] = path2;
            json["tipStr"] = TipString;

            TriggerAddGuide(obj.name + " -> " + go.name, json);
        }
    }

    public class ScenarioRecordTool : GuideRecordTool
    {
        int StoryGid;

        public ScenarioRecordTool()
        {
            ToolName = "Scenario";
        }

        public override void BuildUI()
        {

        }
    }

    public class GuideRecorder : UnityEngine.MonoBehaviour
    {
        public UIAtlas Atlas;

        /// <summary>
        /// Parallel to GuideJson: entry i names the step at index i.
        /// </summary>
        public List<string> Operations;
        JsonData guideJson;
        /// <summary>
        /// Created lazily as an empty JSON array, so reading it never returns null.
        /// </summary>
        public JsonData GuideJson
        {
            get
            {
                if (guideJson == null)
                {
                    guideJson = new LitJson.JsonData();
                    guideJson.SetJsonType(JsonType.Array);
                }

                return guideJson;
            }

            private set { guideJson = value; }
        }
        List<GuideRecordTool> Tools;

        /// <summary>
        /// Assigning rather than adding replaces any handler already set on these NGUI statics
        /// while the recorder exists; OnDestroy sets them back to null.
        /// </summary>
        public void Awake()
        {
            UICamera.onClick = NGUIOnClick;
            UICamera.onDragStart = DragStart;
            UICamera.onDrag = Drag;
            UICamera.onDragOver = DragOver;
            UICamera.onDragOut = DragOut;
            UICamera.onDragEnd = DragEnd;
            UICamera.onDrop = Drop;
        }

        public void OnDestroy()
        {
            UICamera.onClick = null;
            UICamera.onDragStart = null;
            UICamera.onDrag = null;
            UICamera.onDragOver = null;
            UICamera.onDragOut = null;
            UICamera.onDragEnd = null;
            UICamera.onDrop = null;
        }

        public void Start()
        {
        }

        /// <summary>
        /// Must run before any input arrives, because every handler goes through CurrentTool, which
        /// indexes Tools.
        /// </summary>
        public void SetTools(List<GuideRecordTool> tools)
        {
            Tools = tools;
            Tools.ForEach((e) => { e.OnAddGuideData = AddGuideData; });
        }

        /// <summary>
        /// ToolbarInt is static and shared, and it must be a valid index into Tools.
        /// </summary>
        GuideRecordTool CurrentTool()
        {
            GuideRecordTool tool = Tools[ToolbarInt];

            return tool;
        }

        public void AddGuideData(string name, JsonData data)
        {
            GuideJson.Add(data);
            Operations.Add(name);
            Debug.Log("AddGuideData " + name);
        }

        void DragStart( GameObject obj)
        {
            ClearTemp();
            addRecordEffect(obj);
            CurrentTool().DragStart(obj);
        }

        void Drag(GameObject go, Vector2 delta)
        {
            CurrentTool().Drag(go, delta);
        }

        void Drop(GameObject go, GameObject obj)
        {
            addRecordEffect(go);
            CurrentTool().Drop(go, obj);
        }

        void DragOver(GameObject go, GameObject obj)
        {
            CurrentTool().DragOver(go, obj);
        }

        void DragOut(GameObject go, GameObject obj)
        {
            CurrentTool().DragOut(go, obj);
        }

        void DragEnd(GameObject go)
        {
            CurrentTool().DragEnd(go);
        }

        /// <summary>
        /// A click on nothing arrives with a null obj and records no step.
        /// </summary>
        void NGUIOnClick(GameObject obj)
        {
            ClearTemp();
            if (obj == null)
            {
                return;
            }
            addRecordEffect(obj);
            CurrentTool().OnClick(obj);
        }

        /// <summary>
        /// Only objects with a BoxCollider get a highlight. The sprite is 20 units larger than the
        /// collider in each dimension and is drawn at the highest depth. It fades to zero alpha
        /// over 0.4 seconds and is then destroyed.
        /// </summary>
        void addRecordEffect(UnityEngine.GameObject obj)
        {
            BoxCollider collider = obj.GetComponent<BoxCollider>();
            if (collider != null)
            {
                UISprite light = NGUITools.AddSprite(gameObject, Atlas, "panel_battle_2", int.MaxValue);
                var pos = obj.transform.position;
                light.transform.position = new Vector3(pos.x, pos.y, 0);
                light.width = (int)(collider.size.x) + 20;
                light.height = (int)(collider.size.y) + 20;

                var alpha = TweenAlpha.Begin(light.gameObject, 0.4f, 0);
                alpha.method = UITweener.Method.EaseOut;
                alpha.AddOnFinished(() =>
                {
                    UnityEngine.Object.Destroy(light.gameObject);
                });
            }
        }

        public static int ToolbarInt = 0;

        /// <summary>
        /// Walks parents up to the root and prefixes each name: "Btn" under "Panel" under "UI Root"
        /// gives "UI Root/Panel/Btn". A null object gives null.
        /// </summary>
        public static string GetTargetPath(GameObject obj)
        {
            if (obj == null)
            {
                return null;
            }

            var target = string.Copy(obj.name);
            var parent = obj.transform;
            while (parent.parent != null)
            {
                target = parent.parent.name + "/" + target;
                parent = parent.parent;
            }
            return target;
        }

        string dragStart = null;

        void ClearTemp()
        {
            dragStart = null;
        }
    }
}
