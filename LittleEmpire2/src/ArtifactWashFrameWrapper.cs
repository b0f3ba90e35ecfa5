/*
 * Drives the star-attribute wash screen for one artifact. It lists the artifact's star attributes,
 * tracks one selected slot, shows that slot's gold and mojo reroll price, and sends gold or mojo
 * rerolls. InitUI builds row data in InitArrary, subscribes the click handler and pushes the rows
 * to the InfiniteListPopulator. A click moves the selection and refreshes only the two affected
 * rows. After a successful reroll, onWashSuccess re-reads the artifact, works out which rows
 * changed, rebuilds the rows and refreshes those indices. All these paths share LastSelIndex,
 * artifact and array.
 */
using LittleEmpire2;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using view;
using config;
using rpc;
using System;
using LittleEmpire2.GameLogic.DataSystem;


public class ArtifactWashFrameWrapper : MonoBehaviour
{
    public GameObject AttrList;
    public UILabel GoldWashNum;
    public UILabel MojoWashNum;
    /// <summary>
    /// Zero-based slot into starAttribute; price lookups and reroll requests use LastSelIndex + 1.
    /// </summary>
    private int LastSelIndex = 0;
    private PBViewHeroArtifact artifact;
    InfiniteListPopulator _list = null;
    /// <summary>
    /// Finds the InfiniteListPopulator on AttrList on first access, adding one if absent, and
    /// caches it.
    /// </summary>
    InfiniteListPopulator list
    {
        get
        {
            if (_list == null)
            {
                _list = AttrList.GetComponent<InfiniteListPopulator>();
                if (_list == null)
                {
                    _list = AttrList.AddComponent<InfiniteListPopulator>();
                }
            }
            return _list;
        }
        set { _list = value; }
    }
    void Start()
    {
    }

    void Update()
    {

    }
    ArrayList array = new ArrayList();
    void InitArrary(PBViewHeroArtifact view)
    {
        artifact = view;
        // With starLevel 0 only the artifact reference changes; the array keeps its previous rows.
        if (view.starLevel > 0)
        {
            array.Clear();
            // Resets the selection when the artifact has fewer attributes, so a selection of 3
            // with 2 attributes becomes 0.
            if (LastSelIndex >= view.starAttribute.Count)
            {
                LastSelIndex = 0;
            }
            int suit = view.GetSuit();
            for (int i = 0; i < view.starAttribute.Count; i++)
            {
                int starAttId = view.starAttribute[i];
                PBArtifactStarAttributeConf starAttConf = App.Game.ConfigureMgr.GetArtifactStarAttr(starAttId);
                // Every row takes its suit flag from the artifact's overall suit being non-zero,
                // not from its own attribute.
                ArtifactWashStarAttItemData data = new ArtifactWashStarAttItemData(starAttConf, i, suit != 0);
                if (i==LastSelIndex)
                {
                    data.Selected = true;
                }
                array.Add(data);
            }
        }
    }
    public void InitUI(PBViewHeroArtifact view)
    {
        InitArrary(view);
        list.InfiniteItemIsClickedEvent += InfiniteItemIsClicked;
        list.InitTableView(array, 0);
        UpdateWashPrice();
    }

    private void InfiniteItemIsClicked(int itemDataIndex)
    {
        // Clicking the row that is already selected does nothing.
        if (itemDataIndex == LastSelIndex)
            return;
        // Only the newly and previously selected rows are redrawn, not the whole list.
        refreshIndex(itemDataIndex, true);
        refreshIndex(LastSelIndex, false);

        LastSelIndex = itemDataIndex;
        UpdateWashPrice();
    }

    void refreshIndex(int idx,bool sel)
    {
        // idx must fall within array, and the element must be an ArtifactWashStarAttItemData for
        // the cast to succeed.
        ArtifactWashStarAttItemData currItem = array[idx] as ArtifactWashStarAttItemData;
        currItem.Selected = sel;
        list.RefreshItem(currItem, idx);
    }

    void UpdateWashPrice()
    {
        // The price entry is taken at LastSelIndex + 1, so selecting the first slot (0) reads
        // starConf[1].
        PBArtifactStarLevelUpConf conf = artifact.GetConf().starConf[LastSelIndex+1];
        GoldWashNum.text = conf.refreshGold.ToString();
        MojoWashNum.text = conf.refreshMojo.ToString();
    }

