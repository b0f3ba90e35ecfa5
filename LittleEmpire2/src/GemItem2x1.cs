using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 宝石列表行 containing 两个宝石列表项
/// </summary>
[RequireComponent(typeof(UIGrid))]
public class GemItem2x1 : MonoBehaviour
{
    public GemListItem itemTemplate;

    private UIGrid grid;
    private List<GemListItem> gemListItems = new List<GemListItem>();


    void Awake()
    {
        var xdata = GetComponent<XDataGemItem2x1>();
        if (xdata != null)
        {
            this.enabled = xdata.enabled;
            if (xdata.itemTemplate != null)
            {
                this.itemTemplate = xdata.itemTemplate.gameObject.GetComponent<GemListItem>();
                if (this.itemTemplate == null)
                {
                    this.itemTemplate = xdata.itemTemplate.gameObject.AddComponent<GemListItem>();
                }
            }
        }

        grid = GetComponent<UIGrid>();
    }

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// dataObj must be a List&lt;GemItemData&gt; of at most two entries (one row). Extra cached
    /// items are hidden when a later row has fewer gems, and shown again when reused.
    /// </summary>
    public void SetItemData(object dataObj)
    {
        var dataList = (List<GemListController.GemItemData>)dataObj;

        for (int i = 0; i < dataList.Count; i++)
        {
            GemListItem item;
            // Existing children are reused, since the infinite list recycles rows; new ones are
            // created only on demand.
            if (i < gemListItems.Count)
            {
                item = gemListItems[i];
                item.gameObject.SetActive(true);
                item.SetData(dataList[i]);
            }
            else
            {
                // CAREFUL SetActive需要发生在NGUITools.AddChild之后，原因未知
                GameObject itemGo = NGUITools.AddChild(grid.gameObject, itemTemplate.gameObject);
                itemGo.SetActive(true);
                item = itemGo.GetComponent<GemListItem>();
                item.SetData(dataList[i]);
                gemListItems.Add(item);
                grid.repositionNow = true;
            }
        }

        for (int i = dataList.Count; i < gemListItems.Count; i++)
        {
            gemListItems[i].gameObject.SetActive(false);
        }
    }
}
