/*
 * Fills a table with one row per star attribute of an artifact's suit and marks which rows the
 * artifact has collected. The suit comes from ArtifactEnhanceInfoFrame.Instance.SuitIndex, or,
 * when that is -1, from the star-attribute config looked up by the artifact's exclusive quality.
 * Awake may first copy the table and row template from an XData component. InitSpecialSuit then
 * clones the template once per row and asks the table to reposition a moment later.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2;
using config;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.HttpMsgSender;
using rpc;
using view;

public class ArtifactEnhanceInfoFrameWrapper : MonoBehaviour
{
    public UITable AttTable;
    public GameObject AttItem;

    void Start()
    {
    }

    public void InitSpecialSuit(PBViewHeroArtifact view)
    {
        int suitIndex = ArtifactEnhanceInfoFrame.Instance.SuitIndex;
        if (suitIndex == -1)
        {
            int quality = view.GetConf().exclusiveQuality;
            PBArtifactStarAttributeConf conf = App.Game.ConfigureMgr.GetArtifactStarAttr(quality);
            suitIndex = conf.suitIndex;
        }
        List<PBArtifactStarAttributeConf> list = App.Game.ConfigureMgr.GetArtifactStarAttrsBySuit(suitIndex);

        bool hadCollectSuit = view.GetSuit() == suitIndex;
        // Caps the rows at one fewer than the artifact's star-level entries. For example, a suit
        // with 5 attributes and a starConf of 4 entries gives 3 rows.
        int count = Mathf.Min(list.Count, view.GetConf().starConf.Count - 1);
        for (int i = 0; i < count; i++)
        {
            PBArtifactStarAttributeConf conf = list[i];
            GameObject go = NGUITools.AddChild(AttTable.gameObject, AttItem);
            go.SetActive(true);
            ArtifactStarAttribute aa = go.GetComponent<ArtifactStarAttribute>();
            aa.InitData(conf, i, true);
            // A row lights only if the artifact's current suit is this suit and its i-th star
            // attribute has the same gid. The bounds check covers artifacts holding fewer
            // attributes than rows.
            bool active = hadCollectSuit && (i < view.starAttribute.Count && conf.gid == view.starAttribute[i]);
            aa.SetSuitActive(active);
        }
        this.ExecuteLater(() =>
        {
            AttTable.repositionNow = true;
        }, 0.1f);
    }

    public void CloseUI()
    {
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.ArtifactEnhanceFrame, false);
    }

    void Awake()
    {
        XDataArtifactEnhanceInfoFrameWrapper data = GetComponent<XDataArtifactEnhanceInfoFrameWrapper>();
        if (data != null)
        {
            enabled = data.enabled;
            AttTable = data.AttTable;
            AttItem = data.AttItem;
        }
    }
}
