/*
 * Keeps a grid row of ColumnNum ArtifactListItem clones and fills them from an array pushed by a
 * list. Awake builds the clones from a template, and PushData may be called before or after it.
 * While the clones do not exist yet, PushData only stores the array, and Awake refreshes from that
 * stored array once they do. After each refresh the UIGrid is flagged to reposition.
 */
using config;
using LittleEmpire2.UnityEx;
using UnityEngine;

[RequireComponent(typeof(UIGrid))]
public class ArtifactEnhance3x1Item : MonoBehaviour {
    /// <summary>
    /// Awake overwrites this from XDataArtifactEnhance3x1Item when that component is present. It
    /// sets how many clones are made.
    /// </summary>
    public int ColumnNum = 3;

    public ArtifactListItem Item;

    private UIGrid grid;
    private ArtifactListItem[] itemSet;     // 3个
    private ArtifactListItem.ArtifactListItemData[] dataSet;

    private bool needsRefreshUI;

    private void Awake() {
        var xData = GetComponent<XDataArtifactEnhance3x1Item>();
        if (xData != null) {
            enabled = xData.enabled;
            if (xData.Item != null) {
                // Reuses an ArtifactListItem already on the template or adds one, so every clone
                // carries the component.
                Item = xData.Item.gameObject.GetComponent<ArtifactListItem>();
                if (Item == null) {
                    Item = xData.Item.gameObject.AddComponent<ArtifactListItem>();
                }
            }
            ColumnNum = xData.ColumnNum;
        }

        grid = GetComponent<UIGrid>();
        // Existing children are removed before cloning, so the grid ends up holding only the
        // ColumnNum new clones.
        grid.gameObject.RemoveAllChildren();
        itemSet = new ArtifactListItem[ColumnNum];
        for (int i = 0; i < itemSet.Length; i++) {
            itemSet[i] = NGUITools.AddChild(grid.gameObject, Item.gameObject).GetComponent<ArtifactListItem>();
        }

        // 有可能PushData()发生于Awake()之前
        needsRefreshUI = dataSet != null;
        if (needsRefreshUI) {
            RefreshUI();
            grid.repositionNow = true;
        }
    }

    private void RefreshUI() {
        int i = 0;
        // Entries are shown up to the first null or the end of the array. That slot and every
        // later one are hidden.
        for (; i < dataSet.Length && dataSet[i] != null; i++) {
            itemSet[i].gameObject.SetActive(true);
            itemSet[i].PushData(dataSet[i]);
        }

        for (; i < itemSet.Length; i++) {
            itemSet[i].gameObject.SetActive(false);
        }
    }

    public void PushData(object dataObj) {
        dataSet = (ArtifactListItem.ArtifactListItemData[]) dataObj;
        if (itemSet == null) {
            return;
        }

        RefreshUI();

        grid.repositionNow = true;
    }
}
