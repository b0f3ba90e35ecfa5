/*
 * Runs the alliance list screen, which has two tabs: a random list and a ranking list, each drawn
 * by its own InfiniteListPopulator. Awake takes its references from an XData companion component
 * when there is one. It then picks the starting tab from whether the current user already has an
 * alliance. The tab checks only send HTTP requests; RefreshAllianceByRandom and
 * RefreshAllianceByRank build the lists from DataSysAlliance's temp lists. The static IngoreOnce
 * flag makes OnEnable show the cached ranking after a delay, and it swallows the next ranking
 * request.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;

public class AllianceListFrameWrapper : MonoBehaviour {
	public GameObject AllianceItem;
	public GameObject RefresButton;
	public GameObject CreateButton;
	public UITable TableTabs;
	public UIToggle AllianceListToggle;
	public UIToggle AllianceRankingToggle;
	public UIInput SreachAllianceName;
    public InfiniteListPopulator listPopulatorRandom;
    public InfiniteListPopulator listPopulatorRank;

	/// <summary>
	/// Shared by every instance. While true, OnEnable schedules a redraw of the cached ranking
	/// list, and the next RefreshAllianceListByRank call clears the flag instead of sending a
	/// request.
	/// </summary>
	public static bool IngoreOnce=false;
	void Awake() {
		// When the companion component is present, its references and enabled state replace
		// whatever the inspector set on this component.
		XDataAllianceListFrameWrapper temp = (XDataAllianceListFrameWrapper)GetComponent<XDataAllianceListFrameWrapper>();
		if (temp != null)
		{
			base.enabled = temp.enabled;
			AllianceItem = temp.AllianceItem;
			RefresButton = temp.RefresButton;
			CreateButton = temp.CreateButton;
			TableTabs = temp.TableTabs;
			AllianceListToggle = temp.AllianceListToggle;
			AllianceRankingToggle = temp.AllianceRankingToggle;
			SreachAllianceName = temp.SreachAllianceName;
			if (temp.listPopulatorRandom != null)
			{
                // Reuses an InfiniteListPopulator already on that GameObject and adds one only if
                // none exists, so each tab always ends up with exactly one populator.
                listPopulatorRandom = temp.listPopulatorRandom.gameObject.GetComponent<InfiniteListPopulator>();
                if (listPopulatorRandom == null)
                {
                    listPopulatorRandom = temp.listPopulatorRandom.gameObject.AddComponent<InfiniteListPopulator>();
				}
			}
			if (temp.listPopulatorRank != null)
			{
				listPopulatorRank = temp.listPopulatorRank.gameObject.GetComponent<InfiniteListPopulator>();
				if(listPopulatorRank == null)
				{
                    listPopulatorRank = temp.listPopulatorRank.gameObject.AddComponent<InfiniteListPopulator>();
				}
			}
		}

		DataSysUser dataUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys (DataSysID.DS_USER) as DataSysUser;
		// A user who already has an alliance loses the list tab and the create button and starts
		// on the ranking tab. Any other user starts on the list tab.
		if(dataUser.ViewUser.alliance!=null&&dataUser.ViewUser.alliance.allianceSimple!=null)
		{
			AllianceListToggle.gameObject.SetActive(false);
			CreateButton.SetActive(false);
			AllianceRankingToggle.startsActive=true;
		}
		else
		{
			AllianceListToggle.startsActive=true;
		}
		AllianceListToggle.enabled = true;
		AllianceRankingToggle.enabled = true;
	}
	void OnEnable()
	{
		if(IngoreOnce)
		{
			// Uses a 0.3 second delay and draws from data already cached, without a new request.
			Invoke("RefreshAllianceByRank",0.3f);
		}
	}

    void RefreshAllianceByRank()
    {
        // Activates the ranking list's parent first, in case it is hidden, so the populator has an
        // active hierarchy to build into.
        if (!this.listPopulatorRank.transform.parent.gameObject.activeSelf)
        {
            this.listPopulatorRank.transform.parent.gameObject.SetActive(true);
        }
        DataSysAlliance dataAlliance = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ALLIANCE) as DataSysAlliance;
        System.Collections.ArrayList allianceList = new System.Collections.ArrayList();
        foreach (var item in dataAlliance.TempRankList)
        {
            allianceList.Add(item);
        }
        // If the result is empty, the populator is left untouched and keeps whatever it showed
        // before.
        if (allianceList.Count > 0)
        {
            listPopulatorRank.InitTableView(allianceList, 0);
        }

        // The refresh button is hidden on the ranking tab and shown on the random tab.
        this.RefresButton.SetActive(false);
    }

    void RefreshAllianceByRandom()
    {
        DataSysAlliance dataAlliance = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ALLIANCE) as DataSysAlliance;
        DataSysUser dataUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;

        System.Collections.ArrayList list = new System.Collections.ArrayList();
        List<long> appList = new List<long>();
        // The user's own applications go first, and their keys are recorded so that random entries
        // with the same key are skipped. For example, applications 5 and 9 plus a random list of
        // 3, 5 and 7 give the order 5, 9, 3, 7.
        foreach (var tempAppAlliance in dataUser.ViewUser.userAppAlliance)
        {
            list.Add(tempAppAlliance);
            appList.Add(tempAppAlliance.key);
        }
        foreach (var tempAlliance in dataAlliance.TempRandomList)
        {
            //去除重复
            if (!appList.Contains(tempAlliance.key))
            {
                list.Add(tempAlliance);
            }
        }
        if (list.Count > 0)
        {
            listPopulatorRandom.InitTableView(list, 0);   
        }
        this.RefresButton.SetActive(true);
    }

    void RefreshAllianceApplyState()
	{
		// Only one tab is refreshed. If both toggles report true, the list tab wins. The tab table
		// is repositioned in every case.
		if(AllianceListToggle.value){
			RefreshAllianceListByRandom();
		}else if(AllianceRankingToggle.value){
			RefreshAllianceListByRank();
		}
		TableTabs.Reposition();
	}

	void AllianceListRefresh()
	{
		AllianceListCheck();
		AllianceRankingCheck();
	}
	public void AllianceListCheck()
	{
		if(AllianceListToggle.value){
			RefreshAllianceListByRandom();
		}
	}
	public void AllianceRankingCheck()
	{
		if(AllianceRankingToggle.value){
			RefreshAllianceListByRank();
		}
	}

	void RefreshAllianceListByRandom()
	{
		HttpAllianceSender.SendGetAllianceListByRandom();
	}

	void RefreshAllianceListByRank()
	{
		// Consumes the flag set for OnEnable, so exactly one ranking request is skipped.
		if(IngoreOnce)
		{
			IngoreOnce=false;
			return;
		}

        HttpAllianceSender.SendGetAllianceListByRank();
	}

	void FindAllianceByName()
	{
		// Null or empty search text sends nothing.
		if(!string.IsNullOrEmpty(SreachAllianceName.value))
		{
			HttpAllianceSender.SendAllianceSearchNameRequset(SreachAllianceName.value);
		}
	}
}
