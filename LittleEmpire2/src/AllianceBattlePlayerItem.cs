/*
 * Wraps one war report player record as a PoolItemData, storing the record passed to the
 * constructor in ABWarPlayer.
 */
using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;
using UnityEngine;

public class AllianceBattlePlayerItem : PoolItemData {
    public rpc.PBAllianceWarReportDetail.PBWarPlayer ABWarPlayer;

    public AllianceBattlePlayerItem(rpc.PBAllianceWarReportDetail.PBWarPlayer data) {
        ABWarPlayer = data;
    }
}
