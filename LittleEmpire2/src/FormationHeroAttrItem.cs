/*
 * Shows one formation attribute bonus for a hero slot: the slot position, the hero icon, the
 * attribute icon and a text with the attribute name, a percentage and a flat bonus. Assigning
 * FormationAttrConf redraws everything, and the redraw reads FormationConf, Pos, HeroGid and
 * HeroView, so those must be set before it. When the hero cannot currently supply the bonus, the
 * hero and attribute visuals are grayed.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI.Extension;
using UnityEngine;

public class FormationHeroAttrItem : MonoBehaviour
{
	public UILabel LabIndex;

	public GameObject GoIconHero;

	public UISprite SpAttrIcon2;

	public UILabel LabAttrExtra;

	/// <summary>
	/// Backing field for FormationAttrConf; the shown code writes it only through the property
	/// setter, so each assignment redraws the item.
	/// </summary>
	private config.PBFormationAttrConf mFormationAttrConf;

	public config.PBFormationConf FormationConf
	{
		get;
		set;
	}

	public int Index
	{
		get;
		set;
	}

	public int Pos
	{
		get;
		set;
	}

	public int HeroGid
	{
		get;
		set;
	}

	public view.PBViewHero HeroView
	{
		get;
		set;
	}

	public config.PBFormationAttrConf FormationAttrConf
	{
		get
		{
			return this.mFormationAttrConf;
		}
		set
		{
			this.mFormationAttrConf = value;
			// Refresh reads the other properties, so they must already hold this slot's values.
			this.Refresh();
		}
	}

	private void Awake()
	{
		// Copies the widget references and the enabled state from a companion XData component when
		// one is attached.
		XDataFormationHeroAttrItem component = base.GetComponent<XDataFormationHeroAttrItem>();
		if (component != null)
		{
			this.enabled = component.enabled;
			this.LabIndex = component.LabIndex;
			this.GoIconHero = component.GoIconHero;
			this.SpAttrIcon2 = component.SpAttrIcon2;
			this.LabAttrExtra = component.LabAttrExtra;
		}
	}

	private void Refresh()
	{
		this.LabIndex.text = this.Pos.ToString();
		this.GoIconHero.GetComponent<LotteryItem>().RefreshItemByGid(this.HeroGid, 0, 0, -1);
		config.PBAttributeConf attributeConf = App.Game.ConfigureMgr.GetAttributeConf(this.FormationAttrConf.attrType);
		this.SpAttrIcon2.spriteName = attributeConf.icon;
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		stringBuilder.Append(MultilanguageMgr.GetMutiText(attributeConf.nameId));
		stringBuilder.Append(" ");
		// The percent is divided by 100 and shown with one decimal: a percent of 1250 gives 12.5,
		// displayed as "12.5%".
		stringBuilder.Append((this.FormationAttrConf.percent / 100f).ToString("F1") + "%");
		stringBuilder.Append(" +");
		// extra is truncated to int before GetAblityValueStr formats it.
		stringBuilder.Append(attributeConf.GetAblityValueStr((int)this.FormationAttrConf.extra));
		this.LabAttrExtra.text = stringBuilder.ToString();
		view.PBViewHero viewHeroByGid = App.Game.DataSysMgr.DataSysUser.GetViewHeroByGid(this.HeroGid);
		// Grays the item when no hero with HeroGid exists, when that hero is in battle state, or
		// when IsHeroInFormation says it is not placed in the formation whose gid is
		// FormationConf.gid.
		if (viewHeroByGid == null || (viewHeroByGid != null && (viewHeroByGid.IsInBattleState() || !GameLogicUtil.IsHeroInFormation(this.HeroView, viewHeroByGid.gid, this.FormationConf.gid))))
		{
			this.GoIconHero.GetComponent<LotteryItem>().Icon.SetSpriteInGray(true);
			this.GoIconHero.GetComponent<LotteryItem>().IconBackGound.SetSpriteInGray(true);
			this.GoIconHero.GetComponent<LotteryItem>().IconBackGoundTex.SetSpriteInGray(true);
			this.SpAttrIcon2.SetSpriteInGray(true);
			this.LabAttrExtra.color = Color.gray;
		}
	}
}
