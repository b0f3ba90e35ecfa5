/*
 * Builds the sign-in reward list from activity config 1023. The SignItem template is cloned once
 * per rule under SignGrid, and each clone is kept in SignObjs keyed by its position. A count from
 * the user's own activity record is then shown. Other methods set the VIP chest visuals from
 * activity 1021, hide VipSignTab, and open the VIP reward frame. Awake copies most UI references
 * from an XData component, and OnEnable finds the InfiniteListPopulator among the children.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Policy;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.HttpMsgHandler;
using rpc;
using LittleEmpire2.GameLogic.UI;
using userconfigs;
using LittleEmpire2.Base.InfiniteList;

public class ActivityRewardFrameWrapper : MonoBehaviour
{
    public UILabel Title;
    public Dictionary<int, GameObject> SignObjs = new Dictionary<int, GameObject>();
    private int Index = 0;
    private LittleEmpire2.Base.InfiniteList.InfiniteListPopulator listPopulator;
    public GameObject SignGrid;
    public GameObject SignItem;
    public UILabel SignCount;
    public GameObject VipSignTab;
    public GameObject Box;
    public GameObject BoxOpen;
    public GameObject Indicator;

    void OnEnable()
    {
        listPopulator = this.gameObject.GetComponentInChildren<InfiniteListPopulator>();
    }


    /// <summary>
    /// Destroy removes the clones at the end of the frame, while the dictionary is cleared at once
    /// so the next build can reuse keys from 0.
    /// </summary>
    private void ClearSignRewardItems()
    {
        if (SignObjs.Count == 0)
            return;

        foreach (var item in SignObjs.Values)
        {
            Destroy(item);
        }

        SignObjs.Clear();
    }

    /// <summary>
    /// Hides VipSignTab both when config 1024 exists and when it does not.
    /// </summary>
    private void UpdateSignTab()
    {
        var user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        var mCurActiviyConf = user.GetActivityConf(1024);

        if (mCurActiviyConf != null)
        {
            VipSignTab.SetActive(false);
        }
        else
        {
            VipSignTab.SetActive(false);
        }

    }

    private void InitSignRewardItems()
    {
        // Earlier clones are removed first, so repeated calls do not add a second set under the
        // grid.
        ClearSignRewardItems();

        var user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        var mCurActiviyConf = user.GetActivityConf(1023);

        if (mCurActiviyConf == null)
        {
            return;

        }
        int index = 0;
        foreach (var rule in mCurActiviyConf.rules)
        {

            var newSingItemObject = GameObject.Instantiate(SignItem) as GameObject;
            newSingItemObject.SetActive(true);
            // Setting transform.parent keeps the world transform, so local position and scale are
            // reset afterwards to let the grid place each clone.
            newSingItemObject.transform.parent = SignGrid.transform;
            newSingItemObject.transform.localPosition = Vector3.zero;
            newSingItemObject.transform.localScale = Vector3.one;

            SignRewardItem SingItem = newSingItemObject.GetComponent<SignRewardItem>();
            // index is the rule's position in the config list and serves both for the item and as
            // its SignObjs key.
            SingItem.InitSignRewardInfo(index, rule, false);
            SignObjs.Add(index, newSingItemObject);
            index++;
        }

        // The grid lays out its children again on its next update, and the parent scroll view is
        // moved back to its start.
        SignGrid.GetComponent<UIGrid>().repositionNow = true;

        UIScrollView SignScrollView = SignGrid.transform.parent.gameObject.GetComponent<UIScrollView>();
        SignScrollView.ResetPosition();

        var mCurUserActiviy = user.GetActivity(mCurActiviyConf.type);
        int Count = 0;

        // The shown count is value1 itself when value2 is 2, otherwise value1 plus 1. For example,
        // value1 4 with value2 0 shows 5, and no activity record shows 0.
        if (mCurUserActiviy != null)
        {
            if (mCurUserActiviy.value2 == 2)
            {
                Count = mCurUserActiviy.value1;
            }
            else
            {
                Count = mCurUserActiviy.value1 + 1;
            }
        }

        SignCount.text = Count.ToString();
    }

    private void UpdateVipRewardIndicator()
    {
        var user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        var mCurUserActiviy = user.GetActivity(1021);

        // With no activity 1021 record, the three objects keep their current state. A value1 of 1
        // shows the closed box with the indicator; any other value shows the open box alone.
        if (mCurUserActiviy != null)
        {
            if (mCurUserActiviy.value1 == 1)
            {
                Indicator.SetActive(true);
                BoxOpen.SetActive(false);
                Box.SetActive(true);
            }
            else
            {
                Indicator.SetActive(false);
                BoxOpen.SetActive(true);
                Box.SetActive(false);
            }
        }

    }

    private void OnVipReward()
    {
        App.Game.GUIFrameMgr.Active((int)GUIFrameID.ActivityVIPRewardFrame);
    }

    /// <summary>
    /// Only the enabled flag and the listed UI references are copied; SignObjs, Index and
    /// listPopulator keep their own values.
    /// </summary>
    void Awake()
    {
        var xobj = GetComponent<XDataActivityRewardFrameWrapper>();
        if (xobj != null)
        {
            enabled = xobj.enabled;
            Title = xobj.Title;
            SignGrid = xobj.SignGrid;
            SignItem = xobj.SignItem;
            Box = xobj.Box;
            BoxOpen = xobj.BoxOpen;
            Indicator = xobj.Indicator;
            SignCount = xobj.SignCount;
            VipSignTab = xobj.VipSignTab;
        }
    }
}
