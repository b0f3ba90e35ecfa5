/*
 * Displays one member of the cross-server PvP battle hall and, on click, requests that member's
 * army layout. InitUI stores the hall item and passes its icon, name, server and destiny level to
 * a PlayerIcon on PlayerObj.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic;
using LittleEmpire2.Base.Util;
using rpc;
using view;
using LittleEmpire2.GameLogic.UI;

public class CrossPVPHallMemberDataModel : MonoBehaviour
{

    public GameObject PlayerObj;
    public UILabel LabNum;
    private PBForwardBattleHallMessage.BattleHallItem mBattleHallViewData;

    public void InitUI(PBForwardBattleHallMessage.BattleHallItem item)
    {
        mBattleHallViewData = item;
        PlayerObj.GetComponent<PlayerIcon>().InitUI(item.icon, item.name, item.server, 0, item.destinyLevel);
        // The localized template receives the item's number as its first format argument.
        this.LabNum.text = string.Format(MultilanguageMgr.GetMutiText("text_2462"), item.number);
    }

    /// <summary>
    /// Reads the item stored by InitUI, so InitUI must have been called first.
    /// </summary>
    public void OnClick()
    {
        HttpCrossPvpSender.SendPBForwardBattleVisitArmyLayout(mBattleHallViewData.userId);
    }

    void Awake()
    {
        XDataCrossPVPHallMemberDataModel XData = GetComponent<XDataCrossPVPHallMemberDataModel>();

        if (XData != null)
        {
            enabled = XData.enabled;
            PlayerObj = XData.PlayerObj;
            LabNum = XData.LabNum;
        }
    }
}
