/*
 * Shows up to three EquipChooseItem entries in one row, filled from a list passed in as an object.
 */
using System.Collections.Generic;
using UnityEngine;

public class EquipChooseItemGroup : MonoBehaviour {

    public EquipChooseItem[] Items;

    /// <summary>
    /// Expects a List&lt;UIGameItem&gt;. Counts 1 to 3 refresh that many entries and hide the rest,
    /// while any other count leaves all three active and unrefreshed. The row's own collider is
    /// turned off afterwards.
    /// </summary>
    private void InitiateByData(object data) {
        List<UIGameItem> items = (List<UIGameItem>)data;
        Items[0].gameObject.SetActive(true);
        Items[1].gameObject.SetActive(true);
        Items[2].gameObject.SetActive(true);

        if (items.Count == 3) {
            Items[0].RefreshItem(items[0]);
            Items[1].RefreshItem(items[1]);
            Items[2].RefreshItem(items[2]);
        }
        else if (items.Count == 2) {
            Items[0].RefreshItem(items[0]);
            Items[1].RefreshItem(items[1]);
            Items[2].gameObject.SetActive(false);
        }
        else if (items.Count == 1) {
            Items[0].RefreshItem(items[0]);
            Items[1].gameObject.SetActive(false);
            Items[2].gameObject.SetActive(false);
        }

        gameObject.GetComponent<BoxCollider>().enabled = false;
    }

    void Awake() {
        XDataEquipChooseItemGroup x = GetComponent<XDataEquipChooseItemGroup>();
        if (x != null) {
            enabled = x.enabled;
            // Builds Items at the XData array's length, reusing the EquipChooseItem on each object
            // or adding one; null entries stay null.
            Items = new EquipChooseItem[x.Items.Length];
            for (int i = 0; i < x.Items.Length; ++i) {
                if (x.Items[i] != null) {
                    Items[i] = x.Items[i].gameObject.GetComponent<EquipChooseItem>();
                    if (Items[i] == null) {
                        Items[i] = x.Items[i].gameObject.AddComponent<EquipChooseItem>();
                    }
                }
            }
        }
    }
}
