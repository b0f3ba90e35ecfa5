/*
 * Shows the alliance's war report list through an InfiniteListPopulator. RefreshUI copies each
 * entry of DataSysAlliance.WarReportList into an ArrayList and passes it to InitTableView with 0
 * as the second argument, while Awake sets up the populator from a sibling
 * XDataAllianceBattleReportFrameWrapper.
 */
using System.Collections;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base;
using rpc;
using config;

using LittleEmpire2.Base.InfiniteList;

public class AllianceBattleReportFrameWrapper : MonoBehaviour
{
    [SerializeField]
    public InfiniteListPopulator listPopulator;



    void RefreshUI()
    {
        DataSysAlliance sysAlliance = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ALLIANCE) as DataSysAlliance;

        ArrayList warReportList = new ArrayList ();
		foreach (PBAllianceWarReportList.PBWarSimpleView simpleView in sysAlliance.WarReportList)
			warReportList.Add (simpleView);

		listPopulator.InitTableView (warReportList, 0);
    }

    void CloseUI()
    {
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceBattleReportFrame);
    }


    void Awake()
    {
        XDataAllianceBattleReportFrameWrapper aWrapper = GetComponent<XDataAllianceBattleReportFrameWrapper>();
        if (aWrapper == null) return;

        this.enabled = aWrapper.enabled;

        // Uses the InfiniteListPopulator on the referenced object's GameObject and adds one when
        // none exists; a null reference leaves the field unchanged.
        if (aWrapper.listPopulator != null)
        {
            listPopulator = aWrapper.listPopulator.gameObject.GetComponent<InfiniteListPopulator>();
            if (listPopulator == null)
                listPopulator = aWrapper.listPopulator.gameObject.AddComponent<InfiniteListPopulator>(); 
        }

    }
}
