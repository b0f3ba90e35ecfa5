/*
 * Plays a scripted dialogue scene. StartScenario stores the config, resets the UI and starts the
 * fade-in tweens. OnFadeInOutFinish then starts a coroutine that walks the lines in order: for
 * each line it sets the speaker's icon and title, plays its voice, types its text and waits for a
 * tap. OnTouchOnScreen is the input entry point, and a tap either finishes the typing or releases
 * the wait for the next line. After the last line or a skip, isFadingOut is set before the
 * fade-out tweens run, so the same fade-finished callback closes the scenario frame instead of
 * restarting the coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using Guide;
using config;
using view;
using LittleEmpire2.Base.ResMgr;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.UnityEx;
using LittleEmpire2.Base.Util;

public class ScenarioFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// Only UITweeners in this tween group take part in the fade; both fade methods filter the
    /// children by it.
    /// </summary>
    private const int FadeInOutTweenGroup = 1;
    private const int IdleAnimationIndex = 1;
    private const int NoActiveIndex = -1;
    private const float WaitDurationFactor = 0.8f;
    /// <summary>
    /// Per-character typing delay in seconds, applied in Start only on devices that DeviceUtil
    /// flags.
    /// </summary>
    private const float CharDelayOnPoorDevice = 0.05f;

    /// <summary>
    /// Holds a model's mesh and texture per line number, filled by two independent async loads that
    /// can finish in either order.
    /// </summary>
    private System.Collections.Generic.SortedList<int, LittleEmpire2.GameLogic.UI.FrameAssistantScript.ResourcePieces> resourcePieces = new System.Collections.Generic.SortedList<int, LittleEmpire2.GameLogic.UI.FrameAssistantScript.ResourcePieces>();

    public GameObject NPCSubtitleGroup;
    public UILabel NPCTitleLabel;
    public TypewritterLabelEffect NPCLabelEffect;
    public GameObject IndicatorObj;
    public Transform NPCLeftAnchor;
    public UISprite HeadIcon;
    public BoxCollider NextBoxCollider, SkipBoxCollider;

    private ScenarioConfig config;
    private bool isFadingOut = false;
    /// <summary>
    /// Slide tweens per anchor slot, and Awake adds one (the tween on NPCLeftAnchor's parent);
    /// heroPosTweenForwarding and heroInitPosList are indexed in parallel, the latter holding each
    /// tween object's starting local x.
    /// </summary>
    private List<UITweener> heroPosTweens = new List<UITweener>();
    private List<bool> heroPosTweenForwarding = new List<bool>();
    private List<float> heroInitPosList = new List<float>();
    /// <summary>
    /// Instantiated talker models keyed by the line serial number they were loaded for.
    /// </summary>
    private SortedList<int, GameObject> talkerObjs = new SortedList<int, GameObject>();
    private GameObject activeTalkerObj;
    private static readonly Dictionary<int, string> AnimationTypeNameMap = new Dictionary<int, string>();
    /// <summary>
    /// Pending model loads; the fade-in starts when this reaches zero.
    /// </summary>
    private int modelNumToLoad;
    /// <summary>
    /// Speaker slot of the current line: 0 for hero lines, 1 for NPC lines, -1 before the first
    /// line of a run.
    /// </summary>
    private int anchorIndex;
    /// <summary>
    /// Slot whose slide tween was last played forward, tracked apart from anchorIndex and cleared
    /// to -1 by ResetHeroAnchorPos.
    /// </summary>
    private int activeAnchorIndex = NoActiveIndex;
    /// <summary>
    /// Set by the typewriter's completion callback and polled by ScenarioCoroutine.
    /// </summary>
    private bool lineDisplayDone;
    //current talk turn is finish,need go to next
    private bool lineToRenew;
    /// <summary>
    /// Stops a second ScenarioCoroutine from running lines in parallel if the fade-in finishes
    /// again.
    /// </summary>
    private bool inCoroutine;
    private string lastPlayedSoundName;

    /// <summary>
    /// Voice lookup keyed by VoiceMapIndex(scenario, line).
    /// </summary>
    private static Dictionary<long, AudioResources> ScenarioVoiceMap = new Dictionary<long, AudioResources>();
    private string playerHeroName = string.Empty;
    private string lastVoice;

    static ScenarioFrameWrapper()
    {
        // EnableTalker picks the Animator state name from this map through IdleAnimationIndex.
        AnimationTypeNameMap[1] = "idle";
        AnimationTypeNameMap[2] = "attack";
        AnimationTypeNameMap[3] = "critical";
        AnimationTypeNameMap[4] = "play";

        ScenarioVoiceMap[VoiceMapIndex(74000001, 1)] = AudioResources.LIUYAN_1;
        ScenarioVoiceMap[VoiceMapIndex(74000001, 2)] = AudioResources.LIUYAN_2;
        ScenarioVoiceMap[VoiceMapIndex(74000001, 3)] = AudioResources.LIUYAN_3;
    }

    private static AudioResources? QueryVoiceResource(int scenarioID, int seqID)
    {
        AudioResources result;
        // Returns null rather than throwing when the pair has no voice entry.
        return ScenarioVoiceMap.TryGetValue(VoiceMapIndex(scenarioID, seqID), out result) ? result : default(AudioResources?);
    }

    private static long VoiceMapIndex(int scenarioID, int seqID)
    {
        // Puts seqID in the upper 32 bits and scenarioID in the lower 32 bits, so scenario
        // 74000001 with seq 2 gives 2·2^32 + 74000001 = 8663934593. The int is sign-extended
        // before the OR, so keys stay distinct only for non-negative scenario IDs.
        var index = ((long)seqID << 32) | scenarioID;
        return index;
    }

    // Use this for initialization
    void Awake()
    {
        // When the XData component exists its references replace the inspector values, and a
        // TypewritterLabelEffect is reused from its label object or added there.
        var wrapper = GetComponent<XDataScenarioFrameWrapper>();
        if (wrapper != null)
        {
            enabled = wrapper.enabled;

            NPCSubtitleGroup = wrapper.NPCSubtitleGroup;
            NPCTitleLabel = wrapper.NPCTitleLabel;
            NPCLabelEffect = wrapper.NPCLabelEffect.gameObject.GetComponent<TypewritterLabelEffect>();
            if (NPCLabelEffect == null)
            {
                NPCLabelEffect = wrapper.NPCLabelEffect.gameObject.AddComponent<TypewritterLabelEffect>();
            }

            IndicatorObj = wrapper.IndicatorObj;

            NPCLeftAnchor = wrapper.NPCLeftAnchor;
        }

        // NPCLeftAnchor must be assigned by now (inspector or XData). Its parent's tween becomes
        // slot 0, and the parent's current x becomes the x that every reset restores.
        var parent = NPCLeftAnchor.parent;
        var parentUITweener = parent.GetComponent<UITweener>();
        heroPosTweens.Add(parentUITweener);
        heroPosTweenForwarding.Add(true);
        heroPosTweenForwarding.Add(true);
        heroInitPosList.Add(heroPosTweens[0].transform.localPosition.x);

        inCoroutine = false;

        // Copies these references only when the XData component is present; otherwise the
        // inspector values stay.
        if (wrapper != null)
        {
            HeadIcon = wrapper.HeadIcon;

            NextBoxCollider = wrapper.NextBoxCollider;
            SkipBoxCollider = wrapper.SkipBoxCollider;
        }
    }

    void OnEnable()
    {
        // In auto-guide mode a coroutine taps on the player's behalf, so the scene plays through
        // without input.
        if (GuideManager.Instance().AutoGuide)
        {
            StartCoroutine(scenarioAutoRun());
        }

        // Each enable puts the slide tweens back at their start so the scene does not open
        // mid-slide.
        ResetHeroAnchorPos();
    }

    private IEnumerator scenarioAutoRun()
    {
        while(true)
        {
            // Each simulated tap either finishes the typing or advances the line, the same as a
            // real tap.
            yield return new WaitForSeconds(0.5f);
            OnTouchOnScreen();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Turns the Next and Skip colliders back on every frame if anything disabled them, so both
        // buttons stay clickable.
        if (NextBoxCollider != null && !NextBoxCollider.enabled)
        {
            NextBoxCollider.enabled = true;
        }
        if (SkipBoxCollider != null && !SkipBoxCollider.enabled)
        {
            SkipBoxCollider.enabled = true;
        }
    }

    void Start()
    {

        if (DeviceUtil.IsUILabelMissingTextDevice())
        {
            NPCLabelEffect.CharDelay = CharDelayOnPoorDevice;
        }
    }

    private void ResetHeroAnchorPos()
    {
        for (int i = 0; i < heroPosTweens.Count; ++i)
        {
            // y and z are saved because the tween reset below moves the object, and only x is set
            // back to the recorded start.
            var oldY = heroPosTweens[i].transform.localPosition;

            heroPosTweens[i].ResetToBeginning();
            heroPosTweens[i].PlayReverse();
            heroPosTweenForwarding[i] = true;

            heroPosTweens[i].transform.localPosition = new Vector3(heroInitPosList[i], oldY.y, oldY.z);
        }
        activeAnchorIndex = NoActiveIndex;
    }

    public void StartScenario(ScenarioConfig config)
    {
        // Resets all per-run UI state, then LoadResources starts the fade-in; the dialogue itself
        // begins only from OnFadeInOutFinish.
        this.config = config;
        playerHeroName = string.Empty;
        activeTalkerObj = null;
        NPCLabelEffect.Reset();
        NPCTitleLabel.text = string.Empty;
        NPCSubtitleGroup.gameObject.SetActive(false);
        SetIndicatorsActive(false);
        ResetHeroAnchorPos();

        LoadResources();
    }

    private void StartFadeInAnimation()
    {
        // Clearing the flag makes the fade-finished callback start the dialogue instead of closing
        // the frame.
        isFadingOut = false;
        // Passes true so inactive children in the fade group are included.
        transform.GetComponentsInChildren<UITweener>(true).ToList()
            .Where(e => e.tweenGroup == FadeInOutTweenGroup).ToList()
            .ForEach(e => e.PlayForward());
    }

    private void StartFadeOutAnimation()
    {
        transform.GetComponentsInChildren<UITweener>(true).ToList()
            .Where(e => e.tweenGroup == FadeInOutTweenGroup).ToList()
            .ForEach(e => e.PlayReverse());
    }

    private void OnSkipBtn()
    {
        NPCLabelEffect.ShowText(string.Empty);
        if (activeAnchorIndex != NoActiveIndex)
        {
            heroPosTweens[activeAnchorIndex].PlayReverse();
        }
        // Gathers ShowHeros from every line of ScenarioFrame.Instance.Config and sends them in one
        // event, so a skip still reveals what a full playthrough would.
        List<int> heros = new List<int>();
        ScenarioConfig sConfig = ScenarioFrame.Instance.Config;
        foreach (ScenarioLineConfig line in sConfig.ScenarioLines.Values)
        {
            if (line.HasShowHero)
            {
                heros.AddRange(line.ShowHeros);
            }
        }
        if (heros.Count > 0)
        {
            App.Game.EventMgr.SendEvent(new IEnumerableEvent<int>("ShowScenarioHeros", heros));
        }
        // Set before the fade-out so its finish callback closes the scenario.
        isFadingOut = true;
        StartFadeOutAnimation();
    }

    public void OnFadeInOutFinish()
    {
        // After a fade-out this closes the frame; otherwise it starts the dialogue coroutine,
        // which Unity allows only on an object that is active in the hierarchy.
        if (isFadingOut)
        {
            FinishScenario();
        }
        else if (gameObject.activeInHierarchy)
        {
            StartCoroutine(ScenarioCoroutine());
        }
    }

    private void FinishScenario()
    {
        ScenarioFrame frame = (ScenarioFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ScenarioFrame);
        frame.OnCloseBtn(null);
    }

    private void LoadResources()
    {
        // Clears previous models and pieces. The counter is zeroed just above the check, so the
        // fade-in starts at once.
        NPCLeftAnchor.gameObject.RemoveAllChildren();
        resourcePieces.Clear();
        talkerObjs.Clear();
        modelNumToLoad = 0;

        if (modelNumToLoad == 0)
        {
            StartFadeInAnimation();
        }
    }

    private void AddHeroIcon(ScenarioLineConfig lineConfig)
    {
        // Non-owner lines use their configured icon. Owner lines use the first suitable hero, map
        // the main character to a gender-based user icon, and set playerHeroName for the title.
        if (lineConfig.TalkerType != PBScenarioConf.PBInterlocutorType.TALKER_TYPE_OWNER_HERO)
        {
            HeadIcon.spriteName = lineConfig.Icon;
        }
        else
        {
            PBWarriorItemConf firstHero = QueryFirstSuitableHero();

            playerHeroName = firstHero.GetName();
            if (firstHero.IsMainCharacter())
            {
                HeadIcon.spriteName = UIUtils.GetUserHeroIconName(App.Game.DataSysMgr.DataSysUser.ViewUser.userInfo.sex);
            }
            else
            {
                HeadIcon.spriteName = firstHero.icon;
            }
        }
    }

    private PBWarriorItemConf QueryFirstSuitableHero()
    {
        DataSysWarrior dataSys = App.Game.DataSysMgr.GetDataSys((int)GlobalType.HERO) as DataSysWarrior;
        PBWarriorItemConf firstHero = null;
        // Takes only the first carried hero. With none carried it falls back to the first entry of
        // the position-sorted hero dictionary, which First() requires to be non-empty.
        foreach (var tHero in dataSys.CarryedHeros)
        {
            firstHero = App.Game.ConfigureMgr.GetHeroConf(tHero);
            break;
        }
        if (firstHero == null)
        {
            var viewHero = dataSys.GetHeroPosSortedDic().First().Value;
            if (viewHero != null)
            {
                firstHero = App.Game.ConfigureMgr.GetHeroConf(viewHero.id);
            }
        }
        return firstHero;
    }

    /// <summary>
    /// Starts two independent async loads for one line; each callback stores its part in the shared
    /// piece and calls OnResourcePiecesReady, which builds the model only when both parts are
    /// present.
    /// </summary>
    private void LoadHeroResource(int lineSeqNum, string modelID, string textureID, ScenarioLineConfig lineConfig, PBWarriorItemConf warriorConf)
    {
        // Load mesh
        App.ResourceMgr.GetAsset(modelID + ".prefab", modelID + ".prefab", new ResListener((obj, path) =>
        {
            EnsurePieceItemForIndex(lineSeqNum).MeshRes = obj;
            OnResourcePiecesReady(lineSeqNum, lineConfig, warriorConf);
        }), false);

        // The texture's asset group is named from the first 13 characters of textureID, so a
        // shorter ID makes Substring throw.
        var assetGroupName = textureID.Substring(0, 13);
        // Texture
        App.ResourceMgr.GetAsset(textureID + ".png", assetGroupName + "_tex", new ResListener((obj, path) =>
        {
            EnsurePieceItemForIndex(lineSeqNum).TextureRes = obj;
            OnResourcePiecesReady(lineSeqNum, lineConfig, warriorConf);
        }), false);
    }

    private LittleEmpire2.GameLogic.UI.FrameAssistantScript.ResourcePieces EnsurePieceItemForIndex(int index)
    {
        // Creates the piece on first access so whichever load callback arrives first has a holder.
        if (!resourcePieces.ContainsKey(index))
        {
            resourcePieces[index] = new LittleEmpire2.GameLogic.UI.FrameAssistantScript.ResourcePieces();
        }

        return resourcePieces[index];
    }

    private void OnResourcePiecesReady(int index, ScenarioLineConfig lineConfig, PBWarriorItemConf warriorConf)
    {
        LittleEmpire2.GameLogic.UI.FrameAssistantScript.ResourcePieces piece = resourcePieces[index];
        // Runs once per line, on the second callback, when both mesh and texture are set.
        if (piece.IsReady)
        {
            var go = (GameObject)Object.Instantiate(piece.MeshRes);
            Vector3 pos, scale;
            Quaternion rot;
            // Without a warrior config the model keeps a neutral position, rotation and scale.
            if (warriorConf != null)
            {
                pos = new Vector3(warriorConf.dialogPosX, warriorConf.dialogPosY, warriorConf.dialogPosZ);
                rot = Quaternion.Euler(warriorConf.dialogRotX, warriorConf.dialogRotY, warriorConf.dialogRotZ);
                scale = new Vector3(warriorConf.dialogScale, warriorConf.dialogScale, warriorConf.dialogScale);
            }
            else
            {
                pos = Vector3.zero;
                rot = Quaternion.identity;
                scale = Vector3.one;
            }
            // The negative z scale mirrors the model along z.
            go.transform.localScale = new Vector3(scale.x, scale.y, -scale.z);
            go.transform.localRotation = Quaternion.Euler(go.transform.localEulerAngles + rot.eulerAngles);
            go.transform.parent = NPCLeftAnchor.transform;
            // Offsets the model by -80 on z under the anchor, then adds the configured dialog
            // position.
            go.transform.localPosition = new Vector3(0, 0, -80) + pos;

            // Keyed by line serial number so EnableTalker can find the model for a line.
            talkerObjs[lineConfig.SerialNumber] = go;

            var tex = (Texture)piece.TextureRes;
            var rend = go.GetComponentInChildren<SkinnedMeshRenderer>();
            if (rend != null)
            {
                // The shader depends on the game state; in any other state the model keeps its
                // loaded materials.
                if (App.Game.GameStateMgr.ActiveState is Battle3DState)
                {
                    MaterialModifier.ModifySkinnedMeshMaterial(go, material =>
                    {
                        material.shader = Shader.Find("Mobile/Diffuse");
                        material.mainTexture = tex;
                    });
                }
                else if (App.Game.GameStateMgr.ActiveState is BuildingState)
                {
                    MaterialModifier.ModifySkinnedMeshMaterial(go, material =>
                    {
                        material.shader = Shader.Find("Self-Illumin/Diffuse");
                        material.mainTexture = tex;
                        material.SetColor("_Color", new Color(0.6f, 0.6f, 0.6f, 1.0f));
                    });
                }
            }

            // Effects
            LogicObjFactory.SuitWarriorEffect(go, warriorConf.effectDetailList);
            if (lineConfig.TalkerType != PBScenarioConf.PBInterlocutorType.TALKER_TYPE_NPC)
            {
                var dataSys = App.Game.DataSysMgr.GetDataSys((int)GlobalType.HERO) as DataSysWarrior;
                view.PBViewHero viewHero = dataSys.GetHeroWithSameGid(warriorConf.gid);
                // For non-NPC lines, the model is scaled up by 1.3 when the owned hero with the
                // same gid has this third-skill gid and a skill level other than -1.
                if (viewHero != null && viewHero.skill3Gid == 40000223 && viewHero.skill3Level != -1)
                {
                    go.transform.localScale *= 1.3f;
                }
            }

            // Moved to the GUI layer and hidden until EnableTalker shows it.
            go.SetLayerRecursively(LayerMask.NameToLayer("GUI"));
            go.SetActive(false);

            // The last model to finish loading starts the fade-in.
            if ((--modelNumToLoad) == 0)
            {
                StartFadeInAnimation();
            }
        }
    }

    private void SetAnchorIndex(int index)
    {
        // Acts only when the slot changes: the subtitle group is switched off and back on so it
        // re-activates, and from -1 it is simply shown.
        if (anchorIndex != index)
        {
            if (anchorIndex != NoActiveIndex)
            {
                NPCSubtitleGroup.gameObject.SetActive(false);
            }

            NPCSubtitleGroup.gameObject.SetActive(true);
            anchorIndex = index;
        }
    }

    private void SetIndicatorsActive(bool active)
    {
        IndicatorObj.SetActive(active);
    }

    private IEnumerator ScenarioCoroutine()
    {
        // A second start while lines are running returns at once.
        if (!inCoroutine)
        {
            inCoroutine = true;

            anchorIndex = NoActiveIndex;
            int previousHeroGid = NoActiveIndex;

            yield return new WaitForSeconds(0.5f);

            // Looks lines up by key from 1 to Count, so the keys are expected to run consecutively
            // from 1.
            for (int i = 1; i <= this.config.ScenarioLines.Count; i++)
            {
                ScenarioLineConfig lineConfig = this.config.ScenarioLines[i];
                // NPC lines use slot 1 and all other talker types use slot 0.
                int nextAnchorIndex = lineConfig.TalkerType == PBScenarioConf.PBInterlocutorType.TALKER_TYPE_NPC ? 1 : 0;
                NPCTitleLabel.text = string.Empty;
                SetAnchorIndex(nextAnchorIndex);
                NPCLabelEffect.Reset();

                AddHeroIcon(lineConfig);

                // Waits one frame after the icon and label reset before the title is filled in.
                yield return null;
                previousHeroGid = lineConfig.RoldID;
                if (lineConfig.TalkerType == PBScenarioConf.PBInterlocutorType.TALKER_TYPE_OWNER_HERO)
                {
                    NPCTitleLabel.text = playerHeroName;
                }
                else
                {
                    NPCTitleLabel.text = string.IsNullOrEmpty(lineConfig.TalkerID) ? string.Empty : MultilanguageMgr.GetMutiText(lineConfig.TalkerID);
                }

                yield return new WaitForSeconds(0.5f);

                DisableInactiveTalker();

                // The previous voice is stopped only when the new line has its own voice; a line
                // without one lets the earlier voice keep playing.
                if (!string.IsNullOrEmpty(lineConfig.Voice))
                {
                    if (!string.IsNullOrEmpty(lastVoice))
                    {
                        App.SoundMgr.Stop(lastVoice);
                    }

                    App.SoundMgr.Play(lineConfig.Voice, false, 1.0f);
                    lastVoice = lineConfig.Voice;
                }

                if (lineConfig.HasShowHero)
                {
                    App.Game.EventMgr.SendEvent(new IEnumerableEvent<int>("ShowScenarioHeros", lineConfig.ShowHeros));
                }
                lineDisplayDone = false;
                string lineText = MultilanguageMgr.GetMutiText(lineConfig.DialogID);
                // $player is replaced with the account's user name, not the hero name shown in the
                // title.
                if (lineText.Contains("$player"))
                {
                    lineText = lineText.Replace("$player", App.Game.DataSysMgr.DataSysUser.ViewUser.userInfo.name);
                }
                // The completion callback sets lineDisplayDone, which the loop below checks every
                // 0.1 s.
                NPCLabelEffect.ShowText(lineText,
                    () =>
                    {
                        lineDisplayDone = true;
                    });
                while (!lineDisplayDone)
                {
                    yield return new WaitForSeconds(0.1f);
                }

                SetIndicatorsActive(true);

                // Reset just before waiting, so a tap that lands after the typing ended but before
                // this point is dropped, and the next line needs a fresh tap.
                lineToRenew = false;
                while (!lineToRenew)
                {
                    yield return new WaitForSeconds(0.1f);
                }

                SetIndicatorsActive(false);
            }

            NPCLabelEffect.Reset();
            NPCTitleLabel.text = string.Empty;

            // Flag first, so the fade-out's finish callback closes the frame.
            isFadingOut = true;
            StartFadeOutAnimation();

            // Cleared only after the last line, so the coroutine can run again for the next
            // scenario.
            inCoroutine = false;
        }
    }

    private float GetCurrentLineWholeTextDuration()
    {
        // For example, a TotalDraftTime of 3 s gives 2.4 s and 1 s gives 0.8 s, raised to the 1.3
        // s minimum; the result is 0 when no slot is set.
        return anchorIndex != NoActiveIndex
            ? Mathf.Max(NPCLabelEffect.TotalDraftTime * WaitDurationFactor, 1.3f)
            : 0.0f;
    }

    public void OnTouchOnScreen()
    {
        // The first tap during typing jumps to the end of the text and a later tap advances. With
        // no slot set, every tap sets lineToRenew.
        if (anchorIndex != NoActiveIndex && !NPCLabelEffect.IsDone())
        {
            NPCLabelEffect.JumpToEnd();
        }
        else
        {
            lineToRenew = true;
        }
    }

    private void EnableTalker(int seqNum)
    {
        activeTalkerObj = null;
        // Shows and records only the model for seqNum, leaving the others as they are for
        // DisableInactiveTalker to hide, and plays idle on every model, so each needs an Animator.
        foreach (var talker in talkerObjs)
        {
            if (talker.Key == seqNum)
            {
                talker.Value.SetActive(true);
                activeTalkerObj = talker.Value;
            }

            talker.Value.GetComponent<Animator>().Play(AnimationTypeNameMap[IdleAnimationIndex]);
        }
    }

    private void DisableInactiveTalker()
    {
        // Hides every model except the one EnableTalker recorded; with none recorded all are
        // hidden.
        foreach (var talker in talkerObjs)
        {
            if (talker.Value != activeTalkerObj)
            {
                talker.Value.SetActive(false);
            }
        }
    }

    private IEnumerator SwitchInHero(int index, int seqNum, bool isSameHero)
    {
        // Bring in freash hero
        if (activeAnchorIndex != index)
        {
            if (activeAnchorIndex != NoActiveIndex)
            {
                heroPosTweens[activeAnchorIndex].PlayReverse();
                heroPosTweenForwarding[activeAnchorIndex] = false;
            }
            if (index != NoActiveIndex)
            {
                EnableTalker(seqNum);
                var localPos = heroPosTweens[index].transform.localPosition;
                heroPosTweens[index].transform.localPosition = new Vector3(heroInitPosList[index], localPos.y, localPos.z);
                heroPosTweens[index].PlayForward();
                heroPosTweenForwarding[index] = true;
            }
            else
            {
                activeTalkerObj = null;
            }

            activeAnchorIndex = index;
        }
        else
        {
            if (!isSameHero)
            {
                heroPosTweens[index].PlayReverse();

                yield return StartCoroutine(WaitForSecondsOrTouch(0.5f));

                EnableTalker(seqNum);
                DisableInactiveTalker();

                heroPosTweens[index].PlayForward();
            }
        }

        yield break;
    }

    private IEnumerator WaitForSecondsOrTouch(float seconds)
    {
        // Skips one frame, then counts down by frame time and ends early while the mouse button is
        // held or any touch is present; at 60 fps, 0.5 s is about 30 frames.
        yield return null;

        for (; (seconds -= Time.deltaTime) > 0.0f && !Input.GetMouseButton(0) && Input.touchCount == 0;)
        {
            yield return null;
        }
    }
}
