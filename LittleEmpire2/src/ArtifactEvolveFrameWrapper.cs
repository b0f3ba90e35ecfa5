/*
 * Drives the artifact evolve screen: it previews the cost of one star level, lists the needed
 * materials with owned counts, and sends the level-up request. RefreshUI stores the artifact, sets
 * the previewed level to its current one, draws the before and after items and the star
 * attributes, then calls refreshMaterial. OnNextClick and OnPreClick also rerun refreshMaterial to
 * move the preview. refreshMaterial rebuilds countlist and canEvolve, which OnMaterialClick and
 * OnEvolveClick then read. On a successful server reply the updated artifact is pushed to both
 * evolve frames, the screen is redrawn and the confirm frame opens.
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

public class ArtifactEvolveFrameWrapper : MonoBehaviour
{
    public GameObject EvolveBefore;
    public GameObject EvolveAfter;
    public GameObject EvolveCost;
    public GameObject CostGrid;
    public UILabel CostGold;
    public UILabel CostMojo;
    public GameObject AttrTable;
    public GameObject AttrItem;
    public GameObject NextObj;
    public GameObject PreObj;
    public GameObject EvolveButton;
    public GameObject AlreadyEvolveButton;
    public UILabel MaterialTitle;
    public GameObject ArrowObj;

    /// <summary>
    /// Set true by RefreshUI and cleared by refreshMaterial when a material for the artifact's real
    /// level is short; OnEvolveClick refuses while it is false.
    /// </summary>
    bool canEvolve = false;

    /// <summary>
    /// artifact is the shown artifact. starLevel is the previewed level, which can differ from
    /// artifact.starLevel as the player pages with next and previous.
    /// </summary>
    PBViewHeroArtifact artifact;
    int starLevel;


    void Start()
    {
    }

    void Update()
    {
    }

    /// <summary>
    /// Holds flat triples, one per material slot in slot order: the gid, the count left after this
    /// slot, and 1 if the slot is covered or 0 if not.
    /// </summary>
    List<int> countlist = new List<int>();
    public void RefreshUI(PBViewHeroArtifact view)
    {
        artifact = view;
        starLevel = view.starLevel;
        canEvolve = true;
        LotteryItem lotteryItem = EvolveBefore.GetComponent<LotteryItem>();
        lotteryItem.RefreshItemByGid(view.gid, view.level, 0);
        lotteryItem.NameText.text = view.GetConfName();

        LotteryItem lotteryItem2 = EvolveAfter.GetComponent<LotteryItem>();
        lotteryItem2.RefreshItemByGid(view.gid, view.level, 0);
        // Raises the star level only to read the next level's name, then restores it so the view
        // is unchanged.
        view.starLevel++;
        lotteryItem2.NameText.text = view.GetConfName();
        view.starLevel--;

        refreshMaterial();

        AttrTable.RemoveAllChildren();
        // Attributes are listed only once the artifact has at least one star. Every row shares one
        // suit flag taken from GetSuit.
        if (view.starLevel > 0)
        {
            int suit = view.GetSuit();
            for (int i = 0; i < view.starAttribute.Count; i++)
            {
                int gid = view.starAttribute[i];
                var config = App.Game.ConfigureMgr.GetArtifactStarAttr(gid);

                GameObject go = NGUITools.AddChild(AttrTable, AttrItem);
                go.SetActive(true);
                ArtifactStarAttribute aa = go.GetComponent<ArtifactStarAttribute>();
                aa.InitData(config, i, suit != 0);
            }

            // The table is told to reposition after a short delay so the newly added rows get laid
            // out.
            this.ExecuteLater(() =>
            {
                AttrTable.GetComponent<UITable>().repositionNow = true;
            }, 0.1f);
        }
    }

    void refreshMaterial()
    {
        // The preview is capped at maxLevel - 1, and its gold and materials come from
        // starConf[starLevel]. With 6 entries, maxLevel is 5 and the preview goes no higher than
        // 4.
        int maxLevel = artifact.GetConf().starConf.Count - 1;
        starLevel = Mathf.Min(starLevel, maxLevel - 1);

        DataSysUser user = App.Game.DataSysMgr.DataSysUser;
        var conf = artifact.GetConf().starConf[starLevel];
        CostGold.text = conf.gold.ToString();
        // Gold turns red when the user holds less than the shown level's cost.
        if (user.ViewUser.gold < conf.gold)
        {
            CostGold.color = Color.red;
        }
        else
        {
            CostGold.color = new Color(254f / 255f, 231f / 255f, 181f / 255f);
        }

        MaterialTitle.text = string.Format(MultilanguageMgr.GetMutiText("text_2329"), starLevel + 1);

        // Previous is hidden at preview 0 and next at the highest preview, so the buttons keep
        // paging within 0 to maxLevel - 1.
        if (starLevel <= 0)
        {
            PreObj.SetActive(false);
            NextObj.SetActive(true);
        }
        else if (starLevel >= maxLevel - 1)
        {
            PreObj.SetActive(true);
            NextObj.SetActive(false);
        }
        else
        {
            PreObj.SetActive(true);
            NextObj.SetActive(true);
        }

        ArrowObj.SetActive(true);
        EvolveAfter.SetActive(true);
        // Button state compares the preview with the real level. Fully evolved shows the finished
        // label with no arrow or after item; equal offers evolve; a higher preview shows neither
        // button; a lower one shows the already-evolved label.
        if (artifact.starLevel >= maxLevel)
        {
            EvolveButton.SetActive(false);
            AlreadyEvolveButton.SetActive(true);
            AlreadyEvolveButton.GetComponent<UILabel>().text = MultilanguageMgr.GetMutiText("text_2349");
            ArrowObj.SetActive(false);
            EvolveAfter.SetActive(false);
        }
        else if (starLevel == artifact.starLevel)
        {
            EvolveButton.SetActive(true);
            AlreadyEvolveButton.SetActive(false);
        }
        else if (starLevel > artifact.starLevel)
        {
            EvolveButton.SetActive(false);
            AlreadyEvolveButton.SetActive(false);
        }
        else
        {
            EvolveButton.SetActive(false);
            AlreadyEvolveButton.SetActive(true);
            AlreadyEvolveButton.GetComponent<UILabel>().text = MultilanguageMgr.GetMutiText("text_2352");
        }

        CostGrid.RemoveAllChildren();
        countlist.Clear();
        // materials is a flat list of (gid, count) pairs, hence the step of 2.
        for (int i = 0; i < conf.materials.Count; i += 2)
        {
            int costgid = conf.materials[i];
            int costcount = conf.materials[i + 1];
            int curcount = getMaterialCount(costgid);
            int count;
            // A gid already met in an earlier slot starts from that slot's leftover count. Owning
            // 5 with two slots needing 3 each gives a green first slot (2 left) and a red second
            // one (2 < 3), though both labels read 5/3.
            int index = countlist.FindLastIndex(e => e == costgid);
            if (index == -1)
            {
                count = curcount;
                countlist.Add(costgid);
                countlist.Add(count - costcount);
                countlist.Add(count >= costcount ? 1 : 0);
            }
            else
            {
                count = countlist[index + 1];
                countlist.Add(costgid);
                countlist.Add(count - costcount);
                countlist.Add(count >= costcount ? 1 : 0);
            }
            GameObject go = NGUITools.AddChild(CostGrid, EvolveCost);
            go.SetActive(true);
            LotteryItem lottery = go.GetComponent<LotteryItem>();
            lottery.RefreshItemByGid(costgid, 0, 0);
            lottery.NumText.text = string.Format("{0}/{1}", curcount, costcount);
            if (count < costcount)
            {
                lottery.NumText.color = Color.red;
                lottery.Icon.SetSpriteInGray(true);
                // Only a shortage at the artifact's real level blocks evolving; at other previewed
                // levels it just shows red.
                if (starLevel == artifact.starLevel)
                {
                    canEvolve = false;
                }
            }
            else
            {
                lottery.NumText.color = Color.green;
                lottery.Icon.SetSpriteInGray(false);
            }

            // The slot index is prefixed to the name. param gets the slot number i / 2, matching
            // the triple layout OnMaterialClick reads from countlist.
            go.name = i + go.name;
            go.GetComponent<QuickIntMessage>().param = i / 2;
        }
        CostGrid.GetComponent<UITable>().repositionNow = true;
    }

    void OnMaterialClick(int index)
    {
        // Ignores a slot index with no triple in countlist; for example, index 2 needs at least 9
        // entries.
        if ((index + 1) * 3 > countlist.Count)
        {
            return;
        }

        int gid = countlist[index * 3];
        int last = countlist[index * 3 + 2];
        // An uncovered artifact or equip sends the player to a source for it. Anything else, or a
        // covered slot, shows the item tips.
        if (last == 0 && (DataSysUser.IsArtifact(gid) || DataSysUser.IsEquip(gid)))
        {
            var frame = ArtifactAdventureListFrame.Instance;
            if (DataSysUser.IsEquip(gid))
            {
                // Equips prefer their fragment config, found by adding EQUIP_FRAGMENT_BASE to the
                // gid, and fall back to the equip config itself.
                var econfig = App.Game.ConfigureMgr.GetEquipFragmentConf(gid + StringTable.EQUIP_FRAGMENT_BASE);
                if (econfig != null)
                {
                    frame.SetEquipFragmentConfig(econfig);
                }
                else
                {
                    var tconfig = App.Game.ConfigureMgr.GetEquipConf(gid);
                    frame.SetEquipConfig(tconfig);
                }
            }
            else
            {
                var config = App.Game.ConfigureMgr.GetArtifactConf(gid);
                DataSysUser user = App.Game.DataSysMgr.DataSysUser;
                // If the user holds any fragment from the artifact's synthesis recipe, the
                // synthesis frame opens for that artifact instead of the adventure list.
                foreach (var item in config.synConf)
                {
                    if (user.GetArtifactFragment(item.gid) != null)
                    {
                        ArtifactSynthesisFrameWrapper.currentCombineGid = gid;
                        App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactSynthesisFrame);
                        return;
                    }
                }

                // Otherwise the adventure list is given the first recipe fragment.
                var fconfig = App.Game.ConfigureMgr.GetArtifactFragmentConf(config.synConf[0].gid);
                frame.SetArtifactFragmentConfig(fconfig);
            }

            App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactAdventureListFrame);
        }
        else
        {
            UIUtils.OnIconClickShowTips(gid, 0);
        }
    }

    int getMaterialCount(int gid)
    {
        DataSysUser user = App.Game.DataSysMgr.DataSysUser;
        // Equips count only when not on a hero (heroId <= 0), artifacts use the unoccupied count,
        // and anything else is counted as a plain item.
        if (DataSysUser.IsEquip(gid))
        {
            return user.ViewUser.equips.Count(e => e.gid == gid && e.heroId <= 0);
        }
        else if (DataSysUser.IsArtifact(gid))
        {
            return user.GetUnoccupiedArtifactCount(gid);
        }
        return user.GetItemCount(gid);
    }

    public void CloseUI()
    {
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.ArtifactEvolveFrame, false);
    }

    public void OnEvolveClick()
    {
        DataSysUser user = App.Game.DataSysMgr.DataSysUser;
        // The cost comes from the artifact's real level, not from the previewed one.
        var conf = artifact.GetConf().starConf[artifact.starLevel];
        if (user.ViewUser.gold < conf.gold)
        {
            // When short of gold, only a toast shows if the shop can sell none; otherwise the
            // shop's insufficient-gold handling runs.
            if (ShopFrame.Instance.GetMaxBuyNumber(StringTable.GOLD_ITEM_ID) == 0)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1904"));
            }
            else
            {
                ShopFrame.Instance.DealInsufficientGold();
            }
            return;
        }

        // canEvolve holds whatever the last refreshMaterial left.
        if (!canEvolve)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2344"));
            return;
        }
        // ids and xgids run in parallel, with one entry per chosen equip or artifact; other
        // material kinds add nothing to them.
        List<long> ids = new List<long>();
        List<int> xgids = new List<int>();
        for (int i = 0; i < conf.materials.Count; i += 2)
        {
            int cost = conf.materials[i];
            int count = conf.materials[i + 1];
            if (DataSysUser.IsEquip(cost))
            {
                // Takes up to count unequipped items of each gid; a gid that repeats across slots
                // skips items already chosen by earlier slots.
                var list = user.ViewUser.equips.FindAll(e => e.gid == cost && e.heroId <= 0 && !ids.Contains(e.id)).Take(count);
                foreach (var item in list)
                {
                    ids.Add(item.id);
                    xgids.Add(item.gid);
                }
            }
            else if (DataSysUser.IsArtifact(cost))
            {
                var list = user.ViewUser.artifacts.FindAll(art => art.gid == cost && art.heroId <= 0 && !ids.Contains(art.id)).Take(count);
                foreach (var item in list)
                {
                    ids.Add(item.id);
                    xgids.Add(item.gid);
                }
            }
        }

        // On success the artifact is reread from user data, so both evolve frames and this screen
        // show the new level before the confirm frame opens. A failed reply changes nothing here.
        HttpArtifactSender.SendPBArtifactStarLevelUpMessage(artifact.id, ids, xgids, (req, res) =>
        {
            PBArtifactStarLevelUpMessage msg = res.artifactStarLevelUp;
            if (msg.commonResponse.success)
            {
                var updated = user.GetArtifactByID(artifact.id);
                ArtifactEvolveFrame.Instance.Artifact = updated;
                RefreshUI(updated);
                ArtifactEvolveConformFrame.Instance.Artifact = updated;
                App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactEvolveConformFrame);
            }
        });
    }

    public void OnTipClick()
    {
        // The text holds literal backslash-n sequences, which are turned into real line breaks.
        string desc = MultilanguageMgr.GetMutiText("text_2347").Replace("\\n", "\n");
        DescriptionDialogFrame.Instance.ShowDescriptionDialog(desc);
    }

    public void OnNextClick()
    {
        // Paging relies on refreshMaterial to clamp the upper end.
        starLevel++;
        refreshMaterial();
    }

    public void OnPreClick()
    {
        starLevel--;
        refreshMaterial();
    }

    void Awake()
    {
        // Copies the serialized references and the enabled state from an XData component when one
        // is attached.
        XDataArtifactEvolveFrameWrapper data = GetComponent<XDataArtifactEvolveFrameWrapper>();
        if (data != null)
        {
            enabled = data.enabled;
            EvolveBefore = data.EvolveBefore;
            EvolveAfter = data.EvolveAfter;
            EvolveCost = data.EvolveCost;
            CostGrid = data.CostGrid;
            CostGold = data.CostGold;
            CostMojo = data.CostMojo;
            AttrTable = data.AttrTable;
            AttrItem = data.AttrItem;
            NextObj = data.NextObj;
            PreObj = data.PreObj;
            EvolveButton = data.EvolveButton;
            AlreadyEvolveButton = data.AlreadyEvolveButton;
            MaterialTitle = data.MaterialTitle;
            ArrowObj = data.ArrowObj;
        }
    }
}
