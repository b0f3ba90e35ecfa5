/*
 * Shows one artifact per list cell and routes that cell's clicks. ArtifactListItem receives an
 * ArtifactListItemData through PushData and fills its labels from it: icon, star suffix, EXP,
 * attribute lines and wearer. It reads the shared EnhanceInputSelectionContainter to draw the
 * selection marker, and decides what the right-hand button does by checking which GUI frames are
 * open. OnRightBtn, OnItemSelect and OnItemIconClick then either send the equip request, open the
 * enhance or info frames, or toggle the artifact in the container. ArtifactSelect2x1Item holds
 * three ArtifactListItem clones in a UIGrid and fills them from a row array on the next Update.
 * Each Awake first copies serialized references from its XData companion component when one is
 * present.
 */
using view;
using config;
using LittleEmpire2.GameLogic.UI.FrameAssistantScript;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.UnityEx;
using LittleEmpire2;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class ArtifactListItem : MonoBehaviour
{
    /// <summary>
    /// Per-cell payload built by ArtifactListController. It is a class, so OnItemSelect writes
    /// IsChecked back onto the same instance the list holds.
    /// </summary>
    public class ArtifactListItemData
    {
        public PBViewHeroArtifact Artifact = null;
        public bool IsChecked = false;
        public long targetHeroID = 0;
        /// <summary>
        /// targetHeroID defaults to 0, which SetDataImpl treats as "keep the id taken from the
        /// artifact frame".
        /// </summary>
        public static ArtifactListItem.ArtifactListItemData Make(PBViewHeroArtifact artifact, bool isChecked, long targetHeroID = 0)
        {
            return new ArtifactListItem.ArtifactListItemData() { Artifact = artifact, IsChecked = isChecked, targetHeroID = targetHeroID };
        }
    }

    /// <summary>
    /// OnItemSelect compares GetConfQuality against this value, and asks for confirmation only when
    /// needsConfirmQuality is also true.
    /// </summary>
    public const int AbsorbQualityWarningLevel = 4;
    /// <summary>
    /// Slot index passed to SendPBEquipHeroMessage by OnWearBtn.
    /// </summary>
    private const int EquipArtifactPosition = 6;

    public UILabel WearerLabel = null;
    public UILabel[] AttrNameLabels = null;
    public UILabel PassiveSkillLabel = null;
    public UILabel EXPLabel = null;
    public GameObject IconView = null;
    public GameObject RightButtonObj = null;
    public UILabel RightButtonLabel = null;
    public GameObject ArtifactIndicatorObj = null;
    public EnhanceInputSelectionContainter SelectionContainer = null;
    public UILabel CountLabel = null;
    public GameObject SelectObj = null;
    public UILabel SelectCount = null;
    public GameObject RecommendObject = null;

    private ArtifactListItemData data = null;
    private PBViewHeroArtifact artifact = null;
    /// <summary>
    /// SetDataImpl resets this flag to false on every refresh.
    /// </summary>
    private bool needsConfirmQuality = false;
    /// <summary>
    /// Decides whether OnRightBtn goes to OnEnhanceBtn or OnWearBtn. It is only recomputed when
    /// RightButtonLabel exists, so otherwise it keeps its previous value.
    /// </summary>
    private bool isEnhanceMode = false;
    private long targetHeroID = 0;

    /// <summary>
    /// When SelectionContainer is reused, the existing EnhanceInputSelectionContainter on the
    /// referenced object is taken, and one is added only if none exists. Both the cell and the list
    /// controller can therefore share one container.
    /// </summary>
    private void Awake()
    {
        XDataArtifactListItem dataComponent = GetComponent<XDataArtifactListItem>();
        if (dataComponent != null)
        {
            enabled = dataComponent.enabled;
            WearerLabel = dataComponent.WearerLabel;
            AttrNameLabels = dataComponent.AttrNameLabels;
            PassiveSkillLabel = dataComponent.PassiveSkillLabel;
            EXPLabel = dataComponent.EXPLabel;
            IconView = dataComponent.IconView;
            RightButtonObj = dataComponent.RightButtonObj;
            RightButtonLabel = dataComponent.RightButtonLabel;
            ArtifactIndicatorObj = dataComponent.ArtifactIndicatorObj;
            if(dataComponent.SelectionContainer != null)
            {
                SelectionContainer = dataComponent.SelectionContainer.gameObject.GetComponent<EnhanceInputSelectionContainter>();
                if(SelectionContainer == null)
                    SelectionContainer = dataComponent.SelectionContainer.gameObject.AddComponent<EnhanceInputSelectionContainter>();
            }
            CountLabel = dataComponent.CountLabel;
            SelectObj = dataComponent.SelectObj;
            SelectCount = dataComponent.SelectCount;
            RecommendObject = dataComponent.RecommendObject;
        }
    }

    /// <summary>
    /// Returns an empty string when no hero conf is found. SetDataImpl uses that empty result to
    /// hide WearerLabel.
    /// </summary>
    public static string GetWearerString(long heroid)
    {
        PBWarriorItemConf heroConf = App.Game.ConfigureMgr.GetHeroConf(heroid);

        if (heroConf == null) return string.Empty;
        return MultilanguageMgr.GetMutiText("text_349") + ": " + MultilanguageMgr.GetMutiText(heroConf.nameId);
    }

    /// <summary>
    /// The cast throws for any other payload type. A null payload fails on data.Artifact.
    /// </summary>
    public void PushData(object dataObj)
    {
        data = (ArtifactListItemData)dataObj;
        SetDataImpl(data.Artifact, data.IsChecked, data.targetHeroID);
    }

    /// <summary>
    /// Overwrites every label, because cells are reused for different artifacts.
    /// </summary>
    public void SetDataImpl(PBViewHeroArtifact artifact, bool check, long targetHeroID)
    {
        this.artifact = artifact;

        // RefreshItemByGid sets the name first, so the star suffix must be appended afterwards.
        // For example, starLevel 2 turns the name into "Name+2" recoloured by quality.
        LotteryItem lotteryitem = IconView.GetComponent<LotteryItem>();
        lotteryitem.RefreshItemByGid(artifact.gid, artifact.level, 0, -1);
        if(artifact.starLevel > 0) {
            lotteryitem.NameText.text += string.Format("+{0}", artifact.starLevel);
            lotteryitem.NameText.color = artifact.GetConf().GetConfQualityColor();
        }

        if (EXPLabel != null)
        {
            EXPLabel.text = "EXP: " + artifact.GetAbsorbTotalXP();
        }

        // When SelectObj is assigned, SelectionContainer is dereferenced without a null check.
        if (SelectObj != null)
        {
            if (SelectionContainer.IsArtifactSelected(artifact.id))
            { 
                SelectObj.SetActive(true);
            }
            else
            {
                SelectObj.SetActive(false);
            }
        }

        // The indicator is hidden only for conf type 2.
        if (ArtifactIndicatorObj != null)
            ArtifactIndicatorObj.SetActive(artifact.GetConfType() != 2);

        if (RightButtonLabel != null)
        {
            // Enhance mode is taken from frame 141 only while it is active. Otherwise the mere
            // existence of frame 152 forces enhance mode on. If neither applies, the earlier value
            // stands.
            ArtifactFrame artifactInfoFrame = (ArtifactFrame)(object)App.Game.GUIFrameMgr.GetFrame(141);
            if (artifactInfoFrame != null && App.Game.GUIFrameMgr.IsActive(141))
            {
                this.isEnhanceMode = artifactInfoFrame.IsEnhanceMode;
            }
            else
            {
                ArtifactMaterialFrame frame = (ArtifactMaterialFrame)(object)App.Game.GUIFrameMgr.GetFrame(152);
                if (frame != null)
                    this.isEnhanceMode = true;
            }

            if (isEnhanceMode)
            {
                RightButtonLabel.text = MultilanguageMgr.GetMutiText("text_325");
            } else {
                // In wear mode the target hero comes from frame 141 first, and the check below may
                // override it.
                if (artifactInfoFrame != null)
                    this.targetHeroID = artifactInfoFrame.TargetHeroID;
                RightButtonLabel.text = MultilanguageMgr.GetMutiText("text_349");
            }
        }
        // A non-zero argument wins over the frame's value. An argument of 0 keeps whatever was set
        // before.
        if (targetHeroID != 0)
            this.targetHeroID = targetHeroID;
        // The right button is shown only for conf type 3 artifacts.
        if (RightButtonObj != null)
            RightButtonObj.SetActive(artifact.GetConfType() == 3);

        if (WearerLabel != null)
        {
            WearerLabel.text = GetWearerString(artifact.heroId); // hero id
            WearerLabel.gameObject.SetActive((WearerLabel.text.Length > 0));
        }

        int passiveid = artifact.GetConfPassiveSkillGid();
        if (passiveid != 0)
        {
            PassiveSkillLabel.text = artifact.GetConfPassiveSkillTitleString(SkillDescConfExtension.SummaryType.SkillUpgrade);
        }
        else
        {
            PassiveSkillLabel.text = string.Empty;
        }

        // Writes min(labels, attributes) lines. For example, with 3 labels and 2 attributes,
        // labels 0 and 1 get "name+extra" and label 2 is cleared by the loop below. An attribute
        // without a conf leaves its label's old text.
        List<PBArtifactAttrConf> attrs = artifact.GetConfArtifactAttr();
        for (int i = 0; i < Mathf.Min(AttrNameLabels.Length, attrs.Count); ++i)
        {
            var pbArtifactAttrConf = attrs[i];
            PBAttributeConf attrConf = App.Game.ConfigureMgr.GetAttributeConf(pbArtifactAttrConf.attrType);
            if (attrConf == null) continue;

            string name = attrConf.GetText();
            // A null or empty name yields an empty string, so the label reads just "+extra".
            if (name == null || name.Length == 0)
                name = string.Empty;
            AttrNameLabels[i].text = name + "+" + pbArtifactAttrConf.extra;
        }
        for (int i = attrs.Count; i < AttrNameLabels.Length; ++i)
        {
            AttrNameLabels[i].text = string.Empty;
        }

        // Notifies other components on this object. DontRequireReceiver avoids an error when none
        // handles MarkAsChanged.
        SendMessage("MarkAsChanged", SendMessageOptions.DontRequireReceiver);
        needsConfirmQuality = false;

        // 强化面板 “推荐强化” 显示
        if (null != RecommendObject)
        {
            // Hidden by default. recommendArt.Find returns the matching id itself, or 0 when
            // nothing matches, so a non-zero result means artifact.gid is in the recommended list.
            RecommendObject.SetActive(false);
            if (null != HeroInformationFrame.Hero)
            {
                HeroInformationFrame.Hero.GetConf().recommendArt.ForEach(id =>
                {
                    Debug.Log("---> id :" + id);
                });
                int index = HeroInformationFrame.Hero.GetConf().recommendArt.Find(art => art == artifact.gid);
                if (0 != index)
                {
                    RecommendObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Routes on the isEnhanceMode computed by the last SetDataImpl.
    /// </summary>
    public void OnRightBtn()
    {
        if (isEnhanceMode)
        {
            OnEnhanceBtn();
        }
        else
        {
            OnWearBtn();
        }

    }

    /// <summary>
    /// Sends the equip request, then closes frames 160 and 150 right away without waiting for a
    /// reply.
    /// </summary>
    public void OnWearBtn() {
        Http_HeroManagemnet_Sender.SendPBEquipHeroMessage(artifact.id, ArtifactListItem.EquipArtifactPosition, targetHeroID);
        App.Game.GUIFrameMgr.DeActive(160, false);
        App.Game.GUIFrameMgr.DeActive(150, false);
    }

    /// <summary>
    /// Sets Artifact on frame 144 before activating it, so the frame opens with this artifact. A
    /// null or max-level artifact shows a toast instead.
    /// </summary>
    private void OnEnhanceBtn()
    {
        if (artifact != null && !artifact.IsHighestLevel())
        {
            ArtifactEnhanceFrame enhanceFrame = (ArtifactEnhanceFrame)(object)App.Game.GUIFrameMgr.GetFrame(144);
            enhanceFrame.Artifact = artifact;
            App.Game.GUIFrameMgr.Active(144);
        }
        else
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_209"), 0f);
        }
    }

    /// <summary>
    /// Acts as a toggle. A selected artifact is removed, a full container shows the limit message,
    /// and a high-quality artifact needing confirmation is added only from the dialog callback.
    /// Everything else is added directly.
    /// </summary>
    public void OnItemSelect()
    {
        if (artifact == null) return;
        if (SelectionContainer == null) return;
        if (SelectionContainer.IsArtifactSelected(artifact.id))
        {
            data.IsChecked = false;
            SelectionContainer.RemoveSelectedEntry(artifact.id);
        }
        else if (SelectionContainer.IsFull())
        {
            UICommon.ShowMessageBox(string.Format(MultilanguageMgr.GetMutiText("text_1691"), EnhanceInputSelectionContainter.MaxSelectionCount));
        }
        else if (artifact.GetConfQuality() >= AbsorbQualityWarningLevel && needsConfirmQuality)
        {
            App.Game.GUIFrameMgr.Active(190);
            CommonDialogFrame.Instance.ShowText = MultilanguageMgr.GetMutiText("text_328");
            CommonDialogFrame.Instance.NormalShow = true;
            // Each pass through this branch adds another handler to the shared dialog's event.
            CommonDialogFrame.Instance.OnDialogConfirm += (confirm) =>
            {
                if (confirm) SelectionContainer.AddSelectedEntry(artifact.id);
            };
        }
        else
        {
            data.IsChecked = true;
            SelectionContainer.AddSelectedEntry(artifact.id);
        }

        // The marker reflects the container after the branch. In the dialog branch nothing is
        // added yet, so it stays off.
        if (SelectObj != null)
        {
            if (SelectionContainer.IsArtifactSelected(artifact.id))
            {
                SelectObj.SetActive(true);
            }
            else
            {
                SelectObj.SetActive(false);
            }
        }

    }

    /// <summary>
    /// Conf types other than 1, 2 and 3 do nothing.
    /// </summary>
    public void OnItemIconClick()
    {
        switch (artifact.GetConfType())
        {
            case 3: // advanced artifact
                {
                    ArtifactInfoFrame infoFrame = (ArtifactInfoFrame)(object)App.Game.GUIFrameMgr.GetFrame(150);
                    infoFrame.Artifact = artifact;
                    infoFrame.IsRichMode = false;
                    infoFrame.IsPreview = false;
                    App.Game.GUIFrameMgr.Active(150);
                    break;
                }
            case 2: // basic artifact
                ArtifactMaterialInfoFrame.ShowFrame(artifact, true);
                break;
            case 1: // ingots
                ItemInteractionUIFrame.Instance.ShowItemInteractionUIFrame(artifact.gid, 0, true, -1);
                break;
        }
    }
}

/// <summary>
/// SetEnhanceMode takes an object and unboxes it, so anything other than a boxed bool throws.
/// </summary>
public class ArtifactListItemSettings : MonoBehaviour
{
    public bool IsEnhanceMode;

    public void SetEnhanceMode(object isEnhanceMode)
    {
        this.IsEnhanceMode = (bool)isEnhanceMode;
    }
}

/// <summary>
/// Lays out one row of up to three artifact cells inside a UIGrid.
/// </summary>
[RequireComponent(typeof(UIGrid))]
public class ArtifactSelect2x1Item : MonoBehaviour
{
    /// <summary>
    /// Number of cloned cells. Each row array must have at most this many non-null leading entries,
    /// or RefreshUI indexes past itemSet.
    /// </summary>
    private const int ColumnNum = 3;
    public ArtifactListItem Item = null;

    private UIGrid grid = null;
    private ArtifactListItem[] itemSet = null;
    private ArtifactListItem.ArtifactListItemData[] dataSet = null;
    private bool needsRefreshUI = false;

    private void Awake()
    {
        XDataArtifactSelect2x1Item dataComponent = GetComponent<XDataArtifactSelect2x1Item>();
        if(dataComponent != null)
        {
            enabled = dataComponent.enabled;
            if(dataComponent.Item != null)
            {
                Item = dataComponent.Item.gameObject.GetComponent<ArtifactListItem>();
                if(Item == null)
                    Item = dataComponent.Item.gameObject.AddComponent<ArtifactListItem>();
            }
        }
        // Clears the grid, then clones Item three times. Item must be resolved by this point.
        grid = GetComponent<UIGrid>();
        grid.gameObject.RemoveAllChildren();
        itemSet = new ArtifactListItem[ColumnNum];
        for (int i = 0; i < itemSet.Length; i++)
        {
            itemSet[i] = NGUITools.AddChild(grid.gameObject, Item.gameObject).GetComponent<ArtifactListItem>();
        }
        // If PushData ran before Awake, the already stored row is drawn on the first Update.
        needsRefreshUI = (dataSet != null);
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshing happens here rather than in PushData, so the cells exist first and the grid
        // is repositioned after their active states change.
        if (needsRefreshUI)
        {
            RefreshUI();
            needsRefreshUI = false;
            grid.repositionNow = true;
        }
    }

    /// <summary>
    /// Fills cells up to the first null entry and hides the rest. For example, a row of [a, b,
    /// null] shows two cells and hides the third.
    /// </summary>
    private void RefreshUI()
    {
        int i = 0;
        for (; i < dataSet.Length && dataSet[i] != null; i++)
        {
            itemSet[i].gameObject.SetActive(true);
            itemSet[i].PushData(dataSet[i]);
        }
        for (; i < itemSet.Length; i++)
        {
            itemSet[i].gameObject.SetActive(false);
        }
    }

    public void PushData(object dataObj)
    {
        dataSet = (ArtifactListItem.ArtifactListItemData[])dataObj;
        needsRefreshUI = true;
    }
}
