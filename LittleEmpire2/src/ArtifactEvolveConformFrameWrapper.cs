/*
 * Shows an evolved artifact as it was before and as it is now, plus its newest star attribute.
 * Awake may copy the template objects from an XData component. InitUI fills them and turns on the
 * effect object half a second later.
 */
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

public class ArtifactEvolveConformFrameWrapper : MonoBehaviour
{
    public GameObject ArtifactBefore;
    public GameObject ArtifactAfter;
    public GameObject AttrItem;
    public GameObject EffectObj;

    void Start()
    {
    }

    public void InitUI(PBViewHeroArtifact view)
    {
        LotteryItem lotteryItem = ArtifactBefore.GetComponent<LotteryItem>();
        lotteryItem.RefreshItemByGid(view.gid, view.level, 0);
        // Lowers the star level only long enough to read the previous level's name, then restores
        // it so the view is left unchanged.
        view.starLevel--;
        lotteryItem.NameText.text = view.GetConfName();
        view.starLevel++;

        LotteryItem lotteryItem2 = ArtifactAfter.GetComponent<LotteryItem>();
        lotteryItem2.RefreshItemByGid(view.gid, view.level, 0);
        lotteryItem2.NameText.text = view.GetConfName();

        // The last entry of starAttribute is read as the newest attribute; an empty list would
        // throw here.
        int gid = view.starAttribute[view.starAttribute.Count - 1];
        var config = App.Game.ConfigureMgr.GetArtifactStarAttr(gid);
        // suit stays nonzero only when every attribute with a nonzero suitIndex shares it. Suits
        // [2, 0, 2] give 2, while [2, 3] give 0 and stop the loop.
        int suit = 0;
        foreach (var item in view.starAttribute)
        {
            var conf = App.Game.ConfigureMgr.GetArtifactStarAttr(item);
            if (conf.suitIndex != 0)
            {
                if (suit != 0 && suit != conf.suitIndex) {
                    suit = 0;
                    break;
                }

                suit = conf.suitIndex;
            }
        }
        AttrItem.GetComponent<ArtifactStarAttribute>().InitData(config, 0, suit != 0);

        this.ExecuteLater(() => {
            EffectObj.SetActive(true);
        }, 0.5f);
    }

    public void CloseUI()
    {
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.ArtifactEvolveConformFrame, false);
    }

    void Awake()
    {
        XDataArtifactEvolveConformFrameWrapper data = GetComponent<XDataArtifactEvolveConformFrameWrapper>();
        if (data != null)
        {
            enabled = data.enabled;
            ArtifactBefore = data.ArtifactBefore;
            ArtifactAfter = data.ArtifactAfter;
            AttrItem = data.AttrItem;
            EffectObj = data.EffectObj;
        }
    }
}
