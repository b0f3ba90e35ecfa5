/*
 * Keeps a grid of building items, one per BuildingCreateInfo, and stores them in Objs so each can
 * be shown, hidden or destroyed by that key. The three tab methods each switch exactly one toggle
 * on and the other two off. Repositioning is deferred: RepositionNow resets a frame counter, and
 * Update lays out the grid and resets its scroll view on the third frame after that. It then idles
 * until the next reset.
 */
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using rpc;
using config;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI.Extension;

public class BuildingListWapper : MonoBehaviour
{
    public GameObject Grid;
    public GameObject BuildingItemObj;

    public GameObject TabBase;
    public GameObject TabBarrack;
    public GameObject TabOrnament;
    /// <summary>
    /// Frame counter for the deferred reposition, where -1 means idle. Because it starts at 0, a
    /// reposition also happens on the third Update after the component starts.
    /// </summary>
    private int Count = 0;
    public Dictionary<BuildingCreateInfo, GameObject> Objs = new Dictionary<BuildingCreateInfo, GameObject>();
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Example: after RepositionNow, Count goes 1, 2, 3 over the next three frames. At 3 the
        // grid is repositioned and Count becomes -1. Several calls within those frames only
        // restart the count, so one reposition covers all of them.
        if (Count == -1)
            return;
        Count++;
        if(Count >= 3)
        {
            UpdateRepositionNow();
            Count = -1;
        }

    }

    public void BuildingListTab1Show()
    {
        UIToggle toggle = TabBase.GetComponent<UIToggle>();
        toggle.value = true;
        toggle = TabBarrack.GetComponent<UIToggle>();
        toggle.value = false;
        toggle = TabOrnament.GetComponent<UIToggle>();
        toggle.value = false;
    }

    public void BuildingListTab2Show()
    {
        UIToggle toggle = TabBase.GetComponent<UIToggle>();
        toggle.value = false;
        toggle = TabBarrack.GetComponent<UIToggle>();
        toggle.value = true;
        toggle = TabOrnament.GetComponent<UIToggle>();
        toggle.value = false;
    }
    public void BuildingListTab3Show()
    {
        UIToggle toggle = TabBase.GetComponent<UIToggle>();
        toggle.value = false;
        toggle = TabBarrack.GetComponent<UIToggle>();
        toggle.value = false;
        toggle = TabOrnament.GetComponent<UIToggle>();
        toggle.value = true;
    }

    /// <summary>
    /// Destroys every item and empties the map so the same keys can be added again.
    /// </summary>
    void BuildingListClear()
    {
        if (Objs.Count == 0)
            return;
        foreach (GameObject obj in Objs.Values)
        {
            GameObject.Destroy(obj);
        }
        Objs.Clear();
    }

    /// <summary>
    /// Each Info may be added only once, because Dictionary.Add throws on a key already in Objs.
    /// The copy is parented to Grid with its local position reset to zero and its scale to one.
    /// </summary>
    void AddBuildingItem(BuildingCreateInfo Info)
    {
        GameObject BuildingItemObjTemp = GameObject.Instantiate(BuildingItemObj);
        BuildingItemObjTemp.SetActive(true);
        BuildingItemObjTemp.transform.parent = Grid.transform;
        BuildingItemObjTemp.transform.localPosition = Vector3.zero;
        BuildingItemObjTemp.transform.localScale = Vector3.one;
        BuildingItemObjTemp.GetComponent<BuildingItem>().InitBuildItemInfo(Info);
        Objs.Add(Info, BuildingItemObjTemp);
    }

    /// <summary>
    /// Info must already be in Objs, since the indexer throws for an unknown key. The null check
    /// covers an entry whose object was destroyed, because Unity compares destroyed objects equal
    /// to null.
    /// </summary>
    void HideBuildingItem(BuildingCreateInfo Info)
    {
        GameObject obj = Objs[Info];
        if (obj != null)
        {
            obj.SetActive(false);
        }
    }

    void ShowBuildingItem(BuildingCreateInfo Info)
    {
        GameObject obj = Objs[Info];
        if (obj != null)
        {
            obj.SetActive(true);
        }
    }

    void RepositionNow()
    {
        Count = 0;
    }

    /// <summary>
    /// Grid's parent must carry a UIScrollView. ResetPosition moves the list back to its start
    /// after the layout change.
    /// </summary>
    void UpdateRepositionNow()
    {
        UIGrid grid = Grid.GetComponent<UIGrid>();
        grid.repositionNow = true;
        UIScrollView scrollView = Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
        scrollView.ResetPosition();
    }
        
    void Awake()
    {
        // When an XData component is present, its enabled flag, grid, item template and tab
        // references replace the serialized ones.
        XDataBuildingListWapper xdata = base.GetComponent<XDataBuildingListWapper>();
        if(xdata != null)
        {
            base.enabled = xdata.enabled;
            Grid = xdata.Grid;
            BuildingItemObj = xdata.BuildingItemObj;

            TabBase = xdata.TabBase;
            TabBarrack = xdata.TabBarrack;
            TabOrnament = xdata.TabOrnament;
        }
    }
}
