/*
 * Fills a rune information card from a "runeGid,level" string with quality sprites, one joined
 * attribute line, a hero description and a row of stars. InitiateByData parses the string, makes
 * three star clones on first use, then reads the rune config and the quality row chosen by the
 * level. RefreshRuneStar then shows and places those clones by the rune's linked hero count. Awake
 * copies widget references from a companion XData component when one is present, before any init
 * runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.UI.Utils;

public class RuneInformationItem : MonoBehaviour
{
	public UILabel RuneAttDesc;

	public UILabel RuneHeroDesc;

	public UISprite RuneIcon;

	public UISprite RuneIconBack;

	public UISprite RuneIconBackTex;

	public GameObject starParent;

	public GameObject star;

	private List<GameObject> starObject = new List<GameObject>();

	/// <summary>
	/// Holds the rune gid parsed from the data string, not a team id.
	/// </summary>
	private int currentHeroTeamId;

	/// <summary>
	/// Zero-based row into qualityConf; for example, "12,2" reads row 2 and shows quality 3.
	/// </summary>
	private int currentLevel;

	/// <summary>
	/// Data is "runeGid,level"; any other comma count is ignored and the view is left as is.
	/// </summary>
	private void InitiateByData(object data)
	{
		string[] fields = ((string)data).Split(new char[]
		{
			','
		});
		if (fields.Length != 2)
		{
			return;
		}
		// Three star clones are created once and reused on later inits.
		if (this.starObject.Count == 0)
		{
			for (int i = 0; i < 3; i++)
			{
				GameObject starClone = UnityEngine.Object.Instantiate<GameObject>(this.star);
				starClone.SetActive(true);
				starClone.transform.parent = this.starParent.transform;
				starClone.transform.localPosition = Vector3.zero;
				starClone.transform.localScale = Vector3.one;
				this.starObject.Add(starClone);
			}
		}
		// int.Parse throws on a non-numeric field, so such a string stops here, after the star
		// clones already exist.
		this.currentHeroTeamId = int.Parse(fields[0]);
		this.currentLevel = int.Parse(fields[1]);
		// Quality sprites are one-based while the level indexes qualityConf from zero, hence level
		// + 1.
		this.RuneIconBack.spriteName = UIUtils.GetSpriteNameByQuality(this.currentLevel + 1);
		this.RuneIconBackTex.spriteName = UIUtils.GetBackgroundNameByQuality(this.currentLevel + 1);
		PBHeroRuneConf runeConf = LittleEmpire2.App.Game.ConfigureMgr.GetRuneConf(this.currentHeroTeamId);
		this.RuneIcon.spriteName = runeConf.icon;
		string attrDesc = string.Empty;
		for (int j = 0; j < runeConf.ability.Count; j++)
		{
			PBAbilityType abilityType = runeConf.ability[j];
			// The level must be a valid qualityConf row, and that row needs one value per ability.
			int vaule = runeConf.qualityConf[this.currentLevel].values[j];
			PBAttributeConf attributeConf = LittleEmpire2.App.Game.ConfigureMgr.GetAttributeConf(runeConf.ability[j]);
			// All attribute lines are joined on one label, separated by two spaces.
			attrDesc += attributeConf.GetAblityInfo(vaule);
			// The separator also follows the last attribute, so the label text ends with two
			// spaces.
			attrDesc += "  ";
		}
		this.RuneAttDesc.text = attrDesc;
		// Level 0 has its own text; higher levels name the quality colour of level + 1.
		if (this.currentLevel == 0)
		{
			this.RuneHeroDesc.text = string.Format(MultilanguageMgr.GetMutiText("text_1383"), new object[0]);
		}
		else
		{
			// For example, level 2 puts quality 3's colour hex string and colour name into the
			// text_1384 format.
			this.RuneHeroDesc.text = string.Format(MultilanguageMgr.GetMutiText("text_1384"), UIUtils.GetQualityColor16String(this.currentLevel + 1) + UIUtils.GetQualityColorName(this.currentLevel + 1));
		}
		// Layout matches the choose item, with narrower spacing of ±15 and ±25.
		this.RefreshRuneStar(runeConf.heroId.Count);
		// Turning the card off and on runs OnDisable and OnEnable on it and its active children.
		base.gameObject.SetActive(false);
		base.gameObject.SetActive(true);
	}

	/// <summary>
	/// Counts 4 and any other value leave the clones as the previous init set them.
	/// </summary>
	private void RefreshRuneStar(int heroCount)
	{
		switch (heroCount)
		{
		case 2:
			this.starObject[0].SetActive(true);
			this.starObject[1].SetActive(false);
			this.starObject[2].SetActive(false);
			this.starObject[0].transform.localPosition = Vector3.zero;
			break;
		case 3:
			this.starObject[0].SetActive(true);
			this.starObject[1].SetActive(true);
			this.starObject[2].SetActive(false);
			this.starObject[0].transform.localPosition = 15f * Vector3.left;
			this.starObject[1].transform.localPosition = 15f * Vector3.right;
			break;
		case 4:
			break;
		case 5:
			this.starObject[0].SetActive(true);
			this.starObject[1].SetActive(true);
			this.starObject[2].SetActive(true);
			this.starObject[0].transform.localPosition = 25f * Vector3.left;
			this.starObject[1].transform.localPosition = 25f * Vector3.right;
			this.starObject[2].transform.localPosition = Vector3.zero;
			break;
		default:
			return;
		}
	}

	private void Awake()
	{
		XDataRuneInformationItem component = base.GetComponent<XDataRuneInformationItem>();
		// Without the XData component, the public fields keep whatever the inspector assigned.
		if (component != null)
		{
			base.enabled = component.enabled;
			this.RuneAttDesc = component.RuneAttDesc;
			this.RuneHeroDesc = component.RuneHeroDesc;
			this.RuneIcon = component.RuneIcon;
			this.RuneIconBack = component.RuneIconBack;
			this.RuneIconBackTex = component.RuneIconBackTex;
			this.starParent = component.starParent;
			this.star = component.star;
			return;
		}
	}
}
