/*
 * Shows one line of the cross-server PvP battle log, with text built by GameLogicUtil from a
 * notification, and records the index the caller gives as Logid.
 */
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using view;
using rpc;
using UnityEngine;


public class CrossPvpBattleDetailItem : MonoBehaviour
{

    public UILabel Desc;
    public int Logid;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void InitCrossPvpBattleItem(PBViewForwardBattleNotification Noti, int Idx)
    {
        Desc.text = GameLogicUtil.GetCrossPvpNotifyText(Noti);
        // Awake does not copy Logid, so its only source is this call.
        Logid = Idx;
    }

    void Awake()
    {
        XDataCrossPvpBattleDetailItem XData = GetComponent<XDataCrossPvpBattleDetailItem>();

        if (XData != null)
        {
            enabled = XData.enabled;
            Desc = XData.Desc;
        }
    }
}
