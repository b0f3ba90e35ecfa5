/*
 * Shows up to Items.Length game items in fixed slots. InitiateByData casts its argument to
 * List<UIGameItem>, fills slot i with item i and hides each slot past the list's end. Items beyond
 * the slot count are not shown.
 */
using UnityEngine;
using System.Collections.Generic;
using view;

public class EquipItemContainer : MonoBehaviour {
	
	public GameObject[] Items;
	
	// Use this for initialization
    void Awake()
    {
        XDataEquipItemContainer data = GetComponent<XDataEquipItemContainer>();
        if (data != null)
        {
            enabled = data.enabled;

            Items = data.Items;
        }
    }

    private void InitiateByData(object data)
    {
        List<UIGameItem> uiGameItems = (List<UIGameItem>)data;
        for (int i = 0; i < Items.Length; i++)
        {
            if (i < uiGameItems.Count)
            {
                Items[i].SetActive(true);
                Items[i].GetComponent<EquipItem>().RefreshItem(uiGameItems[i]);
            }
            else
            {
                Items[i].SetActive(false);
            }
        }
        // Deactivating and then reactivating fires OnDisable and OnEnable on the object.
        this.gameObject.SetActive(false);
        this.gameObject.SetActive(true);
    }
}
