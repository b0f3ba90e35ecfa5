/*
 * Builds the result view shown after a suit wash is confirmed. The upper grid shows star
 * attributes that differ from the chosen suit's configured set, and the lower table shows the suit
 * attributes being applied. Awake first takes serialized references from an XData companion
 * component when one is present. InitUI then fills both grids from an ArtifactWashAutoItemData and
 * shifts the lower block down to make room for the upper rows. CloseUI hides the frame through the
 * GUI frame manager.
 */
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.UnityEx;
using System.Collections.Generic;
using UnityEngine;
using view;
using config;

public class ArtifactWashCompleteFrameWrapper : MonoBehaviour
{
    public GameObject NewAttGrid;
    public GameObject NewAttItem;
    public GameObject HideAttGrid;
    public GameObject HideAttItem;
    public Transform NewAttObj;
    public Transform HideAttObj;
    void Start()
    {

    }

    private void Awake()
    {
        // When the XData component exists, its enabled state and references replace whatever the
        // inspector assigned.
        XDataArtifactWashCompleteFrameWrapper wrapper = GetComponent<XDataArtifactWashCompleteFrameWrapper>();
        if (wrapper != null)
        {
            this.enabled = wrapper.enabled;
            this.NewAttGrid = wrapper.NewAttGrid;
            this.NewAttItem = wrapper.NewAttItem;
            this.HideAttGrid = wrapper.HideAttGrid;
            this.HideAttItem = wrapper.HideAttItem;
            this.NewAttObj = wrapper.NewAttObj;
            this.HideAttObj = wrapper.HideAttObj;
        }
    }

    public void InitUI(ArtifactWashAutoItemData data)
    {
        NewAttGrid.RemoveAllChildren();
        int oldSuitIndex = data.Artifact.GetSuit();
        // suitConfList is indexed by the same slot number as starAttribute, so it needs at least
        // as many entries as the artifact has star attributes, or indexing throws.
        List<PBArtifactStarAttributeConf> suitConfList = LittleEmpire2.App.Game.ConfigureMgr.GetArtifactStarAttrsBySuit(data.SuitIndex);
        for (int i = 0; i < data.Artifact.starAttribute.Count; i++)
        {
            int starAttId = data.Artifact.starAttribute[i];
            // Only slots whose current attribute id differs from the suit's configured gid get a
            // row; with 4 slots where slots 0 and 2 already match, two rows are added.
            if (starAttId != suitConfList[i].gid)
            {
                PBArtifactStarAttributeConf starAttConf = LittleEmpire2.App.Game.ConfigureMgr.GetArtifactStarAttr(starAttId);
                GameObject item = NGUITools.AddChild(NewAttGrid, NewAttItem);
                item.SetActive(true);
                item.GetComponent<ArtifactWashCompleteItem>().InitUI(i, starAttConf, suitConfList[i]);
            }
        }

        UIGrid grid = NewAttGrid.GetComponent<UIGrid>();
        grid.repositionNow = true;
        // Each row in NewAttGrid lowers HideAttObj by one cell height, so 2 rows at cellHeight 60
        // move it down by 120. The offset is applied to the current position, so each InitUI call
        // adds to earlier shifts.
        Vector3 oldpos = HideAttObj.localPosition;
        oldpos.y -= NewAttGrid.transform.childCount * grid.cellHeight;
        HideAttObj.localPosition = oldpos;

        HideAttGrid.RemoveAllChildren();
        view.PBViewHeroArtifact currentData = LittleEmpire2.App.Game.DataSysMgr.DataSysUser.GetArtifactByID(data.Artifact.id);
        for (int i = 0; i < data.Artifact.starAttribute.Count; i++)
        {
            // A changed suit lists every slot with the suit's attribute; an unchanged suit lists
            // only the slots that differ from the suit's configuration.
            if (oldSuitIndex != data.SuitIndex)
            {
                GameObject item = NGUITools.AddChild(HideAttGrid, HideAttItem);
                item.SetActive(true);
                item.name = string.Format("{0}attitem", i);

                item.GetComponent<ArtifactStarAttribute>().InitData(suitConfList[i],i,true);
            }
            else
            {
                int starAttId = data.Artifact.starAttribute[i];
                if (starAttId != suitConfList[i].gid)
                {
                    GameObject item = NGUITools.AddChild(HideAttGrid, HideAttItem);
                    item.SetActive(true); ;
                    item.name = string.Format("{0}attitem", i);
                    item.GetComponent<ArtifactStarAttribute>().InitData(suitConfList[i], i, true);
                }
            }
        }
        // Unlike the grid above, the table's reposition is requested 0.1 seconds later through
        // TimingExtension rather than in this call.
        TimingExtension.ExecuteLater(this, () =>
        {
            HideAttGrid.GetComponent<UITable>().repositionNow = true;
        }, 0.1f);
    }

    public void CloseUI()
    {
        LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.ArtifactWashCompleteFrame);
    }
}
