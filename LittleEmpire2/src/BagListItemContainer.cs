/*
 * Fills a fixed row of bag slots from a list of sorted items. Entries fill the slots in order, and
 * any surplus slots are hidden.
 */
using UnityEngine;
using config;
using view;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2;

public class BagListItemContainer : MonoBehaviour
{
    public GameObject[] Items;

    void InitiateByData(object data)
    {
        // Direct cast: data must be a List<BagSortItem>, otherwise this throws.
        System.Collections.Generic.List<BagSortItem> sortItems = (System.Collections.Generic.List<BagSortItem>)data;
        
        for (int i = 0; i < Items.Length; ++i)
        {
            // Example: 5 slots and 3 items fill slots 0 to 2 and hide 3 and 4. Items beyond the
            // slot count are not shown.
            if (i < sortItems.Count)
            {
                Items[i].SetActive(true);
                BagItem bag = Items[i].GetComponent<BagItem>();
                bag.RefreshItem(sortItems[i].gid, sortItems[i].count, sortItems[i].view);
            }
            else
            {
                Items[i].SetActive(false);
            }
        }
    }
    #region Data Script Binding
    private void Awake(){
        XDataBagListItemContainer dataScript = GetComponent<XDataBagListItemContainer>();
        if (dataScript != null){
            this.enabled = dataScript.enabled;
            this.Items = dataScript.Items;
        }
    }
    #endregion
}
