/*
 * Shows one rune's details: its name, icon, quality colours, attribute lines for the player's
 * current quality, and up to five heroes linked to the rune. InitiateByData reads rune and
 * attribute config from ConfigureMgr, quality from DataSysRune and the player's charted heroes
 * from DataSysUser. Heroes the player has not charted are grayed, and if any are, the rune icon is
 * grayed one frame later. Each hero slot opens an adventure list for that hero's soul fragment,
 * and the rune icon opens a tips popup for the rune. Awake builds the hero slot array from a
 * sibling XDataRuneItem component and adds LotteryItem where a slot lacks it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.Conf.Extension;

public class RuneItem : MonoBehaviour
{
	public LotteryItem[] HeroList;

	public GameObject[] HeroUnActiceMask;

	public UILabel RuneName;

	public UISprite RuneIcon;

	public UISprite RuneIconBack;

	public UISprite RuneTexture;

	public UISprite[] AttIcons;

	public UILabel[] AttDesc;

	public UISprite RuneAcitveMask;

	public GameObject GoRune;

	public GameObject starParent;

	public GameObject star;

	private int currentRuneId;

	private List<GameObject> starObject = new List<GameObject>();

	private void Awake()
	{
		XDataRuneItem xData = base.GetComponent<XDataRuneItem>();
		if (xData != null)
		{
			base.enabled = xData.enabled;
			// A null source entry leaves a null slot, which InitiateByData would fail on if that
			// slot is used.
			this.HeroList = new LotteryItem[xData.HeroList.Length];
			for (int i = 0; i < xData.HeroList.Length; i++)
			{
				if (xData.HeroList[i] != null)
				{
					this.HeroList[i] = xData.HeroList[i].gameObject.GetComponent<LotteryItem>();
					if (this.HeroList[i] == null)
					{
						this.HeroList[i] = xData.HeroList[i].gameObject.AddComponent<LotteryItem>();
					}
				}
			}
			this.HeroUnActiceMask = xData.HeroUnActiceMask;
			this.RuneName = xData.RuneName;
			this.RuneIcon = xData.RuneIcon;
			this.RuneIconBack = xData.RuneIconBack;
			this.RuneTexture = xData.RuneTexture;
			this.GoRune = xData.GoRune;
			this.RuneAcitveMask = xData.RuneAcitveMask;
			this.AttIcons = xData.AttIcons;
			this.AttDesc = xData.AttDesc;
			this.starParent = xData.starParent;
			this.star = xData.star;
			return;
		}
	}

	public void InitiateByData(object data)
	{
		// The data argument must be a boxed int rune id, kept for the tips click handler.
		this.currentRuneId = (int)data;
		PBHeroRuneConf runeConf = LittleEmpire2.App.Game.ConfigureMgr.GetRuneConf(this.currentRuneId);
		this.RuneName.text = MultilanguageMgr.GetMutiText(runeConf.nameId);
		this.RuneIcon.spriteName = runeConf.icon;
		DataSysRune dataSysRune = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_RUNE) as DataSysRune;
		DataSysUser dataSysUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
		int currentRuneQuality = dataSysRune.GetCurrentRuneQuality(this.currentRuneId);
		// A quality of -1 is mapped to 0, so qualityConf[0] supplies the displayed values instead
		// of indexing out of range.
		if (currentRuneQuality == -1)
		{
			currentRuneQuality = 0;
		}
		if (this.AttIcons.Length > 0)
		{
			for (int i = 0; i < runeConf.ability.Count; i++)
			{
				PBAbilityType abilityType = runeConf.ability[i];
				int vaule = runeConf.qualityConf[currentRuneQuality].values[i];
				PBAttributeConf attributeConf = LittleEmpire2.App.Game.ConfigureMgr.GetAttributeConf(runeConf.ability[i]);
				this.AttIcons[i].spriteName = attributeConf.icon;
				this.AttDesc[i].text = attributeConf.GetAblityInfo(vaule);
			}
			// Rows from the ability count up to index 4 are cleared, so when AttIcons is non-empty
			// both arrays need at least five entries. With 3 abilities, rows 3 and 4 are blanked.
			for (int j = runeConf.ability.Count; j < 5; j++)
			{
				this.AttIcons[j].spriteName = string.Empty;
				this.AttDesc[j].text = string.Empty;
			}
		}
		bool haveUnOpendHero = false;
		// Five hero slots are always walked, so HeroList needs five entries; slots beyond
		// heroId.Count are hidden.
		for (int k = 0; k < 5; k++)
		{
			if (k < runeConf.heroId.Count)
			{
				bool heroNotCharted = false;
				int heroGid = runeConf.heroId[k];
				this.HeroList[k].gameObject.SetActive(true);
				// Gid plus zero level and count shows the hero as a plain icon.
				this.HeroList[k].RefreshItemByGid(heroGid, 0, 0, -1);
				if (!dataSysUser.ViewUser.chartHeroGid.Contains(heroGid))
				{
					haveUnOpendHero = true;
					heroNotCharted = true;
				}
				// Graying is applied only when the mask array is non-empty. An uncharted hero also
				// gets a white background tint.
				if (this.HeroUnActiceMask.Length > 0)
				{
					this.HeroList[k].Icon.SetSpriteInGray(heroNotCharted);
					this.HeroList[k].IconBackGound.SetSpriteInGray(heroNotCharted);
					if (heroNotCharted)
					{
						this.HeroList[k].IconBackGoundTex.color = Color.white;
					}
				}
				// Assigning onClick replaces any earlier handler, so repeated calls do not stack.
				// heroGid is declared inside the loop, so each closure keeps its own hero.
				UIEventListener.Get(this.HeroList[k].gameObject.GetComponent<UIWidget>().gameObject).onClick = delegate(GameObject go)
				{
					PBWarriorItemConf warriorConf = LittleEmpire2.App.Game.ConfigureMgr.GetWarriorConf(heroGid);
					int soulId = warriorConf.sfId;
					PBSoulFragmentConf soulConf = LittleEmpire2.App.Game.ConfigureMgr.GetSoulConf(soulId);
					// The soul config is set on the frame before it is activated.
					ArtifactAdventureListFrame artifactAdventureListFrame = (ArtifactAdventureListFrame)LittleEmpire2.App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ArtifactAdventureListFrame);
					artifactAdventureListFrame.SetSoulConfig(soulConf);
					LittleEmpire2.App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactAdventureListFrame);
				};
			}
			else
			{
				this.HeroList[k].gameObject.SetActive(false);
			}
		}
		if (null != this.RuneIconBack)
		{
			this.RuneIconBack.spriteName = UIUtils.GetSpriteNameByQuality(LittleEmpire2.App.Game.ConfigureMgr.GetRuneConf(this.currentRuneId).quality);
		}
		if (null != this.RuneTexture)
		{
			this.RuneTexture.color = UIUtils.GetQualityColor(LittleEmpire2.App.Game.ConfigureMgr.GetRuneConf(this.currentRuneId).quality);
		}
		if (null != this.GoRune)
		{
			UIEventListener.Get(this.GoRune).onClick = delegate(GameObject go)
			{
				// The handler reads currentRuneId when clicked, so it follows the latest
				// InitiateByData.
				UIUtils.OnIconClickShowTips(this.currentRuneId, 0, false, 0, 0);
			};
		}
		if (null != this.RuneAcitveMask)
		{
			// The gray state is applied one frame later, and only when the active-mask sprite is
			// present.
			this.ExecuteNextFrame(delegate
			{
				this.RuneIcon.SetSpriteInGray(haveUnOpendHero);
			});
		}
	}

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
			this.starObject[0].transform.localPosition = 20f * Vector3.left;
			this.starObject[1].transform.localPosition = 20f * Vector3.right;
			break;
		case 4:
			break;
		case 5:
			this.starObject[0].SetActive(true);
			this.starObject[1].SetActive(true);
			this.starObject[2].SetActive(true);
			this.starObject[0].transform.localPosition = 30f * Vector3.left;
			this.starObject[1].transform.localPosition = 30f * Vector3.right;
			this.starObject[2].transform.localPosition = Vector3.zero;
			break;
		default:
			return;
		}
	}

	private string GetRuneInfo()
	{
		PBHeroRuneConf runeConf = LittleEmpire2.App.Game.ConfigureMgr.GetRuneConf(this.currentRuneId);
		string runeInfo = string.Empty;
		runeInfo += "  ";
		runeInfo += MultilanguageMgr.GetMutiText(runeConf.nameId);
		runeInfo += "\r\n";
		for (int i = 0; i < runeConf.qualityConf.Count; i++)
		{
			for (int j = 0; j < runeConf.ability.Count; j++)
			{
				PBAbilityType abilityType = runeConf.ability[j];
				int vaule = runeConf.qualityConf[i].values[j];
				PBAttributeConf attributeConf = LittleEmpire2.App.Game.ConfigureMgr.GetAttributeConf(runeConf.ability[j]);
				runeInfo += "  ";
				runeInfo += attributeConf.GetAblityInfo(vaule);
				runeInfo += "  ";
				runeInfo += "\r\n";
			}
		}
		return runeInfo;
	}
}
