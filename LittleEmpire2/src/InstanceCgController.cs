/*
 * Plays a scripted cutscene. It instantiates an animated scene and an effects prefab, and skins
 * each named warrior with assets loaded for its config id. Once every warrior is ready it plays
 * camera shots in order. Each shot puts the camera on a named camera box and aims it at that box's
 * ".Target" sibling, sampling the "Take 001" clip from the shot's start frame to its end frame at
 * 30 frames per second. Fog is overridden during playback. Finish restores the settings, invokes
 * OnFinshed and destroys the created objects; Skip reaches Finish directly.
 */
using Assets.Scripts.Base.Util;
using LittleEmpire2;
using LittleEmpire2.Base;
using LittleEmpire2.Base.ResMgr;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;

public class InstanceCgController : MonoBehaviour
{
    public delegate void OnFinishCallback();

    public OnFinishCallback OnFinshed;

    public Camera camera;

    /// <summary>
    /// Indexed by shot, together with startFrame and endFrame.
    /// </summary>
    public string[] cameraBoxeNames;

    public GameObject aniPerf;

    public int[] startFrame;

    public int[] endFrame;

    /// <summary>
    /// Indexed together with warriorNames, which must hold at least as many entries.
    /// </summary>
    public int[] warriorGids;

    public string[] warriorNames;

    public GameObject fxPerf;

    public UIPanel mask;

    /// <summary>
    /// Seconds after all warriors are loaded before the fight music starts.
    /// </summary>
    public float backgroundAudioStartTime = 10f;

    private readonly Color fogColor = new Color(44f / 255, 68f / 255, 92f / 255);

    private GameObject aniObj;

    private bool audioStarted;

    /// <summary>
    /// -1 means no shot has started; the first advance makes it 0.
    /// </summary>
    private int currentCameraIndex = -1 ;

    private AnimationState currentAniState;

    private GameObject currentCameraBox;

    private GameObject currentCameraTarget;

    private int deNoisingValueLength = 1;

    private bool finished;

    private float fogEnd = 21;

    private float fogStart = 5;

    private GameObject fxObj;

    private int loadedWarriorCount;

    /// <summary>
    /// Copy runs before the fog values change in Start, and Paste runs in Finish.
    /// </summary>
    private RenderSettingData originRenderSettings = new RenderSettingData();

    void Start()
    {
        LoadResource();

        originRenderSettings.Copy();

        RenderSettings.fogColor = fogColor;
        RenderSettings.fogStartDistance = fogStart;
        RenderSettings.fogEndDistance = fogEnd;
    }

    void LoadResource()
    {
        aniObj = Instantiate(aniPerf) as GameObject;
        fxObj = Instantiate(fxPerf) as GameObject;

        for (int i = 0; i < warriorGids.Length; i++)
        {
            var o = aniObj.transform.FindChild(warriorNames[i]).gameObject;
            new TextureLoader(warriorGids[i], o, () => { ++loadedWarriorCount; });
        }
    }

    void LateUpdate()
    {
        if (finished)
            return;
        // Nothing plays until every warrior reports loaded; with no warriors, playback starts at
        // once.
        if (loadedWarriorCount != warriorGids.Length)
            return;

        backgroundAudioStartTime -= Time.deltaTime;
        if (backgroundAudioStartTime < 0 && !audioStarted)
        {
            App.SoundMgr.PlayBkMusic(MusicResources.fight);
            audioStarted = true;
        }

        // Advances when no shot has run yet, or when clip time passes the shot's end frame; an
        // endFrame of 90 ends the shot at 3.0 s. The null check comes first, so index -1 is never
        // read.
        if (currentAniState == null || currentAniState.time > (float) endFrame[currentCameraIndex]/30)
        {
            ++currentCameraIndex;

            if (currentCameraIndex < cameraBoxeNames.Length)
            {
                PlayNextCamera();

                // StartPlay runs only for the first shot, after PlayNextCamera has set up the
                // animation state.
                if (currentCameraIndex == 0)
                {
                    StartPlay();
                }
            }
            else
            {
                // finished is set first so no more shots advance during the one-second fade to the
                // mask, after which iTween calls Finish by name.
                finished = true;
                 
				iTween.ValueTo(gameObject, iTween.Hash("from", 0
                                                    , "to", 1
                                                    , "time", 1f
                                                    , "onupdate", "FadeScreen"
                                                    , "oncomplete", "Finish"));
					
            }
        }

       


        // The camera follows the box's animated position each frame.
        if (currentCameraTarget != null)
        {
            camera.transform.position = currentCameraBox.transform.position;
            camera.transform.LookAt(currentCameraTarget.transform);
        }
    }

    private void StartPlay()
    {
        //start audio
        camera.gameObject.SetActive(true);

        // The animated scene is detached and set back to unit scale.
        aniObj.transform.parent = null;
        aniObj.transform.localScale = Vector3.one;

        // Fades the mask from opaque to clear over 1 second.
        iTween.ValueTo(gameObject, iTween.Hash("from", 1
                                            , "to", 0
                                            , "time", 1f
                                            , "onupdate", "FadeScreen"));

        // The effects prefab must carry a CGEffectDelayPlayer; setting start begins its timeline.
        CGEffectDelayPlayer cgep = fxObj.GetComponent<CGEffectDelayPlayer>();
        cgep.start = true;

        App.SoundMgr.Play("cg",false,2,false);
    }

