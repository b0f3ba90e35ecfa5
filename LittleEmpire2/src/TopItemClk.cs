/*
 * Sends a ViewHerosMsg carrying the TopListItemInfo of the TopItem component on the referenced
 * object when clicked. Awake takes that reference, and the enabled flag, from an XDataTopItemClk
 * if one is attached.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;


public class TopItemClk : MonoBehaviour 
{
    public GameObject TopItem;

    void OnClick()
    {
        ViewHerosMsg tmpMsg = new ViewHerosMsg("ViewHerosMsg");
        tmpMsg.Item = TopItem.GetComponent<TopItem>().Info;
        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(tmpMsg);

    }

    private void Awake()
    {
        XDataTopItemClk tmpData = GetComponent<XDataTopItemClk>();
        if (tmpData != null)
        {
            enabled = tmpData.enabled;
            TopItem = tmpData.TopItem;
        }
    }
}
