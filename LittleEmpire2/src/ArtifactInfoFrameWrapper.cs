/*
 * Shows one artifact's details in a side panel and routes its buttons to the enhance, wear,
 * unequip, compose, evolve and wash frames. Start subscribes to the user data's ArtifactChange
 * event. OnDataChange looks the shown artifact up again and passes it to SetData. SetData only
 * stores it and raises needsRefreshUI, so the next Update runs RefreshUI once, which rebuilds
 * every section and sizes its frame from the content. The isPreview and isRichMode flags decide
 * which buttons are shown and what the middle button does, and Awake first copies widget
 * references from an XData component when one is attached.
 */
using UnityEngine;
using System.Collections.Generic;
using config;
using view;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;


public class ArtifactInfoFrameWrapper : MonoBehaviour {

    public UILabel TitleLabel;
    public UILabel LevelLabel;
    public GameObject AttrGrid;
    public GameObject AttrObj;
    public UILabel PassiveDescLabel;
    public UILabel InfoLabel;
    public GameObject LeftRightButtonObjs;
    public UIButton MiddleButton;
    public UIButton RightButton;
    public UILabel MiddleButtonLabel;
    public UILabel RightButtonLabel;
    public LotteryItem IconView;
    public UILabel ComposeEffectLabel;
    public UILabel NoComposeEffectLabel;
    public UIGrid ComposeGrid;
    public ArtifactComposeEffectItem EffectItem;
    public UIScrollView scrollView;
    public UIWidget PropertyFrame;
    public UIWidget DescFrame;
    public UIWidget SkillDescFrame;
    public UIWidget ComposeFrame;

    public UITable LeftTable;

    public UILabel SuitName;
    public UILabel SuitDesc;
    public UIWidget SuitFrame;

    public GameObject GoIndictorArtifactLvUp;

    /// <summary>
    /// Artifact being shown. While it is null, RefreshUI leaves the widgets untouched and only
    /// clears needsRefreshUI.
    /// </summary>
    private PBViewHeroArtifact artifact;
    /// <summary>
    /// Raised by SetData and cleared at the end of RefreshUI, so several SetData calls in one frame
    /// still cause a single rebuild.
    /// </summary>
    private bool needsRefreshUI;
    private bool isPreview;
    private bool isRichMode;
    private bool hideComposeGuide;

    /// <summary>
    /// Zero means no hero is targeted; both OnDataChange's rich-mode branch and OnUnloadButton skip
    /// their work in that case.
    /// </summary>
    private long targetHeroID;

    private DataSysUser userData;



    private void Start()
    {
        RightButtonLabel.text = MultilanguageMgr.GetMutiText("text_325");
        // userData is read later by OnChangeButton, so Start must have run before that button is
        // used.
        userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
        userData.ArtifactChange += OnDataChange;
    }

    private void OnDestroy() 
    {
        // userData is only assigned in Start and RefreshUI, so it can still be null here if
        // neither has run.
        if (userData != null)
        {
            userData.ArtifactChange -= OnDataChange;
        }
    }

    private void Update()
    {
        if (needsRefreshUI)
        {
            RefreshUI();
        }
    }


    private void OnDataChange(DataSysUser userData)
    {
        // Changes that arrive while the panel is inactive are dropped, and the panel keeps its old
        // artifact until SetData is called again.
        if (this.gameObject.activeInHierarchy == true)
        {
            // userData发生了变化，并且当前副本打开了，那么刷新UI，在刷新过程中已经考虑了是否是预览状态，不同状态下的刷新不用再考虑了
            if (isRichMode && targetHeroID != 0)         // 富人模式：侧边栏选英雄查看时，需要再次更新找到的artifact是哪一个，否则界面不刷新了。
            {
                DataSysWarrior heroSys = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR);
                PBViewHero targetHero = heroSys.GetHero(targetHeroID);
                // If the hero is missing or wears no artifact (artifactId 0), the previously shown
                // artifact stays on screen.
                if (targetHero != null && targetHero.artifactId != 0)
                {
                    PBViewHeroArtifact newArt = userData.GetArtifactByID(targetHero.artifactId);
                    SetData(newArt);
                }
            }
            else
            {
                if (artifact != null)
                {
                    // Finding by gid returns null if the item is gone, and the panel is then closed.
                    PBViewHeroArtifact newArt = userData.ViewUser.artifacts.Find(
                        delegate(PBViewHeroArtifact art) { return art.gid == artifact.gid; }
                        );
                    if (newArt != null)
                    {
                        SetData(newArt);
                    }
                    else
                    {
                        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.ArtifactInfoFrame, false);
                    }
                }
            }
            