    void FadeScreen(float progress)
    {
        if (mask != null)
        {
            mask.alpha = progress;
        }
        
    }

    /// <summary>
    /// OnFinshed runs before anything is destroyed. Destroy takes effect at the end of the frame,
    /// so the rest of Finish still runs. The fight music is started here again.
    /// </summary>
    private void Finish()
    {
        if (OnFinshed != null)
        {
            OnFinshed.Invoke();
        }
        
        Destroy(gameObject);
        if (mask != null)
        {
            Destroy(mask.gameObject);
        }
        Destroy(aniObj);
        Destroy(fxObj);

        originRenderSettings.Paste();
		
        App.SoundMgr.PlayBkMusic(MusicResources.fight);
    }

    void PlayNextCamera()
    {
        var cameraBoxName = cameraBoxeNames[currentCameraIndex];
        // The target is looked up under the box's parent; a box named "Cam1" needs a sibling
        // "Cam1.Target".
        currentCameraBox = aniObj.transform.FindChild(cameraBoxName).gameObject;
        currentCameraTarget = currentCameraBox.transform.parent.FindChild(cameraBoxName + ".Target").gameObject;

        Animation animation = currentCameraBox.transform.parent.GetComponent<Animation>();
        // AlwaysAnimate keeps the clip running even when its renderers are off screen.
        animation.cullingType = AnimationCullingType.AlwaysAnimate;
        // The clip starts only for the first shot. Later shots reuse the same state and jump its
        // time, so a startFrame of 45 starts at 1.5 s. Sample applies the pose at once.
        if (currentCameraIndex == 0)
        {
            currentAniState = animation["Take 001"];
            animation.Play("Take 001");
        }
        currentAniState.time = (float) startFrame[currentCameraIndex]/30;
        animation.Sample();
    }

    public void Skip()
    {
        Finish();
    }

    /// <summary>
    /// Loads a warrior's model, texture and normal texture, then gives every skinned mesh under the
    /// target object a copy of the model's material with those textures.
    /// </summary>
    class TextureLoader
    {
        public delegate void CallbackDelegate();
        public readonly CallbackDelegate callback;
        readonly GameObject go;
        Object meshObj;
        Object nmlTextureObj;
        Object textureObj;

        public TextureLoader(int id, GameObject go, CallbackDelegate callback)
        {
            this.go = go;
            this.callback = callback;

            var conf = App.Game.ConfigureMgr.GetWarriorConf(id);

            // The resource group is named from the first 13 characters of the texture name plus
            // "_tex"; a shorter name makes Substring throw.
            var texGrpName = conf.texture.Substring(0, 13);
            App.ResourceMgr.GetAsset(conf.model + ".prefab", conf.model + ".prefab", new ResListener(OnLoadMeshPrefab, string.Empty), false, 3);

            App.ResourceMgr.GetAsset(conf.texture + ".png", texGrpName + "_tex", new ResListener(OnLoadTexture, string.Empty), false, 3);
            App.ResourceMgr.GetAsset(conf.texture + "_n.tga", texGrpName + "_tex", new ResListener(OnLoadNormalTexture, string.Empty), false, 3);
        }

        void OnLoadMeshPrefab(UnityEngine.Object Obj, string param)
        {
            meshObj = Obj;
            ResReadyNotify();
        }

        void OnLoadNormalTexture(UnityEngine.Object Obj, string param)
        {
            nmlTextureObj = Obj;
            ResReadyNotify();
        }

        void OnLoadTexture(UnityEngine.Object Obj, string param)
        {
            textureObj = Obj;
            ResReadyNotify();
        }

        /// <summary>
        /// Called by each of the three load callbacks; proceeds only once all three assets are
        /// present and the target object still exists.
        /// </summary>
        void ResReadyNotify()
        {
            if (meshObj == null || nmlTextureObj == null || textureObj == null) return;
            if (go == null) return;

            // The model instance serves only as the material source and is destroyed at the end.
            var soldierObj = Instantiate(meshObj) as GameObject;

            var tex = textureObj as Texture;
            var normalTex = nmlTextureObj as Texture;

            var smrs = go.GetComponentsInChildren<SkinnedMeshRenderer>();
            var smr = soldierObj.GetComponentInChildren<SkinnedMeshRenderer>();

            for (int i = 0; i < smrs.Length; i++)
           
            {
                        
              // Each renderer gets its own material copy, so the changes below do not touch the
              // shared asset.
              smrs[i].material = new Material(smr.sharedMaterial);

            }

            // The normal texture goes into "_MainTex2" of the "Custom/Bumped Specular" shader.
            MaterialModifier.ModifySkinnedMeshMaterial(
                go,
                (material) =>
                {
                    material.shader = Shader.Find("Custom/Bumped Specular");
                    material.mainTexture = tex;
                    material.SetTexture("_MainTex2", normalTex);
                });

            if (callback != null)
                callback();

            // Clearing the references means a repeated callback cannot rerun the setup without all
            // three assets again.
            textureObj = null;
            nmlTextureObj = null;
            meshObj = null;
            Destroy(soldierObj);
        }


    }
}
