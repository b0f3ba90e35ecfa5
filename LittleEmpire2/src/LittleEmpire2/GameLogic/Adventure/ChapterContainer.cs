/*
 * Owns the chapter map's scenery and recolours it between normal and elite mode. Awake takes
 * references from an XDataChapterContainer companion, then makes per-renderer copies of the sky
 * and earth materials and records their original shaders so normal mode can restore them.
 * OnDestroy frees those copies. SwitchMode retints the shared diffuse, cloud and water materials
 * and changes the earth shader and the chest board's visibility. The static instance is exposed as
 * ActiveContainer.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.Operation;
using LittleEmpire2.GameLogic.Camera;

namespace LittleEmpire2.GameLogic.Adventure
{
    public class ChapterContainer : MonoBehaviour
    {
        static ChapterContainer instance;
        public UISprite[] ChapterSprites;
        public GameObject LevelMapCloseObj;
        public GameObject ModeButtonObj;
        public GameObject ChapterMapCloseObj;
        public GameObject ChestInfoBoard;
        public GameObject ChapterButtonSet;       
        public GameObject LevelMaskObj;
        public GameObject SkyModelObj;
        public GameObject EarthObj;

        public Material[] ColorDiffuseMaterials;
        public Material[] DiffuseMaterials;
        public Material CloudMaterial;
        public Material WaterMaterial;

        Material skyMaterial;
        Material earthMaterial;
        Shader skyOriginShader;
        Shader earthOriginShader;
        Shader cloudOriginShader;

        public static ChapterContainer ActiveContainer
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Finds the AdventureChapterMap in the scene and returns the index of the chapter sprite
        /// on the same GameObject, or -1 when none matches. With the map on the third sprite it
        /// returns 2.
        /// </summary>
        public int ActiveChapterIndex
        {
            get
            {
                int activeChapterIndex = -1;
                var chapterMap = FindObjectOfType<AdventureChapterMap>();
                for (int i = 0; i < ChapterSprites.Length; i++)
                {
                    if (ChapterSprites[i].gameObject == chapterMap.gameObject)
                    {
                        activeChapterIndex = i;
                        break;
                    }
                }

                return activeChapterIndex;
            }
        }

        /// <summary>
        /// The static instance is set on construction and again in Start, and cleared in OnDestroy.
        /// </summary>
        public ChapterContainer()
        {
            instance = this;
        }

        void Awake()
        {
            var baseType = GetComponent<XDataChapterContainer>();
            if (baseType != null)
            {
                enabled = baseType.enabled;
                ChapterSprites = baseType.ChapterSprites;
                LevelMapCloseObj = baseType.LevelMapCloseObj;
                ModeButtonObj = baseType.ModeButtonObj;
                ChapterMapCloseObj = baseType.ChapterMapCloseObj;
                ChestInfoBoard = baseType.ChestInfoBoard;
                ChapterButtonSet = baseType.ChapterButtonSet;
                LevelMaskObj = baseType.LevelMaskObj;
                SkyModelObj = baseType.SkyModelObj;
                EarthObj = baseType.EarthObj;
                ColorDiffuseMaterials = baseType.ColorDiffuseMaterials;
                DiffuseMaterials = baseType.DiffuseMaterials;
                CloudMaterial = baseType.CloudMaterial;
                WaterMaterial = baseType.WaterMaterial;
            }
            // Renderer.material returns an instance for this renderer, so the shader and colour
            // edits in SwitchMode stay off the shared asset.
            if (skyMaterial == null)
            {
                skyMaterial = SkyModelObj.GetComponent<Renderer>().material;
                skyOriginShader = skyMaterial.shader;
            }

            if (earthMaterial == null)
            {
                earthMaterial = EarthObj.GetComponent<Renderer>().material;
                earthOriginShader = earthMaterial.shader;
            }

            if (cloudOriginShader == null)
            {
                cloudOriginShader = CloudMaterial.shader;
            }
        }

        void Start()
        {
            instance = this;
        }

        /// <summary>
        /// Only the sky and earth instances are destroyed; the cloud, water and diffuse materials
        /// are shared references that are edited in place and left alone.
        /// </summary>
        void OnDestroy()
        {
            instance = null;
            if (skyMaterial != null)
            {
                Destroy(skyMaterial);
            }

            if (earthMaterial != null)
            {
                Destroy(earthMaterial);
            }
        }

        /// <summary>
        /// Edits the shared materials in place, so every renderer using them changes. Elite sets
        /// _Index to 1 on the colour-diffuse set, tints the diffuse and cloud materials (1, 0.5,
        /// 0.5) and swaps the cloud shader. Normal sets _Index 0, a white diffuse tint and the
        /// other cloud shader. Any other mode changes nothing.
        /// </summary>
        void SwitchModeForStaticMaterials(AdventureChapterState.AdventureMode mode)
        {
            if (mode == AdventureChapterState.AdventureMode.Elite)
            {
                foreach (Material material in ColorDiffuseMaterials)
                {
                    material.SetInt("_Index", 1);
                }

                foreach (Material material in DiffuseMaterials)
                {
                    material.SetColor("_Color", new Color(1f, 0.5f, 0.5f));
                }

                CloudMaterial.shader = Shader.Find("Custom/BatchTransparentColor");
                CloudMaterial.SetColor("_Color", new Color(1f, 0.5f, 0.5f));

                WaterMaterial.SetColor("_horizonColor", new Color(220.0f / 255.0f, 57.0f / 255.0f, 1f, 103f / 255.0f));
            }
            else if (mode == AdventureChapterState.AdventureMode.Normal)
            {
                foreach (Material material in ColorDiffuseMaterials)
                {
                    material.SetInt("_Index", 0);
                }

                foreach (Material material in DiffuseMaterials)
                {
                    material.SetColor("_Color", Color.white);
                }

                CloudMaterial.shader = Shader.Find("Unlit/Transparent");
                // Both modes keep the water horizon alpha at 103/255 and change only its colour.
                WaterMaterial.SetColor("_horizonColor", new Color(0f, 181f / 255.0f, 1f, 103f / 255.0f));
            }
        }

        /// <summary>
        /// Static materials are switched first, then the per-instance ones. Elite gives the earth a
        /// red self-illuminated shader and hides the chest board. Normal puts back the sky and
        /// earth shaders saved in Awake.
        /// </summary>
        public void SwitchMode(AdventureChapterState.AdventureMode mode)
        {
            SwitchModeForStaticMaterials(mode);
            if (mode == AdventureChapterState.AdventureMode.Elite)
            {
                earthMaterial.shader = Shader.Find("Self-Illumin/Diffuse");
                earthMaterial.SetColor("_Color", Color.red);
                ChestInfoBoard.SetActive(false);
            }
            else if (mode == AdventureChapterState.AdventureMode.Normal)
            {
                skyMaterial.shader = skyOriginShader;
                earthMaterial.shader = earthOriginShader;

                AdventureChapterCameraAI cameraAI = App.Game.LogicSceneMgr.Camera.CameraAI as AdventureChapterCameraAI;
                // The chest board reappears only when the chapter camera is in the InChapter
                // state; otherwise it keeps its current visibility.
                if(cameraAI!=null && cameraAI.State == AdventureChapterCameraAI.CameraState.InChapter)
                {
                    ChestInfoBoard.SetActive(true);
                }
            }
        }
    }
}
