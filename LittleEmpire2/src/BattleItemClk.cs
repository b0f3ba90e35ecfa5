/*
 * Relays a click on a battle row as a PvpWithOtherMsg carrying that row's BattleItemInfo.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using App = LittleEmpire2.App;

public class BattleItemClk : MonoBehaviour
{
    public GameObject BattleItem;

    void OnClick()
    {
        // BattleItem is looked up on each click, so the row's current Info is read.
        if (BattleItem.GetComponent<BattleItem>().Info.Self)      //自己的item不进入战斗
            return;

        PvpWithOtherMsg msg = new PvpWithOtherMsg("PvpWithOtherMsg");
        msg.Item = BattleItem.GetComponent<BattleItem>().Info;
        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(msg);
    }

    void Awake()
    {
        XDataBattleItemClk md = this.GetComponent<XDataBattleItemClk>();
        if (null != md)
        {
            this.enabled = md.enabled;
            BattleItem = md.BattleItem;
        }
    }
}
