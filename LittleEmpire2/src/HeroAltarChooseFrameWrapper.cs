/*
 * Builds a chooser panel that lists the altar's heroes and soul fragments taken from
 * HeroAltarFrame. InitFrame first destroys previously cloned rows. It then clones the hidden
 * GOHero and GOSoul templates once per entry, in sorted order. Next it marks the rows whose data
 * object is already placed in HeroAltarFrame.DicPosAndItem, and finally shows how many are chosen
 * out of MaxUIPosition. extObjDictionary links each data object to its row, so clearing and
 * selection marking can both reach every row.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI;
using view;
using System.Linq;
using config;
using LittleEmpire2.GameLogic;
using ProtoBuf;
using System;

public class HeroAltarChooseFrameWrapper : MonoBehaviour {
    public UILabel LabelChooseNumber;
    public UIGrid GridHero;
    public UIGrid GridSoul;
    public GameObject GOHero;
    public GameObject GOSoul;

    /// <summary>
    /// Keys are the protobuf data objects of both lists. Add throws on a key already present, so
    /// the same object can appear only once across heroes and souls.
    /// </summary>
    private Dictionary<IExtensible, GameObject> extObjDictionary = new Dictionary<IExtensible, GameObject>();

    private void ClearAllItems() {
        // ToList takes a snapshot of the rows before Clear empties the dictionary. Destroy removes
        // each row at the end of the frame.
        extObjDictionary.Values.ToList<GameObject>().ForEach(elem => {
            UnityEngine.Object.Destroy(elem);
        });
        extObjDictionary.Clear();
    }

    private void InitHeroList() {
        List<PBViewHero> heroList = HeroAltarFrame.Instance.GetAltarHeroList();

        heroList.Sort(DefaultHeroComparison);

        for (int i = 0; i < heroList.Count; i++) {
            PBViewHero hero = heroList[i];
            // Each clone is parented next to its template so the grid arranges it, and its local
            // transform is reset after reparenting.
            GameObject go = UnityEngine.Object.Instantiate(GOHero) as GameObject;
            go.SetActive(true);
            go.transform.parent = GOHero.transform.parent;
            go.transform.ResetLocalTRS();
            extObjDictionary.Add(hero, go);
            HeroChooseItem item = go.GetComponent<HeroChooseItem>();
            item.type = HeroChooseItem.TypeForAltarHero;
            item.InitHeroChooseItem(hero);
        }
        // The grid lays out the new children on its next update, and the parent scroll view is
        // scrolled back to its start.
        GridHero.repositionNow = true;
        UIScrollView scrollView = GridHero.transform.parent.gameObject.GetComponent<UIScrollView>();
        scrollView.ResetPosition();
    }

    /// <summary>
    /// Returning 1 puts hero1 after hero2. Higher quality comes first (quality 5 before 3). On a
    /// quality tie, lower upgrade comes first, then higher gid.
    /// </summary>
    private int DefaultHeroComparison(PBViewHero hero1, PBViewHero hero2) {
        PBWarriorItemConf warriorConf1 = App.Game.ConfigureMgr.GetWarriorConf(hero1.gid);
        PBWarriorItemConf warriorConf2 = App.Game.ConfigureMgr.GetWarriorConf(hero2.gid);
        if (hero1 == hero2)
            return 0;
        return ((warriorConf1.GetQuality() < warriorConf2.GetQuality())
            || (warriorConf1.GetQuality() == warriorConf2.GetQuality() && hero1.upgrade > hero2.upgrade)
            || (warriorConf1.GetQuality() == warriorConf2.GetQuality() && hero1.upgrade == hero2.upgrade && hero1.gid < hero2.gid))
            ? 1 : -1;

    }

    private int DefaultSoulComparison(PBViewSoulFragment soul1, PBViewSoulFragment soul2) {
        PBSoulFragmentConf soulFragmentConf1 = App.Game.ConfigureMgr.GetSoulConf(soul1.gid);
        PBSoulFragmentConf soulFragmentConf2 = App.Game.ConfigureMgr.GetSoulConf(soul2.gid);
        // If either config is missing, the pair is treated as equal.
        if (soulFragmentConf1 == null || soulFragmentConf2 == null)
            return 0;
        if (soul1 == soul2)
            return 0;
        // Higher quality comes first, then higher count, then higher gid. For example, with equal
        // quality, counts 8 and 3 give the 8 first.
        return ((soulFragmentConf2.quality > soulFragmentConf1.quality)
            || (soulFragmentConf1.quality == soulFragmentConf2.quality && soul2.count > soul1.count)
            || (soulFragmentConf1.quality == soulFragmentConf2.quality && soul2.count == soul1.count && soul2.gid > soul1.gid))
            ? 1 : -1;
    }

    private void InitSoulList() {
        List<PBViewSoulFragment> soulList = HeroAltarFrame.Instance.GetAltarSoulList();

        soulList.Sort(DefaultSoulComparison);

        for (int i = 0; i < soulList.Count; i++) {
            PBViewSoulFragment soulFragment = soulList[i];
            GameObject go = UnityEngine.Object.Instantiate(GOSoul) as GameObject;
            go.SetActive (true);
            go.transform.parent = GOSoul.transform.parent;
            go.transform.ResetLocalTRS ();
            extObjDictionary.Add(soulFragment, go);
            HeroChooseItem item = go.GetComponent<HeroChooseItem>();
            item.type = HeroChooseItem.TypeForAltarSoul;
            item.InitHeroChooseItem (soulList [i]);
            item.SoulNumberSet (soulFragment.gid, soulFragment.count);
        }
        GridSoul.repositionNow = true;
        UIScrollView scrollView = GridSoul.transform.parent.gameObject.GetComponent<UIScrollView>();
        scrollView.ResetPosition();
    }

    /// <summary>
    /// DicPosAndItem maps positions to items, so a row counts as selected when its object is among
    /// the values.
    /// </summary>
    private void SetSelected() {
        Dictionary<int, IExtensible> dicPosAndItem = HeroAltarFrame.Instance.DicPosAndItem;
        foreach (KeyValuePair<ProtoBuf.IExtensible, GameObject> kv in extObjDictionary) {
            IExtensible extensible = kv.Key;
            GameObject go = kv.Value;

            HeroChooseItem item = go.GetComponent<HeroChooseItem>();
            item.SetSelected(dicPosAndItem.ContainsValue(extensible));
        }
    }

    private void SetSelectedNumber() {
        int selectedNum = HeroAltarFrame.Instance.DicPosAndItem.Count;
        // With 2 placed and MaxUIPosition 5, this shows "2/5".
        LabelChooseNumber.text = selectedNum.ToString() + "/" + HeroAltarFrame.MaxUIPosition.ToString();
    }

    /// <summary>
    /// Clearing must come first, or old rows would remain and Add would hit old keys. SetSelected
    /// runs last because it walks the rows both lists created.
    /// </summary>
    private void InitFrame() {
        ClearAllItems();
        InitHeroList();
        InitSoulList();
        SetSelected();
        SetSelectedNumber();
    }
    /// <summary>
    /// When a sibling XDataHeroAltarChooseFrameWrapper exists, its enabled state and references
    /// replace this component's serialized ones; otherwise the fields stay as set.
    /// </summary>
    private void Awake() {
        XDataHeroAltarChooseFrameWrapper dataWrapper = GetComponent<XDataHeroAltarChooseFrameWrapper>();
        if (dataWrapper != null) {
            this.enabled = dataWrapper.enabled;
            this.LabelChooseNumber = dataWrapper.LabelChooseNumber;
            this.GridHero = dataWrapper.GridHero;
            this.GridSoul = dataWrapper.GridSoul;
            this.GOHero = dataWrapper.GOHero;
            this.GOSoul = dataWrapper.GOSoul;
        }
    }

}
