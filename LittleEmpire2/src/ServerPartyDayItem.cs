/*
 * Represents one day in a day list. RefreshUI stores the day and writes it into the text_1988
 * format. SetSelectedMask shows the mask only on the matching day. OnClick passes the day upward
 * through ChooseDay, or shows the text_1991 toast. A day counts as open while the user's
 * userServerAttr exists and the day is at most openDay + 1. The user data is fetched in Start, and
 * again in RefreshUI while it is still null, so a refresh that runs before Start still has it.
 */
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;

public class ServerPartyDayItem : MonoBehaviour
{
    
    public UILabel Name;

    /// <summary>
    /// 选中mask
    /// </summary>
    public GameObject SelectMask;

    /// <summary>
    /// 提示
    /// </summary>
    public GameObject Indicator;

    /// <summary>
    /// 开服天数
    /// </summary>
    private int day;

    private DataSysUser userData;

    void Start()
    {
        userData = App.Game.DataSysMgr.GetDataSys(GameDataSysType.User) as DataSysUser;
    }

    /// <summary>
    /// 刷新UI
    /// </summary>
    /// <param name="day"></param>
    public void RefreshUI(int day)
    {
        this.day = day;
        Name.text = string.Format(MultilanguageMgr.GetMutiText("text_1988"), day.ToString());
        if(userData == null)
            userData = App.Game.DataSysMgr.GetDataSys(GameDataSysType.User) as DataSysUser;
    }

    /// <summary>
    /// 刷新是否显示indicator
    /// </summary>
    /// <param name="indicatorData"></param>
    public void RefreshIndicator(Dictionary<int, List<int>> indicatorData)
    {
        // The indicator also needs indicatorData to hold the day as a key: with openDay 3, days up
        // to 4 can show it and day 5 stays hidden.
        bool showIndicator = indicatorData.ContainsKey(day) 
			&& userData.ViewUser.userServerAttr != null 
			&& day <= userData.ViewUser.userServerAttr.openDay + 1;
        Indicator.SetActive(showIndicator);
    }

    /// <summary>
    /// 设置是否被选中
    /// </summary>
    /// <param name="day"></param>
    public void SetSelectedMask(int day)
    {
        SelectMask.SetActive(this.day == day);
    }

    void OnClick()
    {
		// SendMessageUpwards calls ChooseDay on this object and on each ancestor that defines it.
		if (userData.ViewUser.userServerAttr != null 
			&& day <= userData.ViewUser.userServerAttr.openDay + 1)
		{
			SendMessageUpwards("ChooseDay", day);	
		}
		else
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1991"));
		}
    }

    void Awake()
    {
        XDataServerPartyDayItem xData = GetComponent<XDataServerPartyDayItem>();
        if (xData != null)
        {
            enabled = xData.enabled;
            Name = xData.Name;
            SelectMask = xData.SelectMask;
            Indicator = xData.Indicator;
        }
    }
}
