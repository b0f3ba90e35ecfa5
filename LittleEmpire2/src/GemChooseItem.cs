/*
 * Gem entry for a choice list: it refreshes like GameItem, clears Level only when the gem gid has
 * a config, and on click sends ChooseGem upward carrying the data item, not the component.
 */
using UnityEngine;
using view;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;

public class GemChooseItem : GameItem
{
    public UILabel Att;
    public UILabel Level;

    public override void RefreshItem(UIGameItem item)
    {
        base.RefreshItem(item);

        PBGemConf conf = App.Game.ConfigureMgr.GetGemConf(item.Gid);
        if (conf == null)
        {
            return;
        }

        Level.text = string.Empty;
    }

    public void ClickButton()
    {
        // Passes gameItem, which stays null until the first refresh.
        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new LittleEmpire2.GameLogic.UI.GUISendUpwardsMsg(gameObject, "ChooseGem", gameItem));
    }

    protected override void Awake()
    {
        base.Awake();
        XDataGemChooseItem comp = GetComponent<XDataGemChooseItem>();
        if (comp != null)
        {
            this.enabled = comp.enabled;
            Att = comp.Att;
            Level = comp.Level;
        }
    }
}
