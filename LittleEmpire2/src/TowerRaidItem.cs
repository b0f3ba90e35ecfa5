/*
 * Drives one floor cell of a tower raid list. InitiateByData takes the floor gid and uses its
 * parity to turn on either the left or the right ladder. It then sets RaidTowerConf, whose setter
 * starts a coroutine that loads the floor's monster model onto whichever ladder is active. So the
 * ladder must be chosen before the conf is set. It then reads DataSysTowerRaid to play the
 * selection tween, or to gray the stairs and hide the hero. A tap is handled once per frame and
 * either opens the level info frame or shows a toast, depending on the raid data.
 */
using LittleEmpire2;
using System;
using System.Collections;
using System.Linq;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.UnityEx;
using UnityEngine;
using config;

public class TowerRaidItem : MonoBehaviour
{
    public UISprite SpBackground;
    public UISprite SpOnSelect;
    public GameObject GoLadderLeft;
    public GameObject GoLadderRight;

    private PBRaidTowerConf mConf;
    private HeroModuleUIItem mHeroRootLeft; 
    private HeroModuleUIItem mHeroRootRight;
    private int mLastClickFrame = -1;

    void Awake()
    {
        // When an XDataTowerRaidItem sits on the same object, its references and its enabled flag
        // replace whatever the inspector held.
        XDataTowerRaidItem xData = GetComponent<XDataTowerRaidItem>();
        if (xData != null)
        {
            enabled = xData.enabled;
            SpBackground = xData.SpBackground;
            SpOnSelect = xData.SpOnSelect;
            GoLadderLeft = xData.GoLadderLeft;
            GoLadderRight = xData.GoLadderRight;
        }

    }

    void Start()
    {
        UIEventListener.Get(gameObject).onClick = OnClickHandler;
    }

    void OnClick()
    {
        OnClickHandler(gameObject);
    }

