/*
 * Shows one equipment entry in an equipment choice list, built on GameItem. RefreshItem fills the
 * refine icon, name, level, wearer, worn mark and recommendation marks from the item's ViewEquip
 * and from static state on EquipChooseFrame and HeroInformationFrame. Through RefreshEquipAtt it
 * also fills the hero type icons, using HeroToBattleFrame state, and the attribute lines.
 * ClickButton either opens the adventure list for the equipment or sends a ChooseEquip message
 * upwards. Awake swaps in widget references from an XDataEquipChooseItem component when present.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.Conf.Extension;
using System.Collections.Generic;
using System;
using config;



public class EquipChooseItem : GameItem {
    public UILabel level;
    public GameObject Star;
    public GameObject StarParent;
    public UILabel User;
    public UILabel SuperLevel;
    public GameObject confirmButton;
    public GameObject HaveHeroWearMark;
    public GameObject[] GemSlots;
    public UILabel[] Atts;

    public UIGrid HeroTypeGrid;
    public GameObject HeroTypeItem;

    public GameObject RecommendObject;
    public GameObject RecommendHighlight;

    public UISprite SpEquipLevel;

    /// <summary>
    /// Refreshes only when the given item has the same Id as the one shown, so a caller can pass an
    /// update to every entry.
    /// </summary>
    public void UpdateItem(UIGameItem item) {
        if (item.Id == gameItem.Id) {
            RefreshItem(item);
        }
    }

    public void HideConfirmButton() {
        confirmButton.SetActive(false);
    }

    public override void RefreshItem(UIGameItem item) {
        // The base refresh runs first; Name is then overwritten with the equipment name below.
        base.RefreshItem(item);

        PBEquipLegendConf legendConf = item.ViewEquip.GetConfLegend();

        SpEquipLevel.spriteName = UIUtils.GetEquipRefineICONByLevel(legendConf.legendLv);

        Name.text = item.ViewEquip.GetEquipNameText();

        if (null != RecommendHighlight) {
            // SpParam 1 shows the highlight; 2 and any other value hide it.
            if (item.SpParam == 1) {
                RecommendHighlight.SetActive(true);
            }
            else if (item.SpParam == 2) {
                RecommendHighlight.SetActive(false);
            }
            else {
                RecommendHighlight.SetActive(false);
            }
        }

        if (null != level) {
            // The level is shown one higher than stored, so a stored 0 displays "Lv.1".
            level.text = "Lv." + (item.ViewEquip.level + 1).ToString();
        }

        if (null != HeroTypeGrid) {
            RefreshEquipAtt(item.Gid, item.ViewEquip.level);
        }

        if (null != User) {
            User.text = item.ViewEquip.GetEquipWearerString();
        }

        if (null != HaveHeroWearMark) {
            // A heroId of 0 means no wearer, so the mark shows only for a nonzero id.
            HaveHeroWearMark.SetActive(0L != item.ViewEquip.heroId);
        }

        if (null != RecommendObject) {
            RecommendObject.SetActive(false);
            // While the refine or reset filter is on, the recommendation mark stays hidden.
            bool isSearching = EquipChooseFrame.IsRefineFilter
                || EquipChooseFrame.IsResetFilter;

            if (!isSearching && null != HeroInformationFrame.Hero) {
                // List<int>.Find returns 0 when nothing matches, so the mark appears only when the
                // equipment's star type is in the hero's recommended list and is nonzero.
                int recomendType = HeroInformationFrame.Hero.GetConf().recommendedEquip.Find(
                    delegate(int equipStarType) {
                        return equipStarType == item.ViewEquip.GetConfStarType();
                    });

                if (0 != recomendType) {
                    RecommendObject.SetActive(true);
                }
            }
        }
    }

    void RefreshEquipAtt(int gid, int level) {
        config.PBEquipConf equipConf = App.Game.ConfigureMgr.GetEquipConf(gid);
        if (null == equipConf) return;

        // DestroyImmediate removes the child at once so childCount falls and the loop ends; a
        // deferred Destroy would leave the child in place.
        while (HeroTypeGrid.transform.childCount > 0) {
            Transform t = HeroTypeGrid.transform.GetChild(0);
            DestroyImmediate(t.gameObject);
        }

        foreach (int heroTypeSub in equipConf.heroTypeList) {
            GameObject go = (GameObject)Instantiate(HeroTypeItem);
            go.SetActive(true);
            go.GetComponent<UISprite>().spriteName = UIUtils.GetHeroTypeIcon(heroTypeSub);
            go.transform.parent = HeroTypeGrid.transform;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector2.zero;

            // While HeroToBattleFrame is active with a current hero, the icon matching that hero's
            // warrior type gets its first child shown.
            if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.HeroToBattleFrame)
                && null != HeroToBattleFrame.CurHero) {
                PBWarriorItemConf warrior = App.Game.ConfigureMgr.GetWarriorConf(HeroToBattleFrame.CurHero.gid);
                if (null != warrior && warrior.type == heroTypeSub)
                    go.transform.GetChild(0).gameObject.SetActive(true);
            }
        }

        // Makes the grid lay out the newly added icons again.
        HeroTypeGrid.repositionNow = true;

        if (null != Atts && Atts.Length > 0) {
            int curAttIndex = 0;
            // Attributes fill the labels in order. Attributes beyond Atts.Length are dropped, and
            // labels beyond the attribute count keep their old text.
            List<AttributeConfValue> attList = gameItem.ViewEquip.GetEquipAttributes();
            foreach (AttributeConfValue i in attList) {
                if (curAttIndex >= Atts.Length)
                    return;
                Atts[curAttIndex].text = i.Conf.GetAblityInfo((int)i.Value);
                curAttIndex++;
            }
        }
    }

    /// <summary>
    /// Adds quality + 1 stars, capped at five for qualities 4 and 5, spaced 20 units apart and
    /// centred on 0; quality 2 gives x = -20, 0, 20. Any other value adds none.
    /// </summary>
    void RefreshStar(int Quality) {
        switch (Quality) {
            case 1: { // one star
                    // 2 star display case
                    AddStar(new Vector3(-10f, 0, 0));
                    AddStar(new Vector3(10, 0, 0));
                    break;
                }
            case 2: { //two star
                    // 3 star display case
                    AddStar(new Vector3(-20, 0, 0));
                    AddStar(new Vector3(0, 0, 0));
                    AddStar(new Vector3(20, 0, 0));
                    break;
                }
            case 3: { // three star
                    // 4 star display case
                    AddStar(new Vector3(-30, 0, 0));
                    AddStar(new Vector3(-10, 0, 0));
                    AddStar(new Vector3(10, 0, 0));
                    AddStar(new Vector3(30, 0, 0));

                    break;
                }
            case 4: // five star
            case 5: {
                    AddStar(new Vector3(-40, 0, 0));
                    AddStar(new Vector3(-20, 0, 0));
                    AddStar(new Vector3(0, 0, 0));
                    AddStar(new Vector3(20, 0, 0));
                    AddStar(new Vector3(40, 0, 0));
                    break;
                }
        }
    }

    void AddStar(Vector3 pos) {
        GameObject go = (GameObject)Instantiate(Star);
        go.SetActive(true);
        go.transform.parent = StarParent.transform;
        go.transform.localScale = Vector3.one;
        // Only x is scaled by GameItem.starDisRate; with a rate of 1.5, a star at -20 lands at
        // -30.
        go.transform.localPosition = new Vector3(
            pos.x * GameItem.starDisRate,
            pos.y,
            pos.z);
    }

    /// <summary>
    /// gemID -1 hides the slot, and 0 shows an empty slot with its icon child hidden. Any other id
    /// shows that gem's icon from config; if the config is missing, the slot stays active and its
    /// child is left unchanged.
    /// </summary>
    public void RefreshSlot(int Index, int gemID) {
        if (gemID == -1) {
            GemSlots[Index].SetActive(false);
        }
        else if (gemID == 0) {
            GemSlots[Index].SetActive(true);
            GemSlots[Index].transform.GetChild(0).gameObject.SetActive(false);
        }
        else {
            GemSlots[Index].SetActive(true);

            config.PBGemConf gemConf = App.Game.ConfigureMgr.GetGemConf(gemID);
            if (gemConf == null) return;
            GemSlots[Index].transform.GetChild(0).gameObject.SetActive(true);
            GemSlots[Index].transform.GetChild(0).GetComponent<UISprite>().spriteName = gemConf.icon;
        }
    }

    public void ClickButton() {
        // SpParam 2 entries open the equipment's adventure list instead of being chosen.
        if (gameItem.SpParam == 2) {
            ArtifactAdventureListFrame frame = (ArtifactAdventureListFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ArtifactAdventureListFrame);
            frame.SetEquipConfig(App.Game.ConfigureMgr.GetEquipConf(gameItem.Gid));
            App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactAdventureListFrame);
        }
        else
            App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUISendUpwardsMsg(gameObject, "ChooseEquip", gameItem));
    }


    protected override void Awake() {
        base.Awake();
        // When present, each reference in XDataEquipChooseItem replaces the serialized one, null
        // entries included.
        XDataEquipChooseItem x = GetComponent<XDataEquipChooseItem>();
        if (x != null) {
            enabled = x.enabled;
            level = x.level;
            Star = x.Star;
            StarParent = x.StarParent;
            User = x.User;
            SuperLevel = x.SuperLevel;
            confirmButton = x.confirmButton;
            HaveHeroWearMark = x.HaveHeroWearMark;
            GemSlots = x.GemSlots;
            Atts = x.Atts;
            HeroTypeGrid = x.HeroTypeGrid;
            HeroTypeItem = x.HeroTypeItem;
            RecommendObject = x.RecommendObject;
            RecommendHighlight = x.RecommendHighlight;
            SpEquipLevel = x.SpEquipLevel;
        }
    }
}
