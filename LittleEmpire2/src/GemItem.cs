/*
 * Selectable gem entry. RefreshItem draws the base row, clears Level and highlights the row when
 * its gem id matches the static currentSelectId shared by all GemItems; ClickButton sets that id
 * and sends ChooseGem with this component. UpdateGem reloads the owned count from the item data
 * system into the item kept by InitiateByData, so InitiateByData must have run first.
 */
using UnityEngine;
using view;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;

public class GemItem : GameItem
{
    public UILabel Att;
    public UILabel Level;

    public GameObject SelectMark;
    public static long currentSelectId =0;
    /// <summary>
    /// Data item given through InitiateByData; UpdateGem writes counts into it.
    /// </summary>
    private UIGameItem infinitDataItem;

    private void InitiateByData(object data)
    {
        infinitDataItem = (UIGameItem)data;
        RefreshItem(infinitDataItem);
        gameObject.SetActive(false);
        gameObject.SetActive(true);
    }

    public override void RefreshItem(UIGameItem item)
    {
        base.RefreshItem(item);

        PBGemConf conf = App.Game.ConfigureMgr.GetGemConf(item.Gid);
        // Without a gem config, the row keeps its previous selection mark.
        if(conf == null)
        {
            return;
        }

        Level.text = string.Empty; 

        SelectGem(currentSelectId);
    }

    public void SetSelected(bool select)
    {
        if (null != SelectMark)
        {
            SelectMark.SetActive(select);
        }
    }

    public void SelectGem(long id)
    {
        if (gameItem == null || gameItem.ViewGem == null)
        {
            return;
        }
        SetSelected(gameItem.ViewGem.id == id);
    }

    public void UpdateGem(long  id)
    {
        if (gameItem == null || gameItem.ViewGem == null)
        {
            return;
        }
        DataSysItem itemDataSys = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM) as DataSysItem; 
        PBViewGem newGemData = itemDataSys.GetGem(id);
        // A gem absent from the data system is shown with count 0.
        if (newGemData == null)
        {
            //这个宝石没了
            infinitDataItem.ViewGem.count = 0;
            infinitDataItem.Count = 0;
        }
        else
        {
            infinitDataItem.ViewGem.count = newGemData.count;
            infinitDataItem.Count = newGemData.count;
        }
        // Calls the base refresh directly, so only the shared widgets update, and the selection
        // mark and Level stay as they were.
        base.RefreshItem(infinitDataItem);
    }

    public void ClickButton()
    {
        //点击宝石同时发送这个消息
        currentSelectId = gameItem.ViewGem.id;
        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new LittleEmpire2.GameLogic.UI.GUISendUpwardsMsg(gameObject, "ChooseGem", this));
    }

    protected override void Awake()
    {
        base.Awake();
        XDataGemItem comp = GetComponent<XDataGemItem>();
        if (comp != null)
        {
            this.enabled = comp.enabled;
            Att = comp.Att;
            Level = comp.Level;
            SelectMark = comp.SelectMark;
        }
    }
}
