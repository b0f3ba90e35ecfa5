/*
 * Shows a confirmation for applying a chosen suit to an artifact's star attributes and sends that
 * choice to the server. InitUI stores the ArtifactWashAutoItemData and fills in the suit name and
 * mojo cost. It pairs the old and new attribute for each slot that differs from the suit's
 * configuration and hands the pairs to an InfiniteListPopulator. OnConfirm uses the stored data to
 * check mojo and send the select request. On success it opens the completion frame with the same
 * data, closes the auto and confirm frames, and refreshes the wash frame.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.InfiniteList;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using rpc;
using config;
using view;

public class ArtifactWashConfirmFrameWrapper : MonoBehaviour
{
    public UILabel SuitName;
    public UILabel CostMojo;
    public GameObject AttrList;

    /// <summary>
    /// Set by InitUI; OnConfirm dereferences it, so InitUI must run before a confirm.
    /// </summary>
    private ArtifactWashAutoItemData artifact;
    /// <summary>
    /// Reused across InitUI calls and cleared each time so rows do not accumulate.
    /// </summary>
    private ArrayList array = new ArrayList();
    void Start()
    {

    }
    private void Awake()
    {
        XDataArtifactWashConfirmFrameWrapper wrapper = GetComponent<XDataArtifactWashConfirmFrameWrapper>();
        if (wrapper != null)
        {
            this.enabled = wrapper.enabled;
            this.SuitName = wrapper.SuitName;
            this.CostMojo = wrapper.CostMojo;
            this.AttrList = wrapper.AttrList;
        }
    }

    public void InitUI(ArtifactWashAutoItemData view)
    {
        this.artifact = view;
        // The single conf returned for the suit supplies only the title's localized name id.
        PBArtifactStarAttributeConf conf = App.Game.ConfigureMgr.GetArtifactStarAttrBySuit(view.SuitIndex);
        SuitName.text = MultilanguageMgr.GetMutiText(conf.nameId);
        CostMojo.text = view.CostMojo.ToString();
        int oldSuitIndex = view.Artifact.GetSuit();
        array.Clear();
        List<PBArtifactStarAttributeConf> suitConfList = App.Game.ConfigureMgr.GetArtifactStarAttrsBySuit(view.SuitIndex);
        for (int i = 0; i < view.Artifact.starAttribute.Count; i++)
        {
            int starAttId = view.Artifact.starAttribute[i];
            if (starAttId != suitConfList[i].gid)
            {
                PBArtifactStarAttributeConf starAttConf = App.Game.ConfigureMgr.GetArtifactStarAttr(starAttId);
                // The old attribute is flagged as suit-related when the artifact currently has a
                // non-zero suit, while the new one is always flagged.
                ArtifactStarAttributeData oldAttr = new ArtifactStarAttributeData(starAttConf, i, oldSuitIndex != 0);
                ArtifactStarAttributeData newAttr = new ArtifactStarAttributeData(suitConfList[i], i, true);
                array.Add(new ArtifactWashConfirmItemData(oldAttr,newAttr));
            }
        }
        AttrList.GetComponent<InfiniteListPopulator>().InitTableView(array,0);
    }

    public void CloseUI()
    {
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.ArtifactWashConfirmFrame);
    }

    public void OnConfirm()
    {
        DataSysUser user = App.Game.DataSysMgr.DataSysUser;
        // The cost check is local; when mojo is short the shop handles it and no request is sent.
        if (user.ViewUser.mojo < artifact.CostMojo)
        {
            ShopFrame.Instance.DealInsufficientMojo();
            return ;
        }
        HttpArtifactSender.SendPBArtifactStarAttrSelectMessage(artifact.Artifact.id, artifact.Index, artifact.CostMojo, (PBBaseMessage req, PBBaseMessage res) =>
        {
            PBArtifactStarAttrSelectMessage select = res.artifactStarAttrSelect;
            if (select.commonResponse.success)
            {
                // The completion frame gets the same data object this frame displayed, while the
                // wash frame gets the artifact re-read from DataSysUser.
                ArtifactWashCompleteFrame.Instance.ConfirmData = artifact;
                App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactWashCompleteFrame);
                App.Game.GUIFrameMgr.DeActive(GUIFrameID.ArtifactWashAutoFrame);
                App.Game.GUIFrameMgr.DeActive(GUIFrameID.ArtifactWashConfirmFrame);
                ArtifactWashFrame.Instance.Artifact = App.Game.DataSysMgr.DataSysUser.GetArtifactByID(artifact.Artifact.id);
                ArtifactWashFrame.Instance.Refresh();
            }
        });
    }
}
