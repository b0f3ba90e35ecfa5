/*
 * Shows one item's icon, background, frame, name and description, then fills Grid with one
 * ArtifactIconNameItem per material gid from the item's config. SetShowQuantity only stores a
 * flag, and that flag takes effect on the next SetData, because the redraw happens only there.
 * Awake can replace the inspector references with those of an XData component, adding the needed
 * component types where they are missing.
 */
using UnityEngine;
using System.Collections.Generic;
using config;
using view;
using LittleEmpire2;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.DataSystem.Extension;

/// <summary>
/// Shows an item, its description and the list of materials it is made from. Every SetData redraws
/// right away.
/// </summary>
public class ArtifactMaterialInfoFrameWrapper : MonoBehaviour {

    public ItemIcon Icon;
    public ItemBackground IconBg;
    public ItemFrame IconFrame;
    public UILabel NameLabel;
    public UILabel CountLabel;
    public UILabel DescriptionLabel;
    public ArtifactIconNameItem Item;
    public UIGrid Grid;

    private PBViewHeroArtifact artifact;
    /// <summary>
    /// This flag is read only in RefreshUI and is false by default. The count label therefore stays
    /// hidden unless SetShowQuantity(true) was called before SetData.
    /// </summary>
    private bool showQuantity;

    public void SetShowQuantity(bool showQuantity)
    {
        this.showQuantity = showQuantity;
    }

    /// <summary>
    /// The artifact must not be null, because RefreshUI dereferences it right away.
    /// </summary>
    public void SetData(PBViewHeroArtifact artifact)
    {
        this.artifact = artifact;
        RefreshUI();
    }

    private void RefreshUI()
    {
        // The same GlobalType value, cast from the gid, drives the icon, background, frame and
        // name.
        GlobalType artifactType = (GlobalType)this.artifact.gid;
        this.Icon.SetIconType(artifactType, 0);
        this.IconBg.SetItemType(artifactType, false);
        this.IconFrame.SetItemType(artifactType, false);
        this.NameLabel.text = artifactType.GetName(0);
        this.DescriptionLabel.text = MultilanguageMgr.GetMutiText(artifact.GetConfInfo());
        // The count label is only shown or hidden here. Its text is never set in this class.
        if (this.showQuantity == true)
            this.CountLabel.gameObject.SetActive(true);
        else
            this.CountLabel.gameObject.SetActive(false);

        // 清空现场
        this.Grid.gameObject.RemoveAllChildren();
        // Old rows were removed just above, so each refresh shows only the current material list.
        // With an empty list, the grid stays empty.
        List<int> materials = artifact.GetConfMakeUpArtifacts();
        for (int i = 0; i < materials.Count; i++)
        {
            int artifactGid = materials[i];
            // Each row is a clone of the Item template and is activated explicitly before its type
            // is set.
            GameObject obj = NGUITools.AddChild(this.Grid.gameObject, this.Item.gameObject);
            obj.SetActive(true);
            ArtifactIconNameItem item = obj.GetComponent<ArtifactIconNameItem>();
            item.SetArtifactType((GlobalType)artifactGid);
        }
        // Setting repositionNow makes the UIGrid lay out the newly added rows on its next update.
        this.Grid.repositionNow = true;
    }


    private void Awake()
    {
        XDataArtifactMaterialInfoFrameWrapper component = this.GetComponent<XDataArtifactMaterialInfoFrameWrapper>();
        if (component != null)
        {
            this.enabled = component.enabled;
            // For these fields the component is taken from the XData object's GameObject, and one
            // is added when it is absent, so the field is set whenever the XData reference is.
            if (component.Icon != null)
            {
                this.Icon = component.Icon.gameObject.GetComponent<ItemIcon>();
                if (this.Icon == null)
                {
                    this.Icon = component.Icon.gameObject.AddComponent<ItemIcon>();
                }
            }
            if (component.IconBg != null)
            {
                this.IconBg = component.IconBg.gameObject.GetComponent<ItemBackground>();
                if (this.IconBg == null)
                {
                    this.IconBg = component.IconBg.gameObject.AddComponent<ItemBackground>();
                }
            }
            if (component.IconFrame != null)
            {
                this.IconFrame = component.IconFrame.gameObject.GetComponent<ItemFrame>();
                if (this.IconFrame == null)
                {
                    this.IconFrame = component.IconFrame.gameObject.AddComponent<ItemFrame>();
                }
            }
            this.NameLabel = component.NameLabel;
            this.CountLabel = component.CountLabel;
            this.DescriptionLabel = component.DescriptionLabel;
            if (component.Item != null)
            {
                this.Item = component.Item.gameObject.GetComponent<ArtifactIconNameItem>();
                if (this.Item == null)
                {
                    this.Item = component.Item.gameObject.AddComponent<ArtifactIconNameItem>();
                }
            }
            this.Grid = component.Grid;
        }
    }
}