    public void CloseUI()
    {
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.ArtifactWashFrame);
    }

    public void OnGoldWash()
    {
        PBArtifactStarLevelUpConf conf = artifact.GetConf().starConf[LastSelIndex + 1];
        DataSysUser user = App.Game.DataSysMgr.DataSysUser;
        if (user.ViewUser.gold < conf.refreshGold)
        {
            ShopFrame.Instance.DealInsufficientGold();
            return;
        }
        // The fourth argument is false here and true in OnMojoWash; it is the only difference
        // between the two requests.
        HttpArtifactSender.SendPBArtifactStarAttrRandomMessage(artifact.id, 1, LastSelIndex + 1, false, (PBBaseMessage req, PBBaseMessage res) =>
        {
            PBArtifactStarAttrRandomMessage random = res.artifactStarAttrRandom;
            if (random.commonResponse.success)
            {
                onWashSuccess();
            }
        });
    }

    public void OnMojoWash()
    {
        PBArtifactStarLevelUpConf conf = artifact.GetConf().starConf[LastSelIndex + 1];
        DataSysUser user = App.Game.DataSysMgr.DataSysUser;
        if (user.ViewUser.mojo < conf.refreshMojo)
        {
            ShopFrame.Instance.DealInsufficientMojo();
            return;
        }
        HttpArtifactSender.SendPBArtifactStarAttrRandomMessage(artifact.id, 1, LastSelIndex+1, true, (PBBaseMessage req, PBBaseMessage res) =>
        {
            PBArtifactStarAttrRandomMessage random = res.artifactStarAttrRandom;
            if (random.commonResponse.success)
            {
                onWashSuccess();
            }
        });
    }

    private void onWashSuccess()
    {
        DataSysUser user = App.Game.DataSysMgr.DataSysUser;
        // artifact still holds the pre-wash view at this point, which lets checkChangedAndRefresh
        // compare old with new.
        PBViewHeroArtifact currentData = user.GetArtifactByID(artifact.id);
        ArtifactWashFrame.Instance.Artifact = currentData;

        // This must run before InitArrary, because InitArrary overwrites artifact with
        // currentData.
        List<int> changedList = checkChangedAndRefresh(artifact, currentData);
        InitArrary(currentData);
        foreach (int idx in changedList)
        {
            bool sel = false;
            if(idx == LastSelIndex)
            {
                sel = true;
            }
            refreshIndex(idx, sel);
        }
    }

    List<int> checkChangedAndRefresh(PBViewHeroArtifact oldArt,PBViewHeroArtifact newArt)
    {
        List<int> ret = new List<int>();
        int oldSuit = oldArt.GetSuit();
        int newSuit = newArt.GetSuit();
        // On a suit change, every slot whose new attribute has a non-zero suitIndex is refreshed,
        // plus the selected slot; suit attributes at 0 and 2 with selection 1 give [0, 2, 1].
        // Otherwise only the selected slot is treated as changed.
        if (oldSuit!=newSuit)
        {
            for (int i = 0; i < newArt.starAttribute.Count; i++)
            {
                int starAttId = newArt.starAttribute[i];
                PBArtifactStarAttributeConf starAttConf = App.Game.ConfigureMgr.GetArtifactStarAttr(starAttId);
                if (starAttConf.suitIndex !=0)
                {
                    ret.Add(i);
                }
            }
            if(!ret.Contains(LastSelIndex))
            {
                ret.Add(LastSelIndex);
            }
        }
        else 
        {
            ret.Add(LastSelIndex);
        }
        return ret;
    }

    public void OnAutoWash()
    {
        // Auto wash needs starLevel above 1; otherwise a localized toast is shown and no frame
        // opens.
        if (artifact.starLevel <= 1)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2375"));
            return;
        }
        ArtifactWashAutoFrame.Instance.ArtifactId = artifact.id;
        App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactWashAutoFrame);
    }

    public void OnTipClick()
    {
        // The localized text contains literal backslash-n sequences, which are turned into real
        // newlines.
        string desc = MultilanguageMgr.GetMutiText("text_2330").Replace("\\n", "\n");
        DescriptionDialogFrame.Instance.ShowDescriptionDialog(desc, string.Empty);
    }

    private void Awake()
    {
        // When the XData component is present, its enabled state and references override inspector
        // values.
        XDataArtifactWashFrameWrapper wrapper = GetComponent<XDataArtifactWashFrameWrapper>();
        if (wrapper != null)
        {
            this.enabled = wrapper.enabled;
            this.AttrList = wrapper.AttrList;
            this.GoldWashNum = wrapper.GoldWashNum;
            this.MojoWashNum = wrapper.MojoWashNum;
        }
    }
}
