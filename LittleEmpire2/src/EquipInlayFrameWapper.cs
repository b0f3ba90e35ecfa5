/*
 * Runs the equipment side of the gem inlay screen. Awake copies the scene references from the
 * XData component. InitAllTables fills the list of the tab that is on and shows the chosen
 * equipment. A row click, or an unload reply, replaces the chosen equipment, which is kept in the
 * static EquipInlayFrame.ViewEquip and not in this object. The row highlight comes from
 * RefreshSelected, invoked 0.1 s after the list is built, which broadcasts the chosen id to all
 * four grids. GemInlay hands the chosen equipment and slot to the gem chooser through that frame's
 * static fields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using view;
using LittleEmpire2;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;

/// <summary>
/// Screen logic of the gem inlay frame: the equipment lists in four tabs (all, weapon, armor,
/// decoration) as the upgrade screen has them, and the chosen equipment with its gem slots.
/// </summary>
public class EquipInlayFrameWapper : MonoBehaviour
{
    public UISprite Icon;
    public UISprite IconBackGound;
    public UISprite IconBackGoundTex;
    public UILabel Desc;
    public GameObject MainDesc;
    public UILabel EquipName;
    public UILabel Level;

    public InfiniteListPopulator AllListPopulator;
    public InfiniteListPopulator WeaponListPopulator;
    public InfiniteListPopulator ArmorListPopulator;
    public InfiniteListPopulator DecorationListPopulator;

    public UIToggle AllToggle;
    public UIToggle WeaponToggle;
    public UIToggle ArmorToggle;
    public UIToggle DecorationToggle;

    public GameObject AllGrid;
    public GameObject ArmorGrid;
    public GameObject WeaponGrid;
    public GameObject DecorationGrid;

    public GameObject Star;
    public GameObject StarParent;

    public GameObject[] GemSlots;
    public GameObject[] GemIcons;
    public UILabel[] GemAtts;
    public UILabel[] GemUnloadLabel;

    /// <summary>
    /// Turns on the parent of each of the four grids, so every tab's list container is active
    /// whatever tab is chosen.
    /// </summary>
    public void EnableAllTable()
    {
        AllGrid.transform.parent.gameObject.SetActive(true);
        WeaponGrid.transform.parent.gameObject.SetActive(true);
        ArmorGrid.transform.parent.gameObject.SetActive(true);
        DecorationGrid.transform.parent.gameObject.SetActive(true);
    }

    /// <summary>
    /// Builds the list of the tab that is on, with the equipment the frame was opened for chosen.
    /// </summary>
    public void InitAllTables()
    {
        // The bag list is rebuilt before any list is read, so the tables show the bag as it stands
        // now.
        DataSysItem dataSysI = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM) as DataSysItem;
        dataSysI.ReBuildBagList();
        // The armor tab shows helmets and body armor together, helmets added first, before
        // BuildTable sorts them.
        List<UIGameItem> armors = new List<UIGameItem>();
        armors.AddRange(dataSysI.GetHelmetList());
        armors.AddRange(dataSysI.GetArmorList());

        // Only one table is built: the first toggle that is on, checked in the order all, weapon,
        // armor, decoration. The other tabs keep their old rows until a later call finds their
        // toggle on.
        if (AllToggle.value)
        {
            BuildTable(dataSysI.GetEquipList(), AllListPopulator);
        }
        else if (WeaponToggle.value)
        {
            BuildTable(dataSysI.GetWeaponList(), WeaponListPopulator);
        }
        else if (ArmorToggle.value)
        {
            BuildTable(armors, ArmorListPopulator);
        }
        else if (DecorationToggle.value)
        {
            BuildTable(dataSysI.GetDecorationList(), DecorationListPopulator);
        }
        // With no equipment chosen, the detail panel is left as it was.
        if (EquipInlayFrame.ViewEquip != null)
        {
            InitUI(EquipInlayFrame.ViewEquip);
        }
        // Invoke calls by method name, so renaming RefreshSelected breaks this silently. The
        // highlight is applied 0.1 s later, not within this call.
        Invoke("RefreshSelected", 0.1f);
    }

    private void BuildTable(List<UIGameItem> dataList, InfiniteListPopulator populator)
    {
        // Sorts the caller's list in place by quality, then by equipment level where quality is
        // equal. The index found below is therefore a position in the sorted order.
        dataList.Sort(new CompareChain<UIGameItem>(true).
            Add(delegate(UIGameItem item) { return item.Quality; }, false).
            Add(delegate(UIGameItem item) { return item.ViewEquip.level; }, false));

        ArrayList itemDataArray = new ArrayList();
        // selectIndex stays 0 when no equipment is chosen or none matches, so the first row is
        // taken. If ids repeat, the last match wins. Example: the chosen id at sorted position 4
        // of 9 rows gives selectIndex 4.
        int selectIndex = 0;
        for (int i = 0; i < dataList.Count; i++)
        {
            itemDataArray.Add(dataList[i]);
            if (EquipInlayFrame.ViewEquip != null && dataList[i].ViewEquip.id == EquipInlayFrame.ViewEquip.id)
            {
                selectIndex = i;
            }
        }
        populator.InitTableView(itemDataArray, selectIndex);
    }

    /// <summary>
    /// Hides the first object that each toggle switched off would activate, leaving only the chosen
    /// tab's object shown.
    /// </summary>
    private void RealHideFunction()
    {
        if (!AllToggle.value)
        {
            AllToggle.GetComponent<UIToggledObjects>().activate[0].SetActive(false);
        }
        if (!WeaponToggle.value)
        {
            WeaponToggle.GetComponent<UIToggledObjects>().activate[0].SetActive(false);
        }
        if (!ArmorToggle.value)
        {
            ArmorToggle.GetComponent<UIToggledObjects>().activate[0].SetActive(false);
        }
        if (!DecorationToggle.value)
        {
            DecorationToggle.GetComponent<UIToggledObjects>().activate[0].SetActive(false);
        }
    }

    private void HideOtherTable()
    {
        // The hide waits 0.1 s and is found by name through Invoke, so RealHideFunction must keep
        // its name.
        Invoke("RealHideFunction", 0.1f);
    }

    public void RefreshSelected()
    {
        // With no equipment chosen, the id sent is 0.
        long selectId = EquipInlayFrame.ViewEquip != null ? EquipInlayFrame.ViewEquip.id : 0;
        // The static id is set before the broadcast so rows can compare against it.
        // DontRequireReceiver lets objects with no SelectEquip handler ignore the message instead
        // of raising an error.
        EquipItem.currentSelectId = selectId;
        AllGrid.BroadcastMessage("SelectEquip", selectId, SendMessageOptions.DontRequireReceiver);
        WeaponGrid.BroadcastMessage("SelectEquip", selectId, SendMessageOptions.DontRequireReceiver);
        ArmorGrid.BroadcastMessage("SelectEquip", selectId, SendMessageOptions.DontRequireReceiver);
        DecorationGrid.BroadcastMessage("SelectEquip", selectId, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Sent up by a list item when it is clicked.
    /// </summary>
    public void ChooseEquip(EquipItem equipItem)
    {
        // The static field holds the choice for the whole screen; RefreshSelected, InitAllTables
        // and GemInlay all read it.
        EquipInlayFrame.ViewEquip = equipItem.Item.ViewEquip;
        RefreshSelected();
        InitUI(EquipInlayFrame.ViewEquip);
    }

    public void OnUnInlaySuccess(PBViewEquip viewEquip)
    {
        // The equipment from the unload reply replaces the chosen one. The tables are then rebuilt
        // from a fresh bag list so rows and slots match it.
        EquipInlayFrame.ViewEquip = viewEquip;
        InitAllTables();
    }

    public void InitUI(PBViewEquip viewEquip)
    {
        // Needs a config entry for viewEquip.gid; equipConf supplies the description and the
        // number of open gem slots.
        config.PBEquipConf equipConf = App.Game.ConfigureMgr.GetEquipConf(viewEquip.gid);
        int quality = viewEquip.GetEquipQuality();
        MainDesc.SetActive(true);
        Icon.spriteName = viewEquip.GetEquipIconRes();
        IconBackGound.spriteName = UIUtils.GetEquipFrameByQuality(quality);
        IconBackGoundTex.color = UIUtils.GetBackgroundTextureByQuality(quality);
        EquipName.text = viewEquip.GetEquipNameText();
        EquipName.color = viewEquip.GetEquipNameColor();
        // Shows level plus one, so level 0 reads Lv.1.
        Level.text = "Lv." + (viewEquip.level + 1).ToString();
        Desc.text = MultilanguageMgr.GetMutiText(equipConf.information);
        UIUtils.CreateStarsByQuality(quality, StarParent.transform, Star, GameItem.starDisRate);

        // Slots past the equipment's gemSlot are hidden; a filled slot shows its gem and the
        // unload hint.
        int[] slotGids = { viewEquip.slot0Gid, viewEquip.slot1Gid, viewEquip.slot2Gid, viewEquip.slot3Gid };
        // Stops at the shorter of GemSlots and the four slot gids. GemIcons, GemAtts and
        // GemUnloadLabel must be at least as long as GemSlots. A gid of 0 or less counts as an
        // empty slot, so no gem config is looked up for it.
        for (int i = 0; i < GemSlots.Length && i < slotGids.Length; i++)
        {
            GemSlots[i].SetActive(i < equipConf.gemSlot);
            config.PBGemConf gemConf = slotGids[i] > 0 ? App.Game.ConfigureMgr.GetGemConf(slotGids[i]) : null;
            GemIcons[i].SetActive(gemConf != null);
            GemUnloadLabel[i].gameObject.SetActive(gemConf != null);
            GemAtts[i].text = gemConf != null ? MultilanguageMgr.GetMutiText(gemConf.description) : string.Empty;
            if (gemConf != null)
            {
                GemIcons[i].GetComponent<UISprite>().spriteName = gemConf.icon;
            }
        }
    }

    /// <summary>
    /// Opens the gem chooser on a slot of the chosen equipment.
    /// </summary>
    public void GemInlay(int index)
    {
        // Without chosen equipment there is nothing to inlay into, so the chooser stays closed.
        if (EquipInlayFrame.ViewEquip == null)
        {
            return;
        }
        // Both frames get the slot index before the chooser opens. The chooser reads
        // GemChooseFrame's static fields when it builds its tables, and this screen keeps its own
        // copy in EquipInlayFrame.
        GemChooseFrame.ViewEquip = EquipInlayFrame.ViewEquip;
        GemChooseFrame.SourceFrameId = GUIFrameID.EquipInlayFrame;
        GemChooseFrame.SlotIndex = index;
        EquipInlayFrame.SlotIndex = index;
        App.Game.GUIFrameMgr.Active(GUIFrameID.GemChooseFrame);
    }

    private void Awake()
    {
        // When the XData component is present, its references and enabled flag replace the
        // serialized ones. Without it, the fields stay as set in the scene.
        XDataEquipInlayFrameWapper Wrapper = GetComponent<XDataEquipInlayFrameWapper>();
        if (null != Wrapper)
        {
            this.enabled = Wrapper.enabled;
            this.Icon = Wrapper.Icon;
            this.IconBackGound = Wrapper.IconBackGound;
            this.IconBackGoundTex = Wrapper.IconBackGoundTex;
            this.Desc = Wrapper.Desc;
            this.MainDesc = Wrapper.MainDesc;
            this.EquipName = Wrapper.EquipName;
            this.Level = Wrapper.Level;
            this.AllListPopulator = GetPopulator(Wrapper.AllListPopulator);
            this.WeaponListPopulator = GetPopulator(Wrapper.WeaponListPopulator);
            this.ArmorListPopulator = GetPopulator(Wrapper.ArmorListPopulator);
            this.DecorationListPopulator = GetPopulator(Wrapper.DecorationListPopulator);
            this.AllToggle = Wrapper.AllToggle;
            this.WeaponToggle = Wrapper.WeaponToggle;
            this.ArmorToggle = Wrapper.ArmorToggle;
            this.DecorationToggle = Wrapper.DecorationToggle;
            this.AllGrid = Wrapper.AllGrid;
            this.ArmorGrid = Wrapper.ArmorGrid;
            this.WeaponGrid = Wrapper.WeaponGrid;
            this.DecorationGrid = Wrapper.DecorationGrid;
            this.Star = Wrapper.Star;
            this.StarParent = Wrapper.StarParent;
            this.GemSlots = Wrapper.GemSlots;
            this.GemIcons = Wrapper.GemIcons;
            this.GemAtts = Wrapper.GemAtts;
            this.GemUnloadLabel = Wrapper.GemUnloadLabel;
        }
    }

    /// <summary>
    /// Returns null for a missing entry. Otherwise it returns the populator on that object, adding
    /// one when none exists, so each given list object ends up with a component.
    /// </summary>
    private static InfiniteListPopulator GetPopulator(XDataInfiniteListPopulator data)
    {
        if (null == data)
        {
            return null;
        }
        InfiniteListPopulator populator = data.gameObject.GetComponent<InfiniteListPopulator>();
        return populator != null ? populator : data.gameObject.AddComponent<InfiniteListPopulator>();
    }
}
