using System.Collections.Generic;
using UnityEngine;
using view;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;

/// <summary>
/// The equipment list: the held equips in one table for each type (weapon, helmet, armor,
/// decoration), a copy of TemplateItem for each equip; the prefab's toggles show one table at a time.
/// </summary>
public class EquipFrameWrapper : MonoBehaviour
{
    public GameObject WeaponGrid;
    public GameObject HelmetGrid;
    public GameObject ArmorGrid;
    public GameObject DecorationGrid;

    public UIScrollView WeaponDrag;
    public UIScrollView HelmetDrag;
    public UIScrollView ArmorDrag;
    public UIScrollView DecorationDrag;

    public GameObject TemplateItem;

    private void Awake()
    {
        XDataEquipFrameWrapper data = GetComponent<XDataEquipFrameWrapper>();
        if (data != null)
        {
            this.enabled = data.enabled;
            this.WeaponGrid = data.WeaponGrid;
            this.HelmetGrid = data.HelmetGrid;
            this.ArmorGrid = data.ArmorGrid;
            this.DecorationGrid = data.DecorationGrid;
            this.WeaponDrag = data.WeaponDrag;
            this.HelmetDrag = data.HelmetDrag;
            this.ArmorDrag = data.ArmorDrag;
            this.DecorationDrag = data.DecorationDrag;
            this.TemplateItem = data.TemplateItem;
        }
    }

    public void InitAllTables()
    {
        DataSysItem dataSysI = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM) as DataSysItem;
        dataSysI.ReBuildBagList();
        BuildTable(dataSysI.GetWeaponList(), WeaponGrid, WeaponDrag);
        BuildTable(dataSysI.GetHelmetList(), HelmetGrid, HelmetDrag);
        BuildTable(dataSysI.GetArmorList(), ArmorGrid, ArmorDrag);
        BuildTable(dataSysI.GetDecorationList(), DecorationGrid, DecorationDrag);
    }

    public void RefreshTable()
    {
        InitAllTables();
    }

    public void UpdateItem(PBViewEquip viewEquip)
    {
        UIGameItem item = new UIGameItem(viewEquip, 0);
        WeaponGrid.BroadcastMessage("UpdateItem", item, SendMessageOptions.DontRequireReceiver);
        HelmetGrid.BroadcastMessage("UpdateItem", item, SendMessageOptions.DontRequireReceiver);
        ArmorGrid.BroadcastMessage("UpdateItem", item, SendMessageOptions.DontRequireReceiver);
        DecorationGrid.BroadcastMessage("UpdateItem", item, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Sent up by a row when it is tapped: its equip opens in the equip screen. A worn equip opens for its
    /// wearer and that hero's slot, as the hero's own slot opens it, with the change, take-off and upgrade; one
    /// that no hero wears has no hero to change it on, and opens for its strengthening and gems alone.
    /// </summary>
    public void ChooseEquip(EquipItem item)
    {
        // The row's copy is as the list was built; the item data holds the equip as it stands now.
        PBViewEquip viewEquip = (App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM) as DataSysItem).GetEquip(item.Item.ViewEquip.id);
        PBViewHero wearer = (App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior).GetHero(viewEquip.heroId);
        EquipInformationFrame.viewEquip = viewEquip;
        EquipInformationFrame.OpenModel = EquipInformationFrame.OpenModeOnlyStrength;
        if (wearer != null)
        {
            HeroInformationFrame.Hero = wearer;
            EquipInformationFrame.OpenModel = EquipInformationFrame.OpenModeDefault;
            for (int i = 0; i < 5; i++)
            {
                if (GameLogicUtil.GetEquipId(wearer, i) == viewEquip.id)
                {
                    EquipInformationFrame.ChangeEquipIndex = i + 1;
                }
            }
        }
        App.Game.GUIFrameMgr.Active(GUIFrameID.EquipInformationFrame);
    }

    private void BuildTable(List<UIGameItem> dataList, GameObject grid, UIScrollView drag)
    {
        NGUITools.DestroyChildren(grid.transform);
        // The best first: by quality, then by level.
        dataList.Sort(new CompareChain<UIGameItem>(true).
            Add(delegate(UIGameItem item) { return item.Quality; }, false).
            Add(delegate(UIGameItem item) { return item.ViewEquip.level; }, false));
        foreach (UIGameItem item in dataList)
        {
            GameObject row = NGUITools.AddChild(grid, TemplateItem);
            row.SetActive(true);
            row.GetComponent<EquipItem>().RefreshItem(item);
        }
        grid.GetComponent<UIGrid>().repositionNow = true;
        drag.ResetPosition();
    }
}
