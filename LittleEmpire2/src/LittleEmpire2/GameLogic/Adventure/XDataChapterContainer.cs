/*
 * Holds inspector-assigned references for the adventure chapter and level map, including sprites,
 * close buttons, scene objects and materials. On Awake it passes its GameObject to the
 * CodeUpdateManager singleton, keyed by its runtime type name.
 */
using UnityEngine;
namespace LittleEmpire2.GameLogic.Adventure
{
    public class XDataChapterContainer : MonoBehaviour
    {
        public UISprite[] ChapterSprites;

        public GameObject LevelMapCloseObj;

        public GameObject ModeButtonObj;

        public GameObject ChapterMapCloseObj;

        public GameObject ChestInfoBoard;

        public GameObject ChapterButtonSet;

        public GameObject LevelMaskObj;

        public GameObject SkyModelObj;

        public GameObject EarthObj;

        /// <summary>
        /// Material arrays are filled in the inspector; an empty array is allowed here.
        /// </summary>
        public Material[] ColorDiffuseMaterials;

        public Material[] DiffuseMaterials;

        public Material CloudMaterial;

        public Material WaterMaterial;

        void Awake()
        {
            // This runs in Awake rather than in the empty Start, so the GameObject is bound as
            // soon as the component initialises.
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
        }

        void Start()
        {

        }
    }
}
