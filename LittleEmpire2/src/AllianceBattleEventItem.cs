/*
 * Wraps one alliance war report event so that it can go through the item pool as PoolItemData.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;

public class AllianceBattleEventItem : PoolItemData
{
    public rpc.PBAllianceWarReportDetail.PBWarEvent ABEventData;

    public AllianceBattleEventItem(rpc.PBAllianceWarReportDetail.PBWarEvent data)
    {
        ABEventData = data;
    }
}
