/*
 * Keeps the set of artifacts chosen as enhance input, capped at six entries, plus a separate list
 * of blocked ids. After every add, remove or clear it rewrites the optional count label and a
 * total-XP label. The XP is summed from each selected artifact's absorb XP, looked up through the
 * user data system. ArtifactListItem queries and changes the selection, and ArtifactListController
 * reads BlockIDs to drop artifacts from the list.
 */
using System;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;

public class EnhanceInputSelectionContainter : MonoBehaviour
{
    /// <summary>
    /// OnItemSelect shows this number in its limit message.
    /// </summary>
    public const int MaxSelectionCount = 6;

    /// <summary>
    /// Adding does not check for duplicates, so callers test IsArtifactSelected first.
    /// </summary>
    private List<SelectedEntry> selectedIDs = new List<SelectedEntry>();
    public List<SelectedEntry> SelectedIDs
    {
        get { return selectedIDs; }
    }

    private List<long> blockIDs = new List<long>();
    public List<long> BlockIDs
    {
        get { return blockIDs; }
    }

    public UILabel SelectedCountLabel;
    public UILabel GainExpLabel;

    void Start()
    {
        RefreshUI();
    }

    public bool IsFull()
    {
        return selectedIDs.Count >= MaxSelectionCount;
    }

    public bool AddSelectedEntry(long id)
    {
        return AddSelectedEntry(new SelectedEntry(id));
    }

    /// <summary>
    /// When full, it returns false and leaves the list and labels unchanged.
    /// </summary>
    public bool AddSelectedEntry(SelectedEntry entry)
    {
        bool success = !IsFull();
        if (success)
        {
            selectedIDs.Add(entry);
            RefreshUI();
        }
        return success;
    }

    /// <summary>
    /// Removes only the first entry with that id, and refreshes only when one was found.
    /// </summary>
    public void RemoveSelectedEntry(long id)
    {
        int index = selectedIDs.FindIndex(e => e.ArtifactId == id);
        if (index != -1)
        {
            selectedIDs.RemoveAt(index);
            RefreshUI();
        }
    }

    /// <summary>
    /// Struct equality compares ArtifactId by value, so this removes the first entry with the same
    /// id. The labels refresh even if nothing matched.
    /// </summary>
    public void RemoveSelectedEntry(SelectedEntry entry)
    {
        selectedIDs.Remove(entry);
        RefreshUI();
    }

    public void RemoveAllSelectedEntry()
    {
        selectedIDs.Clear();
        RefreshUI();
    }

    public bool IsArtifactSelected(long id)
    {
        int index = selectedIDs.FindIndex(e => e.ArtifactId == id);
        return index != -1;
    }

    /// <summary>
    /// Looks up the artifact in data system 14. An unknown id contributes 0 XP.
    /// </summary>
    private static int QueryItemAbsorbXP(long id)
    {
        int xp = 0;
        DataSysUser userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
        view.PBViewHeroArtifact artifact = userData.GetArtifactByID(id);
        if (artifact != null)
        {
            xp = artifact.GetAbsorbTotalXP();
        }
        return xp;
    }

    /// <summary>
    /// The XP label shows the sum over entries. For example, entries worth 120 and 80 show 200.
    /// </summary>
    private void RefreshUI()
    {
        if (SelectedCountLabel != null)
        {
            SelectedCountLabel.text = string.Format(MultilanguageMgr.GetMutiText("text_1668"), selectedIDs.Count);
        }
        if (GainExpLabel != null)
        {
            GainExpLabel.text = MultilanguageMgr.GetMutiText("text_335") + ": " + selectedIDs.Sum(e => QueryItemAbsorbXP(e.ArtifactId));
        }
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("EnhanceInputSelectionContainter: ");
        SelectedIDs.ForEach((id) => sb.Append(id + " "));
        return sb.ToString();
    }

    public struct SelectedEntry
    {
        public long ArtifactId;

        public SelectedEntry(long artId)
        {
            ArtifactId = artId;
        }
    }

    /// <summary>
    /// Runs before Start, so the copied labels are in place for the first RefreshUI.
    /// </summary>
    private void Awake()
    {
        XDataEnhanceInputSelectionContainter dataComponent = GetComponent<XDataEnhanceInputSelectionContainter>();
        if(dataComponent != null)
        {
            enabled = dataComponent.enabled;
            SelectedCountLabel = dataComponent.SelectedCountLabel;
            GainExpLabel = dataComponent.GainExpLabel;
        }
    }
}
