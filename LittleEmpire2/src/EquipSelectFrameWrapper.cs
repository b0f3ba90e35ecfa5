/*
 * Runs a picker where the player chooses equips, equip fragments or artifacts. Picks are kept in
 * one flat list of longs and handed to a callback. ChooseEquip toggles an item, adds or removes
 * its record, and checks the limit; RefreshUI then redraws the count label. Equip and fragment
 * picks take three list slots each (id, gid, then 10000 or the fragment count), while an artifact
 * takes one, so FindSelectedIndex walks the list with a matching offset and stride. OnConfirm
 * passes the list to the delegate given to SetSelectDelegate and closes the frame.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.UI.Utils;

using config;
using view;

public class EquipSelectFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// Limit on picked items, not on list entries; equips and fragments use three entries apiece,
    /// so the list can hold up to 18 values for them.
    /// </summary>
    public const int MaxSelectionCount = 6;

	public EquipListController[] equipListControllers;
    public UILabel SelectedCountLabel;

    public UITable TableTabs;
    public UIToggle TabSelectEquip;
    public UIToggle TabSelectEquipFrag;
    public UIToggle TabSelectArtifact;

    /// <summary>
    /// Receives selectedIDs on confirm; stays null until SetSelectDelegate is called, and then
    /// OnConfirm only closes the frame.
    /// </summary>
    private Action<List<long>> onSelect;
    /// <summary>
    /// Flat record list: per equip [id, gid, 10000], per fragment [id, gid, owned fragment count],
    /// per artifact [id].
    /// </summary>
    private List<long> selectedIDs = new List<long>();
    /// <summary>
    /// Decides which tabs show and whether the count label divides by three; starts in equip mode.
    /// </summary>
    private ItemSelectType mType = ItemSelectType.EItemSelectEquip;

    void Awake()
    {
        // Copies serialized references from the XData component when present; otherwise the
        // inspector-assigned fields stay as they are.
        XDataEquipSelectFrameWrapper data = GetComponent<XDataEquipSelectFrameWrapper>();
        if (data != null)
        {
            enabled = data.enabled;
            equipListControllers = new EquipListController[data.equipListControllers.Length];
            for (int i = 0; i < data.equipListControllers.Length; ++i)
            {
                if (data.equipListControllers[i] != null)
                {
                    // An existing controller is reused; only one created here gets an EquipType,
                    // taken from its slot, so slot 0 maps to type 1.
                    equipListControllers[i] = data.equipListControllers[i].gameObject.GetComponent<EquipListController>();
                    if (equipListControllers[i] == null)
                    {
                        equipListControllers[i] = data.equipListControllers[i].gameObject.AddComponent<EquipListController>();
                        equipListControllers[i].EquipType = (PBEquipConf.PBConfEquipType)(i + 1);
                    }
                }
            }
            SelectedCountLabel = data.SelectedCountLabel;
            TableTabs = data.TableTabs;
            TabSelectEquip = data.TabSelectEquip;
            TabSelectEquipFrag = data.TabSelectEquipFrag;
            TabSelectArtifact = data.TabSelectArtifact;
        }
    }

    void Start()
    {
        RefreshUI();
    }

    void SetSelectedIDs(List<long> selectedIDs)
    {
        // Copies into the owned list instead of keeping the caller's, so later edits by
        // ChooseEquip leave the argument untouched.
        this.selectedIDs.Clear();
        this.selectedIDs.AddRange(selectedIDs);

        // Slots 0, 1 and 2 are tied to the equip, fragment and artifact tabs. Each gets its
        // filter, but it is shown and handed the selection only while its tab is active, as
        // SetFrameType arranges. Slots past 2 are left alone.
        for(int i = 0;i < equipListControllers.Length;++i)
        {
            if(i == (int)0)
            {
                equipListControllers[i].FilterType = SelectListType.EEquip;
                if (TabSelectEquip.gameObject.activeSelf)
                {
                    equipListControllers[i].gameObject.SetActive(true);
                    equipListControllers[i].SetSelected(selectedIDs);
                    TabSelectEquip.value = true;
                }
            }

            if(i == (int)1)
            {
                equipListControllers[i].FilterType = SelectListType.EEquipFrag;
                if (TabSelectEquipFrag.gameObject.activeSelf)
                {
                    equipListControllers[i].gameObject.SetActive(true);
                    equipListControllers[i].SetSelected(selectedIDs);
                    TabSelectEquipFrag.value = false;
                }
            }

            if (i == (int)2)
            {
                equipListControllers[i].FilterType = SelectListType.EArtifact;
                if (TabSelectArtifact.gameObject.activeSelf)
                {
                    equipListControllers[i].gameObject.SetActive(true);
                    equipListControllers[i].SetSelected(selectedIDs);
                    TabSelectArtifact.value = true;
                }
            }
        }
    }

    void RefreshUI()
    {
        // In equip mode two selected equips fill six entries, so the label reads 2/6.
        int allcount = 0;
        int selectedCount = 0;
        
        if(mType == ItemSelectType.EItemSelectArtifact)
        {
            allcount = MaxSelectionCount;
            selectedCount = selectedIDs.Count;
        }
        else
        {
            allcount = MaxSelectionCount;
            // Integer division turns list entries back into items, since each equip or fragment
            // occupies three.
            selectedCount = selectedIDs.Count / 3;
        }

        SelectedCountLabel.text=MultilanguageMgr.GetMutiText("text_722")+": "+selectedCount+"/"+allcount;      
    }

    void SetFrameType(ItemSelectType type)
    {
        // Enables the toggles and switches their objects, then repositions the table so the
        // visible tabs close up. Any other type only updates mType.
        mType = type;
        if (mType == ItemSelectType.EItemSelectEquip)
        {
            TabSelectEquip.enabled = true;
            TabSelectEquipFrag.enabled = true;
            TabSelectArtifact.enabled = false;
            TabSelectEquip.gameObject.SetActive(true);
            TabSelectEquipFrag.gameObject.SetActive(true);
            TabSelectArtifact.gameObject.SetActive(false);
            TableTabs.Reposition();
        }
        else if(mType == ItemSelectType.EItemSelectArtifact)
        {
            TabSelectEquip.enabled = false;
            TabSelectEquipFrag.enabled = false;
            TabSelectArtifact.enabled = true;
            TabSelectEquip.gameObject.SetActive(false);
            TabSelectEquipFrag.gameObject.SetActive(false);
            TabSelectArtifact.gameObject.SetActive(true);
            TableTabs.Reposition();
        }
    }

    public void ChooseEquip(EquipItem item)
    {
        DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;

        // The click flips the current state: an unselected item is being picked, a selected one
        // released.
        var selected = !item.IsSelected;

        long id = 0;
        // Offset and stride tell FindSelectedIndex where the key sits in each record: equips match
        // id at position 0, fragments match gid at position 1, and artifacts use stride 1 over
        // one-value records.
        int keyOffset = 0;
        int keyStride = 1;

        if(item.gameItem.ViewEquip!=null)
        {
            id = item.gameItem.ViewEquip.id; 
            keyStride = 3;
        }
        else if(item.gameItem.ViewEquipFrag!=null)
        {
            id = item.gameItem.ViewEquipFrag.gid; 
            keyOffset = 1;
            keyStride = 3;
        }
        else if(item.gameItem.ViewArtifact!=null)
        {
            id = item.gameItem.ViewArtifact.id; 
        }
        
        if (selected)
        {
            // An item already in the list is only re-marked, so no record is added twice.
            if(FindSelectedIndex(id, keyOffset, keyStride) < 0)
            {
                int maxcount = 0;
                if(item.gameItem.ViewArtifact!=null)
                {
                    maxcount = MaxSelectionCount;
                }
                else
                {
                    // The cap is counted in list entries: six artifacts, or six three-entry
                    // records giving 18 entries.
                    maxcount = MaxSelectionCount * 3;
                }

                if (selectedIDs.Count < maxcount)
                {
                    item.SetSelected(true);
                    if (item.gameItem.ViewEquip != null)
                    {
                        selectedIDs.Add(item.gameItem.ViewEquip.id); 
                        selectedIDs.Add(item.gameItem.ViewEquip.gid); 
                        selectedIDs.Add(10000); 
                    }
                    else if(item.gameItem.ViewEquipFrag!=null)
                    {
                        selectedIDs.Add(item.gameItem.ViewEquipFrag.id); 
                        selectedIDs.Add(item.gameItem.ViewEquipFrag.gid);
                        // The fragment record stores how many of that fragment the user owns, read
                        // at pick time.
                        selectedIDs.Add(user.GetEquipFragCount(item.gameItem.ViewEquipFrag.gid));
                    }
                    else if(item.gameItem.ViewArtifact!=null)
                    {
                        selectedIDs.Add(item.gameItem.ViewArtifact.id); 
                    }
                }
                else
                {
                    // Over the cap the toggle is turned back off and a toast is shown.
                    item.SetSelected(false);
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_818"), 0);
                }               
            }
            else
            {
                item.SetSelected(true);
            }
        }
        else
        {
            item.SetSelected(false);
            // For a fragment this index points at the gid, the middle of its record.
            int index = FindSelectedIndex(id, keyOffset, keyStride);
            
            if (item.gameItem.ViewEquip != null)
            {
                // Removes from the highest index down so earlier removals don't shift the entries
                // still to go.
                selectedIDs.RemoveAt(index + 2);
                selectedIDs.RemoveAt(index + 1);
                selectedIDs.RemoveAt(index);
            }
            else if(item.gameItem.ViewEquipFrag != null)
            {
                // Resets the item's fragment pick count to the full amount the item holds.
                item.EquipFragSelectCount = item.gameItem.ViewEquipFrag.count;
                // E.g. list [5, 201, 10000, 7, 305, 12] and fragment gid 305: the search checks
                // positions 1 and 4, returns 4, and entries 5, 4 and 3 are removed.
                selectedIDs.RemoveAt(index + 1);
                selectedIDs.RemoveAt(index);
                selectedIDs.RemoveAt(index-1);
            }
            else if(item.gameItem.ViewArtifact!=null)
            {
                selectedIDs.RemoveAt(index); 
            }  
        }
       
        RefreshUI();
    }

    /// <summary>
    /// Checks only every stride-th entry from offset, so the search stays on key fields and never
    /// matches a gid or count in another position; returns the index or -1.
    /// </summary>
    private int FindSelectedIndex(long id, int offset, int stride)
    {
        for (int i = offset; i < selectedIDs.Count; i += stride)
        {
            if (selectedIDs[i] == id)
            {
                return i;
            }
        }
        return -1;
    }

    public void SetSelectDelegate(Action<List<long>> onSelect)
    {
        this.onSelect = onSelect;
    }

    public void OnConfirm()
    {
        if (onSelect != null)
        {
            // Passes the internal list itself, so the receiver holds the same instance this frame
            // keeps editing.
            onSelect(selectedIDs);
        }
        // Closes the frame whether or not a delegate was set.
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.EquipSelectFrame);
    }
}
