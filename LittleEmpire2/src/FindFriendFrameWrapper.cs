/*
 * Keeps a list of nearby-player entries under a grid: each entry is cloned from a template item,
 * initialised by message and stored against its player info, and clearing destroys all of them.
 * InvalidatePanel forces a redraw by hiding the grid and showing it again a moment later.
 */
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;

public class FindFriendFrameWrapper : MonoBehaviour
{
    public GameObject Grid;
    public GameObject FriendItemObj;
    public Dictionary<AroundPlayerInfo, GameObject> ObjAroundPlayers = new Dictionary<AroundPlayerInfo, GameObject>();

    #region Internal function

    void Start()
    {

    }

    private void ClearAroundPlayers()
    {
        if (ObjAroundPlayers.Count == 0)
            return;
        foreach (var item in ObjAroundPlayers.Values)
        {
            Destroy(item);
        }
        ObjAroundPlayers.Clear();
    }
    private void AddAroundPlayerItem(AroundPlayerInfo Info)
    {
        // Each clone is parented to the grid at zero position and unit scale, then the grid
        // repositions. The clone must handle InitAroundPlayerItem, since RequireReceiver logs an
        // error otherwise, and adding the same info twice throws.
        GameObject gameOb = Instantiate(FriendItemObj) as GameObject;
        gameOb.SetActive(true);
        gameOb.transform.parent = Grid.transform;
        gameOb.transform.localPosition = Vector3.zero;
        gameOb.transform.localScale = Vector3.one;
        gameOb.SendMessage("InitAroundPlayerItem", Info, SendMessageOptions.RequireReceiver);
        UIGrid uigrid = Grid.GetComponent<UIGrid>();
        uigrid.repositionNow = true;
        ObjAroundPlayers.Add(Info, gameOb);
    }
    // Update is called once per frame
    void Update()
    {

    }
    void InvalidatePanel()
    {
        Invoke("InvalidatePanelImpl",0.001f);
        Grid.SetActive(false);
    }
    void InvalidatePanelImpl()
    {
        Grid.SetActive(true);
        GetComponent<UIPanel>().SetDirty();
    }
    #endregion
    #region Class Built-in control

    protected void Awake()
    {
        var wrapper = GetComponent<XDataFindFriendFrameWrapper>();
        if (wrapper != null)
        {
            this.enabled = wrapper.enabled;
            this.Grid = wrapper.Grid;
            this.FriendItemObj = wrapper.FriendItemObj;
        }
    }
    #endregion
}
