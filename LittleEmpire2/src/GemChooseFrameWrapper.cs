using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;

/// <summary>
/// Screen logic of the gem choice: the gems held that no other slot of the equipment holds, in four tables
/// (all, attack, defence, other); the chosen gem goes into GemChooseFrame.SlotIndex, and the unload item, shown
/// while that slot holds a gem, takes it out.
/// </summary>
public class GemChooseFrameWrapper : MonoBehaviour
{
    public GameObject AllGrid;
    public GameObject AttackGrid;
    public GameObject DefenceGrid;
    public GameObject OtherGrid;
    public GameObject TemplateItem;
    public GameObject UnloadItem;

    /// <summary>
    /// Fills the tables from the bag list, which GemChooseFrame.Active rebuilds first. A gem's type 2 is
    /// attack, 1 defence, any other goes to other.
    /// </summary>
    public void InitAllTables()
    {
        List<int> slotGids = EquipInformationFrameWapper.GetSlotGids(GemChooseFrame.ViewEquip);
        int inlayedGid = slotGids[GemChooseFrame.SlotIndex];
        slotGids.RemoveAt(GemChooseFrame.SlotIndex);
        DataSysItem dataSysItem = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM) as DataSysItem;
        List<UIGameItem> gems = dataSysItem.GetGemList().FindAll(item => !slotGids.Contains(item.ViewGem.gid));
        BuildTable(AllGrid, gems);
        BuildTable(AttackGrid, gems.FindAll(item => GemType(item) == 2));
        BuildTable(DefenceGrid, gems.FindAll(item => GemType(item) == 1));
        BuildTable(OtherGrid, gems.FindAll(item => GemType(item) != 1 && GemType(item) != 2));
        UnloadItem.SetActive(inlayedGid > 0);
    }

    private static int GemType(UIGameItem item)
    {
        return App.Game.ConfigureMgr.GetGemConf(item.ViewGem.gid).type;
    }

    private void BuildTable(GameObject grid, List<UIGameItem> gems)
    {
        NGUITools.DestroyChildren(grid.transform);
        foreach (UIGameItem gem in gems)
        {
            GameObject row = NGUITools.AddChild(grid, TemplateItem);
            row.SetActive(true);
            row.GetComponent<GemChooseItem>().RefreshItem(gem);
        }
        grid.GetComponent<UIGrid>().repositionNow = true;
    }

    /// <summary>
    /// Sent up by a row's button.
    /// </summary>
    public void ChooseGem(UIGameItem item)
    {
        HttpItemSender.SendGemInlayRequset(GemChooseFrame.ViewEquip.id, item.ViewGem.id, GemChooseFrame.SlotIndex);
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.GemChooseFrame, false);
    }

    /// <summary>
    /// Sent up by the unload item (GemUnloadButton); the reply closes the frame.
    /// </summary>
    public void ClickOnGem(int index)
    {
        HttpItemSender.SendGemUnInlayRequset(GemChooseFrame.ViewEquip.id, GemChooseFrame.SlotIndex);
    }

    private void Awake()
    {
        XDataGemChooseFrameWrapper data = GetComponent<XDataGemChooseFrameWrapper>();
        if (data != null)
        {
            this.enabled = data.enabled;
            this.AllGrid = data.AllGrid;
            this.AttackGrid = data.AttackGrid;
            this.DefenceGrid = data.DefenceGrid;
            this.OtherGrid = data.OtherGrid;
            this.TemplateItem = data.TemplateItem;
            this.UnloadItem = data.UnloadItem;
        }
    }
}