    /// <summary>
    /// Shared by the NGUI listener set in Start and the OnClick message; a single tap is handled
    /// only once per frame.
    /// </summary>
    void OnClickHandler(GameObject go)
    {
        // A tap that already arrived through the listener in the same frame returns here, so the
        // OnClick message does not act twice.
        if (mLastClickFrame == Time.frameCount)
        {
            return;
        }
        mLastClickFrame = Time.frameCount;
        var sysTowerRaid =
            App.Game.DataSysMgr.GetDataSys((int) DataSysID.DS_TOWERRAID) as DataSysTowerRaid;

        // Relies on mConf, which only InitiateByData sets. A floor counts as finished when it has
        // no raid data or its data is done, and a finished floor at the current max level only
        // shows a toast.
        if (sysTowerRaid.IsCurMaxLevel(mConf.gid) && IsRaidFinished())
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1781"));
        }
        else if (!IsRaidFinished())
        {
            OnLaunchRaid();
        }
        else if (!IsUnFinsihed(mConf.gid))
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1780"));
        }
    }

    public void InitiateByData(int data)
    {
        var gid = data;
        // Both ladders and the selection sprite are reset first, so a reused cell keeps nothing
        // from the previous floor.
        GoLadderLeft.SetActive(false);
        GoLadderRight.SetActive(false);
        SpOnSelect.enabled = false;

        // Even floors use the right ladder and odd floors the left one. For example, gid 4 goes to
        // the right ladder and gid 7 to the left.
        if (gid%2 == 0)
        {
            GoLadderRight.SetActive(true);
        }
        else
        {
            GoLadderLeft.SetActive(true);
        }


        var conf = App.Game.ConfigureMgr.GetRaidTowerConf(gid);
        // When no conf is found the property is not assigned, so mConf keeps its earlier value and
        // no model is loaded.
        if (conf != null)
        {
            RaidTowerConf = conf;
        }

        // This must come after the conf is set, because IsRaidFinished reads RaidTowerConf.gid.
        // ShowIndictor also un-grays the stairs.
        if (!IsRaidFinished())
        {
            TowerRaidUIFrame.Instance.CallWapperFunction("Refresh", gid);
            ShowIndictor(true);
        }

        var sysTowerRaid =
            App.Game.DataSysMgr.GetDataSys((int) DataSysID.DS_TOWERRAID) as DataSysTowerRaid;
        // A floor missing from the current floor data gets gray stairs and a hidden hero.
        if (!sysTowerRaid.GetCurrentFloorData().Contains(gid))
        {
            SetStageStatus(false);
            SetHeroStatus(false);
        }

        // This runs after the check above, so it wins for floors below the active fight. For
        // example, with FightGid 12, gid 10 gets colored stairs and a hidden hero.
        if (sysTowerRaid.GetCurActiveData() != null && sysTowerRaid.GetCurActiveData().FightGid > gid)
        {
            SetHeroStatus(false);
            SetStageStatus(true);
        }
    }


    /// <summary>
    /// Every assignment reloads the monster model through UpdateFacade.
    /// </summary>
    public PBRaidTowerConf RaidTowerConf
    {
        set
        {
            mConf = value;
            UpdateFacade();
        }
        get { return mConf; }
    }

    /// <summary>
    /// Discards any earlier model, then builds a new one once both the mesh and the texture report
    /// loaded. The coroutine itself only waits 0.1 s after binding.
    /// </summary>
    IEnumerator DelayInstantiateHeroLeft()
    {
        HeroModuleUIItem.CleanItem(mHeroRootLeft);

        mHeroRootLeft = new HeroModuleUIItem(RaidTowerConf.monsterID);
        HeroModuleUIItem.BindData(
            mHeroRootLeft,
            () =>
            {
                if (mHeroRootLeft.MeshLoaded && mHeroRootLeft.TexLoaded)
                {
                    var xdata = GoLadderLeft.GetComponent<XDataTowerRaidConfDataItem>();
                    var data = App.Game.ConfigureMgr.GetWarriorConf(RaidTowerConf.monsterID);
                    // The hero root is turned about Y by the warrior's uiDirection before the
                    // model is parented under it with zero local position and rotation.
                    xdata.GoHeroRoot.transform.rotation=Quaternion.Euler(0,data.uiDirection,0);

                    mHeroRootLeft.Go = Instantiate(mHeroRootLeft.MeshObj) as GameObject;
                    mHeroRootLeft.Go.transform.parent = xdata.GoHeroRoot.transform;
                    mHeroRootLeft.Go.transform.localPosition = Vector3.zero;
                    mHeroRootLeft.Go.transform.localRotation = Quaternion.identity;
                    var localScale = mHeroRootLeft.Go.transform.localScale;
                    // Each axis is scaled by uiSize times 0.6. For example, a prefab scale of 1
                    // with uiSize 1.5 gives 0.9.
                    mHeroRootLeft.Go.transform.localScale = new Vector3(localScale.x * data.uiSize*.6f, localScale.y * data.uiSize * .6f, localScale.z * data.uiSize * .6f);
                    var texture = mHeroRootLeft.TextureObj as Texture;
                    var renders = mHeroRootLeft.Go.GetComponentsInChildren<SkinnedMeshRenderer>();
                    // Every skinned renderer gets its own material with the self-illum shader, the
                    // loaded texture, render queue 4000 and the GUI layer. Materials ends up
                    // holding the last one.
                    foreach (var render in renders)
                    {
                        mHeroRootLeft.Materials = render.material;
                        mHeroRootLeft.Materials.shader = Shader.Find("Legacy Shaders/Self-Illumin/Diffuse");
                        mHeroRootLeft.Materials.mainTexture = texture;
                        mHeroRootLeft.Materials.renderQueue = 4000;
                        render.gameObject.layer = LayerMask.NameToLayer("GUI");
                    }
                    var xdata2 = GoLadderLeft.GetComponent<XDataTowerRaidConfDataItem>();
                    xdata2.LabLevel.text = RaidTowerConf.GetCurrentLevelStr();
                    // Finished floors play "idle" and unfinished floors play "play".
                    mHeroRootLeft.Go.GetComponent<Animator>().Play(IsRaidFinished() ? "idle" : "play");
                }
            });
        yield return new WaitForSeconds(.1f);
    }

    /// <summary>
    /// Mirrors DelayInstantiateHeroLeft for the right ladder and mHeroRootRight.
    /// </summary>
    IEnumerator DelayInstantiateHeroRight()
    {
        HeroModuleUIItem.CleanItem(mHeroRootRight);

        mHeroRootRight = new HeroModuleUIItem(RaidTowerConf.monsterID);
        HeroModuleUIItem.BindData(
            mHeroRootRight,
            () =>
            {
                if (mHeroRootRight.MeshLoaded && mHeroRootRight.TexLoaded)
                {
                    var xdata = GoLadderRight.GetComponent<XDataTowerRaidConfDataItem>();
                    var data = App.Game.ConfigureMgr.GetWarriorConf(RaidTowerConf.monsterID);
                    xdata.GoHeroRoot.transform.rotation = Quaternion.Euler(0, data.uiDirection, 0);

                    mHeroRootRight.Go = Instantiate(mHeroRootRight.MeshObj) as GameObject;
                    mHeroRootRight.Go.transform.parent = xdata.GoHeroRoot.transform;
                    mHeroRootRight.Go.transform.localPosition = Vector3.zero;
                    mHeroRootRight.Go.transform.localRotation = Quaternion.identity;
                    var localScale = mHeroRootRight.Go.transform.localScale;
                    mHeroRootRight.Go.transform.localScale = new Vector3(localScale.x * data.uiSize * .6f, localScale.y * data.uiSize * .6f, localScale.z * data.uiSize * .6f);
                    var texture = mHeroRootRight.TextureObj as Texture;
                    var renders = mHeroRootRight.Go.GetComponentsInChildren<SkinnedMeshRenderer>();
                    foreach (var render in renders)
                    {
                        mHeroRootRight.Materials = render.material;
                        mHeroRootRight.Materials.shader = Shader.Find("Legacy Shaders/Self-Illumin/Diffuse");
                        mHeroRootRight.Materials.mainTexture = texture;
                        mHeroRootRight.Materials.renderQueue = 4000;
                        render.gameObject.layer = LayerMask.NameToLayer("GUI");
                    }

                    var xdata2 = GoLadderRight.GetComponent<XDataTowerRaidConfDataItem>();
                    xdata2.LabLevel.text = RaidTowerConf.GetCurrentLevelStr();
                    mHeroRootRight.Go.GetComponent<Animator>().Play(IsRaidFinished() ? "idle" : "play");
                }
            });
        yield return new WaitForSeconds(.1f);
    }

    void UpdateFacade()
    {
        // Only an active ladder gets a model. InitiateByData activates exactly one, so one
        // coroutine runs from there.
        if (GoLadderLeft.activeSelf)
        {
            StartCoroutine(DelayInstantiateHeroLeft());
        }
        if (GoLadderRight.activeSelf)
        {
            StartCoroutine(DelayInstantiateHeroRight());

        }
    }

    void OnLaunchRaid()
    {
        App.Game.GUIFrameMgr.Active((int) GUIFrameID.TowerRaidLevelInfoFrame);
        // InitUI is called one frame after the frame is activated, rather than in the same frame.
        this.ExecuteNextFrame(() =>
        {
            TowerRaidLevelInfoFrame.Instance.CallWapperFunction("InitUI", RaidTowerConf);
        });
    }

    bool IsRaidFinished()
    {
        var sysTowerRaid =
            App.Game.DataSysMgr.GetDataSys((int) DataSysID.DS_TOWERRAID) as DataSysTowerRaid;
        var dataTowerRaid = sysTowerRaid.GetData(RaidTowerConf.gid);
        // A missing data entry counts as finished, the same as one marked IsDone.
        return dataTowerRaid == null || dataTowerRaid.IsDone;
    }

    /// <summary>
    /// True when the floor is above the active fight gid. Without active data this is false.
    /// </summary>
    bool IsUnFinsihed(int gid)
    {
        var sysTowerRaid =
            App.Game.DataSysMgr.GetDataSys((int) DataSysID.DS_TOWERRAID) as DataSysTowerRaid;
        var activeData = sysTowerRaid.GetCurActiveData();
        return activeData != null && activeData.FightGid < gid;
    }

    string GetShader()
    {
        // Finished floors get the gray shader name and the others get Mobile/Diffuse.
        return IsRaidFinished() ? "Custom/GrayColor" : "Mobile/Diffuse";
    }

    void SetStageStatus(bool enable)
    {
        if (GoLadderLeft.activeSelf)
        {
            var xdata = GoLadderLeft.GetComponent<XDataTowerRaidConfDataItem>();
            var goStairs = xdata.GoStairs.GetAllChildren();
            // enable false grays every child sprite under GoStairs, and each child is expected to
            // have a UISprite.
            goStairs.ForEach(go => go.GetComponent<UISprite>().SetSpriteInGray(!enable));
        }
        if (GoLadderRight.activeSelf)
        {
            var xdata = GoLadderRight.GetComponent<XDataTowerRaidConfDataItem>();
            var goStairs = xdata.GoStairs.GetAllChildren();
            goStairs.ForEach(go => go.GetComponent<UISprite>().SetSpriteInGray(!enable));

        }
    }

    void SetHeroStatus(bool enable)
    {
        if (GoLadderLeft.activeSelf)
        {
            var xdata = GoLadderLeft.GetComponent<XDataTowerRaidConfDataItem>();
            // Shows or hides only the hero root of the active ladder.
            xdata.GoHeroRoot.SetActive(enable);
        }
        if (GoLadderRight.activeSelf)
        {
            var xdata = GoLadderRight.GetComponent<XDataTowerRaidConfDataItem>();
            xdata.GoHeroRoot.SetActive(enable);

        }
    }

    void ShowIndictor(bool isSelected)
    {
        if (GoLadderLeft.activeSelf)
        {
            var xdata = GoLadderLeft.GetComponent<XDataTowerRaidConfDataItem>();
            xdata.GoOnSelect.SetTweenerStatus(isSelected);
            // Both tweeners follow isSelected, while the stairs are always un-grayed, even when
            // isSelected is false.
            xdata.GoTweener.SetTweenerStatus(isSelected);
            var goStairs = xdata.GoStairs.GetAllChildren();
            goStairs.ForEach(go => go.GetComponent<UISprite>().SetSpriteInGray(false));
        }

        if (GoLadderRight.activeSelf)
        {
            var xdata = GoLadderRight.GetComponent<XDataTowerRaidConfDataItem>();
            xdata.GoOnSelect.SetTweenerStatus(isSelected);
            xdata.GoTweener.SetTweenerStatus(isSelected);
            var goStairs = xdata.GoStairs.GetAllChildren();
            goStairs.ForEach(go => go.GetComponent<UISprite>().SetSpriteInGray(false));

        }
    }
}
