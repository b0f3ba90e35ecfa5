/*
 * Carries an equipment ID. Clicking sends a "ShowEquipmentInfomation" QuickParamMsg with the ID in
 * _long through the GUI message manager, and InitEquipItem only sets ID.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.Conf.Extension;

using config;
using view;

public class EquipmentItem : MonoBehaviour
{
    public long ID;

    void Start()
    {
    }

    void Update()
    {
    }

    void OnClick()
    {
        QuickParamMsg quickParamMsg = new QuickParamMsg("ShowEquipmentInfomation");
        quickParamMsg._long = ID;
        LittleEmpire2.App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(quickParamMsg);
    }

    void InitEquipItem(long itemID)
    {
        this.ID = itemID;
    }
}
