/*
 * Keeps the player's gem choice for decomposition, up to six gem types, and shows it as a grid of
 * icon-count items. Start copies the decompose frame's current selection, so edits here don't
 * reach that frame before OnConfirm. TryUpdateItem changes the dictionary and, when something
 * changed, RefreshSelectList rebuilds the label and brings the grid in line with the dictionary.
 * OnConfirm hands the selection back and closes the frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class GemSelectFrameWrapper : MonoBehaviour
{
    public static GemSelectFrameWrapper ActiveInstance;

    public UILabel SelectionLabel;
    public UIGrid SelectionGrid;
    public GameObject GemSelectItemObj;

    private Dictionary<GlobalType, int> selectedDict = new Dictionary<GlobalType, int>();
    public Dictionary<GlobalType, int> SelectedDict { get { return selectedDict; } }

    private const int MaxItemCount = 6;

    public GemSelectFrameWrapper()
    {
        // The static handle is set as soon as the component is built, and OnDestroy clears it.
        ActiveInstance = this;
    }

    void Start()
    {
        if (GemDecomposeFrameWrapper.ActiveInstance != null && GemDecomposeFrameWrapper.ActiveInstance.SelectedDict != null)
        {
            selectedDict = new Dictionary<GlobalType, int>(GemDecomposeFrameWrapper.ActiveInstance.SelectedDict);
        }

        RefreshSelectList();
    }

    void OnDestroy()
    {
        ActiveInstance = null;
    }

    /// <summary>
    /// A count of zero removes the type and reports a change even if the type was absent. A new
    /// type is refused once six types are held, but a held type can still change its count. For
    /// example, with six types selected, adding a seventh returns false and leaves the grid alone.
    /// </summary>
    public bool TryUpdateItem(GlobalType type, int count)
    {
        bool changed = false;
        if (count == 0)
        {
            selectedDict.Remove(type);
            changed = true;
        }
        else if (selectedDict.ContainsKey(type) || selectedDict.Count < MaxItemCount)
        {
            selectedDict[type] = count;
            changed = true;
        }

        if (changed)
        {
            RefreshSelectList();
        }

        return changed;
    }

    private void RefreshSelectList()
    {
        // This produces the localized text, a space, then "count/6", with ": " added only when at
        // least one gem is selected.
        SelectionLabel.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_722") + " " + selectedDict.Count + "/" + MaxItemCount + (selectedDict.Count > 0 ? ": " : string.Empty);

        // The loop removes matched entries from this copy, which keeps selectedDict unchanged;
        // whatever is left afterwards has no grid item yet.
        Dictionary<GlobalType, int> tempDict = new Dictionary<GlobalType, int>(selectedDict);
        GemIconCountItem[] itemArr = SelectionGrid.GetComponentsInChildren<GemIconCountItem>();
        for (int i = 0; i < itemArr.Length; ++i)
        {
            GemIconCountItem item = itemArr[i];
            int count;
            if (tempDict.TryGetValue(item.GemType, out count))
            {
                if (item.Count != count)
                {
                    item.Count = count;
                }
                tempDict.Remove(item.GemType);
            }
            else
            {
                // Grid items whose type is no longer selected are destroyed, and the grid is
                // flagged to lay itself out again.
                Destroy(item.gameObject);
                SelectionGrid.repositionNow = true;
            }
        }

        foreach (var kpv in tempDict)
        {
            GameObject go = NGUITools.AddChild(SelectionGrid.gameObject, GemSelectItemObj);
            go.SetActive(true);

            GemIconCountItem item = go.GetComponent<GemIconCountItem>();
            item.GemType = kpv.Key;
            item.Count = kpv.Value;

            SelectionGrid.repositionNow = true;
        }
    }

    public void OnConfirm()
    {
        GemDecomposeFrameWrapper.ActiveInstance.SetSelection(selectedDict);
        LittleEmpire2.App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.GemSelectFrame);
    }

    void Awake()
    {
        XDataGemSelectFrameWrapper xdata = GetComponent<XDataGemSelectFrameWrapper>();
        if (xdata != null)
        {
            this.enabled = xdata.enabled;
            this.SelectionLabel = xdata.SelectionLabel;
            this.SelectionGrid = xdata.SelectionGrid;
            this.GemSelectItemObj = xdata.GemSelectItemObj;
        }
    }
}
