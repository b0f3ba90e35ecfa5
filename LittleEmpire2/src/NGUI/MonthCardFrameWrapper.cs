/*
 * Shows a month card's purchase details. ShowMonthCardInfo spawns one reward item under RewardGrid
 * and fills the tip, daily, unit and total labels from the price config. ClearRewardList destroys
 * the objects tracked in Objs. Awake can replace every reference, including Objs, with the values
 * from an XDataMonthCardFrameWrapper.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using UnityEngine;
using userconfigs;
using view;
using NGUI;
using config;
namespace NGUI {
public class MonthCardFrameWrapper : MonoBehaviour
{
    public GameObject RewardGrid;

    public GameObject RewardItem;

    public UILabel LabTip;

    public UILabel LabDayReward;

    public UILabel LabTotalReward;

    public UILabel LabUnit;

    /// <summary>
    /// Spawned reward items keyed by their position in the list.
    /// </summary>
    public Dictionary<long, GameObject> Objs = new Dictionary<long, GameObject>();

    /// <summary>
    /// Destroys every tracked item and then empties the map, so the next ShowMonthCardInfo starts
    /// from an empty grid.
    /// </summary>
    private void ClearRewardList()
    {
        var itorObjs = Objs.Values.GetEnumerator();
        while(itorObjs.MoveNext())
        {
            GameObject.Destroy(itorObjs.Current);
        }
        Objs.Clear();
    }

	private void ShowMonthCardInfo (PBMojoPriceConf pirceConf)
	{
		var dataSysUser = App.Game.DataSysMgr.GetDataSys (DataSysID.DS_USER) as DataSysUser;
		
		int index = 0;

		GameObject viewObj = (GameObject)GameObject.Instantiate (RewardItem);
		viewObj.transform.parent = RewardGrid.transform;
		viewObj.transform.localPosition = Vector3.zero;
		viewObj.transform.localScale = Vector3.one;
		// Key 0 is added on every call and Dictionary.Add throws on a duplicate, so
		// ClearRewardList must run before showing a second card.
		Objs.Add (index, viewObj);
		++index;
		
		viewObj.SetActive (true);
		viewObj.GetComponent<VipRewardItem> ().InitVipRewardInfo ((int)PBItemType.TelephoneCardType, pirceConf.mojo, 0, "");

        // Card types other than these two leave LabTip unchanged.
        if (pirceConf.type == NewMonthCardType.EXPIR_TYPE)
        {
            LabTip.text = MultilanguageMgr.GetMutiText("text_1871").Replace("{0}", pirceConf.monthCardDayCount.ToString());
        }
        else if (pirceConf.type == NewMonthCardType.FOREVER_TYPE)
        {
            LabTip.text = MultilanguageMgr.GetMutiText("text_1881");
        }
		LabDayReward.text = pirceConf.mojoPerDay.ToString ();
		LabUnit.text = String.Format(MultilanguageMgr.GetMutiText("text_2074"), pirceConf.monthCardDayCount);
		// Total is the daily amount times the day count, e.g. 100 per day for 30 days gives 3000.
		LabTotalReward.text = (pirceConf.mojoPerDay * pirceConf.monthCardDayCount).ToString ();



	}

	void Awake()
	{
            var data = GetComponent<XDataMonthCardFrameWrapper>();
            if (null != data)
            {
                enabled = data.enabled;
                RewardGrid = data.RewardGrid;
                RewardItem = data.RewardItem;
                LabTip = data.LabTip;
                LabDayReward = data.LabDayReward;
                LabTotalReward = data.LabTotalReward;
                LabUnit = data.LabUnit;
                Objs = data.Objs;
            }
	}

}
}
