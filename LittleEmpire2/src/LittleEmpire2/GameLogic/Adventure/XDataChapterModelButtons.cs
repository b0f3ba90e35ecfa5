/*
 * Holds Inspector-assigned references for a chapter view: title anchors and sprites, button
 * objects, camera anchors, and the labels and bars for level, EX and stamina, with their full
 * lengths and alpha settings. Awake binds the component to CodeUpdateManager under its runtime
 * type name, and Start does nothing.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LittleEmpire2.GameLogic.Adventure
{
    public class XDataChapterModelButtons : MonoBehaviour
    {
        public Transform[] ChapterTitleAnchors;

        public UISprite[] ChapterTitles;

        public GameObject ChapterButtonObj;

        public GameObject LevelButtonObj;

        public Transform ChapterButtonSetTrans;

        public List<Transform> CameraAnchors = new List<Transform>();

        /// <summary>
        /// Unity's serializer does not handle nested lists, so this starts empty and any anchors
        /// must be added by code at runtime.
        /// </summary>
        public List<List<Transform>> LevelAnchors = new List<List<Transform>>();

        /// <summary>
        /// Unity does not serialize readonly fields, so the 35 values always come from this
        /// initializer; readonly fixes the array reference, not its elements.
        /// </summary>
        [HideInInspector]
        public readonly float[] CameraFields = new float[]{ 30, 40, 40, 40, 40, 60, 30, 30, 30, 60, 30, 30, 30, 40, 30, 60, 75, 75, 65, 60, 75, 60, 70, 50, 50, 50, 40, 60, 60, 60, 60, 75, 70, 65, 50};

        public UILabel LevelLabel;

        public UILabel EXLabel;

        public UISprite EXProgress;

        public int EXProgressFullLength;

        public UILabel StaminaLabel;

        public UISprite StaminaProgress;

        public int StaminaProgressFullLength;

        public float ButtonAlphaThreshold;

        public float ButtonAlphaRegressionRate;

        void Awake()
        {
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
        }

        void Start()
        {

        }
    }
}
