/*
 * Reward list for an alliance instance stage. InitUI destroys the tracked objects, then requests
 * the reward list from the server. The grid is repositioned only when a response arrives and
 * reports success. OnClose deactivates the frame.
 */
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using rpc;
using System.Collections.Generic;
using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;

/// <summary>
/// 联盟副本关卡奖励界面
/// </summary>
public class AllianceInstanceRewardFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// 奖励项的grid
    /// </summary>
    public GameObject Grid;

    /// <summary>
    /// 奖励项
    /// </summary>
    public GameObject RewardItem;

    /// <summary>
    /// 保存游戏对象用于删除
    /// </summary>
    public Dictionary<int, GameObject> Objs = new Dictionary<int, GameObject>();


    void Start()
    {

    }


    void Update()
    {
        
    }

    /// <summary>
    /// Destroys every tracked object and empties Objs, returning early when nothing is tracked.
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

    /// <summary>
    /// 初始化界面
    /// </summary>
    void InitUI()
    {
        Clear();
        // The callback ignores a null message and an unsuccessful response, so the grid is touched
        // only after success.
        HttpAllianceSender.SendPBAllianceInstanceGetRewardListMessage(123, (req, msg) =>
        {
            if (msg != null)
            {
                PBAllianceInstanceGetDropApps response = msg.allianceInstanceGetDropApps;
                if (response.commonResponse.success)
                {
                    AddRewardList();
                }
            }      
        });
    }

    /// <summary>
    /// 点击关闭按钮回调
    /// </summary>
    public void OnClose()
    {
        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.AllianceInstanceRewardFrame, false);
    }

    /// <summary>
    /// 添加副本奖励
    /// </summary>
    private void AddRewardList()
    {
        // Sets the grid to lay out its children.
        UIGrid grid = Grid.GetComponent<UIGrid>();
        grid.repositionNow = true;
    }

    void Awake()
    {
        // References come from a sibling XData component when one is present.
        XDataAllianceInstanceRewardFrameWrapper xdata = GetComponent<XDataAllianceInstanceRewardFrameWrapper>();
        if (xdata != null)
        {
            this.enabled = xdata.enabled;
            Grid = xdata.Grid;
            RewardItem = xdata.RewardItem;
        }
    }
}
