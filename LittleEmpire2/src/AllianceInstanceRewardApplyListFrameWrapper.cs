/*
 * Builds the list of applications for alliance instance drops inside a UIGrid. InitApplyList
 * clears earlier rows and creates ten copies of the ApplyItem template, indexed 0 to 9. It
 * registers each copy in Objs by index and asks the grid to reposition. OnClose deactivates the
 * frame.
 */
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using System.Collections.Generic;
using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using rpc;

/// <summary>
/// 联盟副本中的掉落物品申请列表界面
/// </summary>
public class AllianceInstanceRewardApplyListFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// grid对象
    /// </summary>
    public GameObject Grid;

    /// <summary>
    /// item 预制
    /// </summary>
    public GameObject ApplyItem;

    /// <summary>
    /// 申请物品项存储
    /// </summary>
    public Dictionary<long, GameObject> Objs = new Dictionary<long, GameObject>();

    void Start()
    {
        
    }

    /// <summary>
    /// Destroys every tracked row and empties Objs. It must run before rows are re-added, because
    /// Dictionary.Add throws on a duplicate key.
    /// </summary>
    void Clear()
    {
        if (Objs.Count == 0)
            return;
        foreach (GameObject obj in Objs.Values)
        {
            Destroy(obj);
        }
        Objs.Clear();
    }

    void Update()
    {
        
    }

    /// <summary>
    /// 点击关闭按钮回调
    /// </summary>
    public void OnClose()
    {
        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.AllianceInstanceRewardApplyListFrame, false);
    }

    /// <summary>
    /// 初始化申请列表
    /// </summary>
    private void InitApplyList()
    {
        Clear();
        for (int i = 0; i < 10; ++i)
        {
            // Each copy is parented under the grid with local position and scale reset, so the
            // grid controls its layout.
            GameObject item = Instantiate(ApplyItem) as GameObject;
            item.SetActive(true);
            item.transform.parent = Grid.transform;
            item.transform.localPosition = Vector3.zero;
            item.transform.localScale = Vector3.one;
            item.GetComponent<AllianceInstanceRewardApplyItem>().InitAllianceInstanceRewardApplyItem(i);
            // The row index doubles as the dictionary key.
            Objs.Add((long)i, item);
        }
        UIGrid grid = Grid.GetComponent<UIGrid>();
        // Sets the grid to lay out its new children.
        grid.repositionNow = true;
    }

    void Awake()
    {
        XDataAllianceInstanceRewardApplyListFrameWrapper xdata = GetComponent<XDataAllianceInstanceRewardApplyListFrameWrapper>();
        if (xdata != null)
        {
            this.enabled = xdata.enabled;
            Grid = xdata.Grid;
            ApplyItem = xdata.ApplyItem;
        }
    }
}
