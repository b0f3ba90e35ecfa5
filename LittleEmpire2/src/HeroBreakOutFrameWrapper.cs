/*
 * Looks up the hero by HeroBreakOutFrame.HeroID in the warrior data system, then reads its warrior
 * config by gid and level. It writes per-stat growth for two stars into two label columns, writes
 * the level-scaled gain into name-prefixed labels, and sets up two hero items for the two stars.
 * Awake must run before InitBreakOutUI, because the labels it writes to may be reassigned there
 * from an XData component.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2;
using view;
using VALRORIO.Configs;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI;

/// <summary>
/// Compares the hero's growth at its current star with the next star, and shows the total stat gain
/// at the current level.
/// </summary>
public class HeroBreakOutFrameWrapper : MonoBehaviour
{
	
	/// <summary>
	/// Labels ending in 1 get the current-star growth for each stat, and labels ending in 2 get the
	/// next-star growth.
	/// </summary>
	public UILabel HpGrow1;
	
	public UILabel AttkGrow1;
	
	public UILabel MagicGrow1;
	
	public UILabel DefGrow1;
	
	public UILabel MkGrow1;

	public UILabel HpGrow2;
	
	public UILabel AttkGrow2;
	
	public UILabel MagicGrow2;
	
	public UILabel DefGrow2;
	
	public UILabel MkGrow2;

	/// <summary>
	/// Each of these five labels shows a localized attribute name followed by "+" and that stat's
	/// gain.
	/// </summary>
	public UILabel Hp;

	public UILabel Attk;
	
	public UILabel Magic;
	
	public UILabel Def;
	
	public UILabel Mk;

	/// <summary>
	/// Hero1 and Hero2 must each carry a HeroBreakOutItem, because InitBreakOutUI fetches that
	/// component from them without checking.
	/// </summary>
	public GameObject Hero1;

	public GameObject Hero2;
    public GameObject GoEffect;

    /// <summary>
    /// Set only by InitBreakOutUI, so it stays null until that runs.
    /// </summary>
    private PBViewHero CurHero;

    void InitBreakOutUI()
    {
        // This is a direct cast, so it throws if the returned data system is not a DataSysWarrior.
        DataSysWarrior dw = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys((int)DataSysType.DST_WARRIOR);
        CurHero = dw.GetHero(HeroBreakOutFrame.HeroID);
        // The config is fetched for both the gid and the current level, so the growth arrays read
        // below are the ones for this level.
        VALRORIO.Configs.WarriorConfig wc = ConfigsManager.Instance.GetWarriorConfig(CurHero.gid, CurHero.level);
        #region
        // The star is one-based here, so index star-1 is the current value and index star is the
        // next one. The hero therefore must not be at the top star. Growth is truncated to an int
        // before use.
        int HpGrowCur = (int)(wc.hpGrow[CurHero.star - 1]);
        int AttkGrowCur = (int)(wc.attackGrow[CurHero.star - 1]);
        int DefGrowCur = (int)(wc.physicalArmorGrow[CurHero.star - 1]);
        int MagicGrowCur = (int)(wc.apGrow[CurHero.star - 1]);
        int MkGrowCur = (int)(wc.magicArmorGrow[CurHero.star -1]);

        int HpGrowNext = (int)(wc.hpGrow[CurHero.star]);
        int AttkGrowNext = (int)(wc.attackGrow[CurHero.star]);
        int DefGrowNext = (int)(wc.physicalArmorGrow[CurHero.star]);
        int MagicGrowNext = (int)(wc.apGrow[CurHero.star]);
        int MkGrowNext = (int)(wc.magicArmorGrow[CurHero.star]);

        // The gain is the growth difference times the level. For example, growth going from 12 to
        // 15 at level 20 shows "+60".
        int HpPlus = (HpGrowNext - HpGrowCur) * (CurHero.level);
        int AttkPlus = (AttkGrowNext - AttkGrowCur) * (CurHero.level);
        int DefPlus = (DefGrowNext - DefGrowCur) * (CurHero.level);
        int MagicPlus = (MagicGrowNext - MagicGrowCur) * (CurHero.level);
        int MkPlus = (MkGrowNext - MkGrowCur) * (CurHero.level);


        // The Magic labels take ap growth, Def takes physical armour and Mk takes magic armour,
        // matching the attribute types used for their names below.
        HpGrow1.text = HpGrowCur.ToString();
        AttkGrow1.text = AttkGrowCur.ToString();
        MagicGrow1.text = MagicGrowCur.ToString();
        DefGrow1.text = DefGrowCur.ToString();
        MkGrow1.text = MkGrowCur.ToString();

        HpGrow2.text = HpGrowNext.ToString();
        AttkGrow2.text = AttkGrowNext.ToString();
        MagicGrow2.text = MagicGrowNext.ToString();
        DefGrow2.text = DefGrowNext.ToString();
        MkGrow2.text = MkGrowNext.ToString();

        // The stat names come from the attribute config's nameId through MultilanguageMgr, so the
        // text follows the current language.
        config.PBAttributeConf confAttr_HP = App.Game.ConfigureMgr.GetAttributeConf(config.PBAbilityType.AT_HP);
        Hp.text = MultilanguageMgr.GetMutiText(confAttr_HP.nameId) + "+" + HpPlus.ToString();

        config.PBAttributeConf confAttr_Attk = App.Game.ConfigureMgr.GetAttributeConf(config.PBAbilityType.AT_ATTACK);
        Attk.text = MultilanguageMgr.GetMutiText(confAttr_Attk.nameId) + "+" + AttkPlus.ToString();

        config.PBAttributeConf confAttr_Magic = App.Game.ConfigureMgr.GetAttributeConf(config.PBAbilityType.AT_AP);
        Magic.text = MultilanguageMgr.GetMutiText(confAttr_Magic.nameId) + "+" + MagicPlus.ToString();

        config.PBAttributeConf confAttr_Phyical = App.Game.ConfigureMgr.GetAttributeConf(config.PBAbilityType.AT_PHYSICAL_ARMOR);
        Def.text = MultilanguageMgr.GetMutiText(confAttr_Phyical.nameId) + "+" + DefPlus.ToString();

        config.PBAttributeConf confAttr_Defend = App.Game.ConfigureMgr.GetAttributeConf(config.PBAbilityType.AT_MAGIC_ARMOR);
        Mk.text = MultilanguageMgr.GetMutiText(confAttr_Defend.nameId) + "+" + MkPlus.ToString();
        #endregion
        // Hero2 gets star+1, matching the next-star column, while Hero1 shows the hero as it is
        // now.
        Hero1.GetComponent<HeroBreakOutItem>().InitHeroBreakItem(CurHero.id, CurHero.star);
        Hero2.GetComponent<HeroBreakOutItem>().InitHeroBreakItem(CurHero.id, CurHero.star + 1);

        // The particle effect starts one second after the panel is filled.
        this.ExecuteLater(() =>
        {
            GoEffect.gameObject.EnableParticleEffect("GUI");
        }, 1);
    }

    /// <summary>
    /// If an XDataHeroBreakOutFrameWrapper is on the same object, the enabled flag and all
    /// seventeen references, GoEffect included, are replaced by its values. Otherwise the inspector
    /// values are used.
    /// </summary>
    void Awake()
    {
        XDataHeroBreakOutFrameWrapper wrap = this.GetComponent<XDataHeroBreakOutFrameWrapper>();
        if (wrap != null)
        {
            this.enabled = wrap.enabled;
            this.HpGrow1 = wrap.HpGrow1;

            this.AttkGrow1 = wrap.AttkGrow1;

            this.MagicGrow1 = wrap.MagicGrow1;

            this.DefGrow1 = wrap.DefGrow1;

            this.MkGrow1 = wrap.MkGrow1;

            this.HpGrow2 = wrap.HpGrow2;

            this.AttkGrow2 = wrap.AttkGrow2;

            this.MagicGrow2 = wrap.MagicGrow2;

            this.DefGrow2 = wrap.DefGrow2;

            this.MkGrow2 = wrap.MkGrow2;

            this.Hp = wrap.Hp;

            this.Attk = wrap.Attk;

            this.Magic = wrap.Magic;

            this.Def = wrap.Def;

            this.Mk = wrap.Mk;

            this.Hero1 = wrap.Hero1;

            this.Hero2 = wrap.Hero2;
            this.GoEffect = wrap.GoEffect;
        }
    }

}
