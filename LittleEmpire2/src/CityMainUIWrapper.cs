/*
 * Keeps one instantiated grid item for each LogicObj shown in a bag list, with the Objs dictionary
 * mapping each object to its item. AddBoxItem clones the template under Grid, hands the object to
 * the clone by message and relayouts the grid and scroll view. DeleteBoxItem destroys one item and
 * also removes its object from the buildings data system's ObjsInBag. Clear destroys every item
 * but leaves that data untouched.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;

public class CityMainUIWrapper : MonoBehaviour
{
    public GameObject BoxItemObj;

    public GameObject Grid;
    /// <summary>
    /// Each LogicObj may appear only once, because Dictionary.Add throws for a key that is already
    /// present.
    /// </summary>
    public Dictionary<LogicObj, GameObject> Objs = new Dictionary<LogicObj, GameObject>();

    private void Clear()
    {
        if (Objs.Count == 0)
            return;

        foreach (GameObject Item in Objs.Values)
        {
            Destroy(Item);
        }

        Objs.Clear();
    }

    private void AddBoxItem(LogicObj Obj)
    {
        GameObject BagItem = Instantiate(BoxItemObj) as GameObject;
        BagItem.SetActive(true);
        BagItem.transform.parent = Grid.transform;
        BagItem.transform.localPosition = Vector3.zero;
        BagItem.transform.localScale = Vector3.one;

        // set id
        BagItem.SendMessage("InitBoxItemID", Obj, SendMessageOptions.RequireReceiver);
        UIGrid tempGrid = Grid.GetComponent<UIGrid>();
        tempGrid.repositionNow = true;

        Objs.Add(Obj, BagItem);

        // game obj
        UIScrollView scrollView = Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
        scrollView.ResetPosition();
    }

    private void DeleteBoxItem(LogicObj Obj)
    {
        if (Objs.Count == 0)
            return;

        if (Objs.ContainsKey(Obj))
        {
            Destroy(Objs[Obj]);
            Objs.Remove(Obj);

            if (Obj != null)
            {
                DataSysBuildings sysBuildings = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_BUILDINGS) as DataSysBuildings;
                sysBuildings.ObjsInBag.Remove(Obj);
            }
        }
    }

    private void Awake()
    {
        XDataCityMainUIWrapper prefabAccessPoints = GetComponent<XDataCityMainUIWrapper>();
        if (prefabAccessPoints != null)
        {
            this.enabled = prefabAccessPoints.enabled;
            this.BoxItemObj = prefabAccessPoints.BoxItemObj;
            this.Grid = prefabAccessPoints.Grid;
        }
    }
}