            // 刷新按键状态
            if (isPreview == false)
            {
                // SetRichMode clears isPreview and re-enables the buttons, so it is skipped in
                // preview to keep the preview button layout.
                SetRichMode(this.isRichMode);
            }
        }
    }

    /// <summary>
    /// 富人模式
    /// </summary>
    /// <param name="isRichMode"></param>
    public void SetRichMode(bool isRichMode)
    {
        this.isRichMode = isRichMode;
        isPreview = false;
        MiddleButton.isEnabled = RightButton.isEnabled = true;

        // In rich mode the middle button is labelled text_216 and OnMiddleButton sends it to
        // OnUnloadButton; otherwise it is labelled text_325 and leads to OnEnhanceButton.
        if (isRichMode == true)         
        {
            LeftRightButtonObjs.SetActive(true);
            MiddleButton.gameObject.SetActive(true);
            MiddleButtonLabel.text = MultilanguageMgr.GetMutiText("text_216");
        }
        else
        {
            LeftRightButtonObjs.SetActive(false);
            MiddleButton.gameObject.SetActive(true);
            MiddleButtonLabel.text = MultilanguageMgr.GetMutiText("text_325");
        }
    }

    /// <summary>
    /// 预览模式
    /// </summary>
    /// <param name="isPreview"></param>
    public void SetPreview(bool isPreview)
    {
        this.isPreview = isPreview;
        // SetPreview(false) only stores the flag; button visibility is restored by a later
        // SetRichMode call.
        if (isPreview == true)
        {
            LeftRightButtonObjs.SetActive(false);
            RightButton.gameObject.SetActive(false);
            // The compose shortcut appears only when the synthesis frame is not already open and
            // HideComposeGuide(true) has not been called, so HideComposeGuide must be called
            // before SetPreview to take effect.
            if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.ArtifactSynthesisFrame) == false &&
                this.hideComposeGuide == false)
            {
                MiddleButton.gameObject.SetActive(true);
                MiddleButtonLabel.text = MultilanguageMgr.GetMutiText("text_912");
            }
            else
            {
                MiddleButton.gameObject.SetActive(false);
            }
        }
    }

    public void HideComposeGuide(bool hideComposeGuide)
    {
        this.hideComposeGuide = hideComposeGuide;
    }

    /// <summary>
    /// when reach highest level ,grey the button
    /// </summary>
    /// <param name="button">the enhance button </param>
    private void SetEnhanceButtonStatusPerLevel(UIButton button)
    {
        button.isEnabled = !artifact.IsHighestLevel();
    }

    /// <summary>
    /// Rebuilds every section from the current artifact and sets each frame widget's height from
    /// its content; it clears needsRefreshUI whether or not an artifact is set.
    /// </summary>
    public void RefreshUI()
    {
        if (this.artifact != null)
        {
            // 物件
            IconView.RefreshItemByGid(artifact.gid, artifact.level, 0, -1);

            // 名称
            TitleLabel.text = artifact.GetConfName();
            TitleLabel.color = artifact.GetConfQualityColor();

            // 等级
            LevelLabel.text = "Lv." + (artifact.level + 1);

            if (((GlobalType)artifact.gid).IsScroll() == true)
            {
                // For scrolls, the attribute rows are cleared and PropertyFrame keeps only its padding.
                PassiveDescLabel.text = string.Empty;         // 卷轴没有被动技
                AttrGrid.RemoveAllChildren();
                PropertyFrame.height = 40;
            }
            else
            {
                // 被动技描述
                string passiveTitle = artifact.GetConfPassiveSkillTitleString((int)GlobalType.BUILDING100);
                // An empty passive title is treated as no passive skill, and the text_998 fallback
                // is shown instead.
                if (passiveTitle.Length > 0)
                {
                    PassiveDescLabel.text = artifact.GetConfPassiveSkillInfoString((int)GlobalType.BUILDING100);
                }
                else
                {
                    PassiveDescLabel.text = MultilanguageMgr.GetMutiText("text_998");
                }

                // 属性描述
                List<PBArtifactAttrConf> list = artifact.GetConfArtifactAttr();
                // Old attribute rows are removed first so repeated refreshes do not pile up rows.
                AttrGrid.RemoveAllChildren();
                for (int i = 0; i < list.Count; i++)
                {
                    PBArtifactAttrConf attr = list[i];
                    GameObject obj = NGUITools.AddChild(AttrGrid, AttrObj);
                    obj.SetActive(true);
                    AttributeItem attrItem = obj.GetComponent<AttributeItem>();
                    // Each row shows the attribute type and its configured extra value rather than
                    // a live value.
                    attrItem.InitItemWhenNoAttrValue(attr.attrType, (int)attr.extra);
                }

                UIGrid grid = AttrGrid.GetComponent<UIGrid>();
                grid.repositionNow = true;

                // The height is 40 padding plus one cellHeight per child row, e.g. a cellHeight of
                // 30 with 3 rows gives 130.
                PropertyFrame.height = 40 + (int)grid.cellHeight * grid.transform.childCount;
            }

            InfoLabel.text = MultilanguageMgr.GetMutiText(artifact.GetConfInfo());
            // Read after the text is assigned so the label height reflects the new text; for
            // example, a 60-high label gives 106.
            DescFrame.height = 46 + InfoLabel.height;

            // Uses the passive label height set above, including the empty scroll case.
            this.SkillDescFrame.height = 46 + this.PassiveDescLabel.height;

            // 专属属性
            int suit = this.artifact.GetConf().exclusiveQuality;
            // An exclusiveQuality of 0 means the artifact has no suit, and the suit frame is
            // hidden.
            if (suit != 0)
            {
                config.PBArtifactStarAttributeConf confStarAttr = App.Game.ConfigureMgr.GetArtifactStarAttr(suit);
                SuitName.text = MultilanguageMgr.GetMutiText(confStarAttr.nameId);
                SuitDesc.text = MultilanguageMgr.GetMutiText(confStarAttr.suitDes);

                // For example, a name 20 high and a description 40 high give 46 + 20 + 40 + 2 =
                // 108.
                SuitFrame.height = 46 + SuitName.height + SuitDesc.height + 2;
                this.SuitFrame.gameObject.SetActive(true);
            }
            else
            {
                this.SuitFrame.gameObject.SetActive(false);
            }

            GameObject objGrid = this.ComposeGrid.gameObject;
            // 组装栏
            // 生成新的
            objGrid.RemoveAllChildren();
            // Each compose configuration that involves this artifact's gid gets one entry in the
            // compose grid.
            List<PBHeroArtifactConf> listArtifacts = App.Game.ConfigureMgr.QueryHeroArtifactConfByArtifact(artifact.gid);
            if (listArtifacts.Count > 0)
            {
                foreach (PBHeroArtifactConf conf in listArtifacts)
                {
                    // The EffectItem template stays as it is; each clone is activated, moved under
                    // ComposeGrid and reset to the local origin before its data is set.
                    GameObject obj = (GameObject.Instantiate(this.EffectItem.gameObject)) as GameObject;
                    obj.SetActive(true);
                    obj.transform.parent = this.ComposeGrid.transform;
                    obj.transform.ResetLocalTRS();
                    ArtifactComposeEffectItem item = obj.GetComponent<ArtifactComposeEffectItem>();
                    item.SetData(conf);
                }

                this.ComposeEffectLabel.gameObject.SetActive(true);
                this.NoComposeEffectLabel.gameObject.SetActive(false);
                // The compose frame height is only recalculated when there are entries; with none,
                // it keeps its previous height.
                this.ComposeFrame.height = 30 + (int)this.ComposeGrid.cellHeight * this.ComposeGrid.transform.childCount;
                this.ComposeGrid.repositionNow = true;
            }
            else
            {
                this.ComposeEffectLabel.gameObject.SetActive(false);
                this.NoComposeEffectLabel.gameObject.SetActive(true);
            }

           // The left table is repositioned 0.1 s later, after the grids above have had time to
           // act on their repositionNow flags and the frame heights are final.
           TimingExtension.ExecuteLater(this,this.RepositionLeftTable,0.1f);
            userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            GoIndictorArtifactLvUp.SetActive(GameLogicUtil.HaveLvUpArtifact(artifact));
        }
        this.needsRefreshUI = false;
    }

    /// <summary>
    /// set data and refresh the ui
    /// </summary>
    /// <param name="artifact"></param>
    public void SetData(PBViewHeroArtifact artifact)
    {
        // Only stores the artifact and flags it; the rebuild happens on the next Update, which
        // does not run while the object is inactive.
        this.artifact = artifact;
        this.needsRefreshUI = true;
    }

    public void SetTargetHeroID(long targetHeroID)
    {
        this.targetHeroID = targetHeroID;
    }

    public void OnChangeButton()
    {
        // The wear frame only opens when the user owns more than one artifact; otherwise text_428
        // is shown as a toast.
        if (userData.ViewUser.artifacts.Count > 1)
        {
            ArtifactWearFrame frame = (ArtifactWearFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ArtifactWearFrame);
            // The target hero is handed to the wear frame before it is activated.
            frame.TargetHeroID = targetHeroID;
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactWearFrame);
        }
        else
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_428"));
        }

    }

    /// <summary>
    /// Preview takes precedence over rich mode, which takes precedence over the default enhance
    /// action.
    /// </summary>
    public void OnMiddleButton()
    {
        if (isPreview == true)
        {
            OnGoToCompose();
        }
        else if (isRichMode == true)
            OnUnloadButton();
        else
            OnEnhanceButton();
    }

    private void OnGoToCompose()
    {
        // The gid is passed to the synthesis frame through a static field that is set before the
        // frame is activated.
        ArtifactSynthesisFrameWrapper.currentCombineGid = this.artifact.gid;
        App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactSynthesisFrame);
    }

    /// <summary>
    /// 强化物品
    /// </summary>
    public void OnEnhanceButton()
    {
        // A missing artifact or one already at its highest level gets the text_209 toast instead
        // of opening the enhance frame.
        if (this.artifact == null || artifact.IsHighestLevel())
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_209"));
        }
        else
        {
            ArtifactEnhanceFrame frame = (ArtifactEnhanceFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ArtifactEnhanceFrame);
            frame.Artifact = this.artifact;
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactEnhanceFrame);
        }
    }

    /// <summary>
    /// 富人模式卸物品
    /// </summary>
    void OnUnloadButton()
    {
        if (this.targetHeroID != 0)
        {
            // The panel is closed right after the unequip message is sent, without waiting for any
            // response.
            Http_HeroManagemnet_Sender.SendPBUnEquipHeroMessage(6, this.targetHeroID);
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.ArtifactInfoFrame, false);
        }
    }

    public void SpecialSuitDesc()
    {
        // The artifact is handed over through the frame's Instance before the frame is activated;
        // the same pattern is used for evolve and wash.
        ArtifactEnhanceInfoFrame.Instance.Artifact = artifact;
        App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactEnhanceInfoFrame);
    }

    public void OnEvolveClick()
    {
        // Artifacts with a configured quality below 4 are rejected with the text_2350 toast.
        if (artifact.GetConfQuality() < 4)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2350"));
        }
        else
        {
            ArtifactEvolveFrame.Instance.Artifact = artifact;
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactEvolveFrame);
        }
    }


    public void OnWashClick()
    {
        // Artifacts with a starLevel of 0 or less are rejected with a toast and the wash frame is
        // not opened.
        if (artifact.starLevel <= 0)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2353"));
            return;
        }
        ArtifactWashFrame.Instance.Artifact = artifact;
        App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactWashFrame);
    }

    public void OnIconClick()
    {
      
    }



    /// <summary>
    /// When an XData component is present, its references replace the serialized fields before
    /// Start runs. IconView and EffectItem are fetched from, or added to, the referenced GameObject
    /// so their types always match.
    /// </summary>
    private void Awake()
    {
        XDataArtifactInfoFrameWrapper component = this.GetComponent<XDataArtifactInfoFrameWrapper>();
        if (component != null)
        {
            this.enabled = component.enabled;
            this.TitleLabel = component.TitleLabel;
            this.LevelLabel = component.LevelLabel;
            this.PassiveDescLabel = component.PassiveDescLabel;
            this.InfoLabel = component.InfoLabel;
            this.LeftRightButtonObjs = component.LeftRightButtonObjs;
            this.MiddleButton = component.MiddleButton;
            this.RightButton = component.RightButton;
            this.MiddleButtonLabel = component.MiddleButtonLabel;
            this.RightButtonLabel = component.RightButtonLabel;
            if (component.IconView != null)
            {
                this.IconView = component.IconView.gameObject.GetComponent<LotteryItem>();
                if (this.IconView == null)
                {
                    this.IconView = component.IconView.gameObject.AddComponent<LotteryItem>();
                }
            }
            this.ComposeGrid = component.ComposeGrid;
            if (component.EffectItem != null)
            {
                this.EffectItem = component.EffectItem.gameObject.GetComponent<ArtifactComposeEffectItem>();
                if (this.EffectItem == null)
                {
                    this.EffectItem = component.EffectItem.gameObject.AddComponent<ArtifactComposeEffectItem>();
                }
            }
            this.AttrGrid = component.AttrGrid;
            this.AttrObj = component.AttrObj;
            this.ComposeEffectLabel = component.ComposeEffectLabel;
            this.NoComposeEffectLabel = component.NoComposeEffectLabel;
            this.scrollView = component.scrollView;
            this.PropertyFrame = component.PropertyFrame;
            this.DescFrame = component.DescFrame;
            this.SkillDescFrame = component.SkillDescFrame;
            this.ComposeFrame = component.ComposeFrame;
            this.LeftTable = component.LeftTable;
            this.SuitName = component.SuitName;
            this.SuitDesc = component.SuitDesc;
            this.SuitFrame = component.SuitFrame;
            this.GoIndictorArtifactLvUp = component.GoIndictorArtifactLvUp;
        }
    }

    /// <summary>
    /// Scheduled by RefreshUI so the table re-lays out its sections after their heights change.
    /// </summary>
    private  void RepositionLeftTable()
    {
        LeftTable.repositionNow = true;
    
    }
}
