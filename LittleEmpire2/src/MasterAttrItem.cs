/*
 * Shows one row of a hero mastery table: the bonus attribute, its value, and whether the hero has
 * reached that level. The data comes from the hero currently held by HeroInformationFrame and from
 * the mastery config. Awake can take the widget references from an XDataMasterAttrItem on the same
 * object.
 */
using System.Collections.Generic;
using config;
using UnityEngine;

public class MasterAttrItem : MonoBehaviour {
    public UILabel LvName;

    public UILabel Lv;

    public UILabel Name;

    public UILabel Val;

    public UISprite Icon;

    void Start()
    {
    }

    void Update()
    {
    }

    /// <summary>
    /// Mlv is a zero-based index into the mastery type's value and ability lists and is shown as
    /// Mlv + 1. masteryType is one-based, so type 1 reads typeConf[0].
    /// </summary>
    private void InitMasterAttrItem(int Mlv)
    {
        PBWarriorItemConf item = LittleEmpire2.App.Game.ConfigureMgr.GetWarriorConf(LittleEmpire2.GameLogic.UI.HeroInformationFrame.Hero.gid);
        List<int> Vals = LittleEmpire2.App.Game.ConfigureMgr.Cfg.heroMasterConf.typeConf[item.masteryType - 1].value;
        List<PBAbilityType> Types = LittleEmpire2.App.Game.ConfigureMgr.Cfg.heroMasterConf.typeConf[item.masteryType - 1].ability;
        Lv.text = "Lv" + (Mlv + 1);
        PBAttributeConf atr = LittleEmpire2.App.Game.ConfigureMgr.GetAttributeConf(Types[Mlv]);
        Name.text =LittleEmpire2.MultilanguageMgr.GetMutiText( atr.nameId);
        Val.text = "+" + Vals[Mlv];
        Icon.spriteName = atr.icon;

        // Levels above the hero's mastery are grayed: with masteryLevel 3, indices 0 to 2 are
        // white and index 3 onward is gray.
        if (LittleEmpire2.GameLogic.UI.HeroInformationFrame.Hero.masteryLevel - 1 < Mlv)
        {
            this.LvName.color = Color.gray;
            this.Lv.color = Color.gray;
            this.Name.color = Color.gray;
            this.Val.color = Color.gray;
        }
        else
        {
            this.LvName.color = Color.white;
            this.Lv.color = Color.white;
            this.Name.color = Color.white;
            this.Val.color = Color.white;
        }
    }

    void Awake()
    {
        XDataMasterAttrItem unit = this.gameObject.GetComponent<XDataMasterAttrItem>();

        if(unit != null)
        {
            enabled      = unit.enabled;
            
            Lv           = unit.Lv;
            Name         = unit.Name;
            Val          = unit.Val;
            Icon         = unit.Icon;
            LvName       = unit.LvName;
        }
    }
}
