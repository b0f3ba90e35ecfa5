/*
 * Drives one selectable rune slot in a rune picker. RefreshChooseItem loads a rune's config and
 * the player's current quality for it, and fills the name, icons, quality colours and attribute
 * rows. The equipped state comes from DataSysRune.EquipedRune. RefreshRuneStatus,
 * RefreshRuneLockStatus and RefreshRuneDefault switch between empty, locked and filled looks. On
 * click, the slot checks the equip limit and the lock state before toggling its hint and sending a
 * ChooseRune message upwards with the rune id. currentHeroTeamId holds that rune id, and 0 means
 * the slot is empty. Awake can take all widget references from a sibling XDataRuneChooseItem
 * component.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;

public class RuneChooseItem : MonoBehaviour
{
	public UILabel RuneName;

	public UISprite[] AttIcons;

	public UILabel[] RuneAttDesc;

	public UISprite RuneIcon;

	public UISprite RuneIconBack;

	public UISprite RuneIconBackTex;

	public UISprite SpRuneLock;

	public UISprite SpRuneOpen;

	public GameObject SelectedHint;

	public GameObject starParent;

	public GameObject star;

	/// <summary>
	/// Slot position, used in OnClick to look up the level that unlocks this slot.
	/// </summary>
	public int Index;

	private List<GameObject> starObject = new List<GameObject>();

	private int currentHeroTeamId;

	private void Awake()
	{
		XDataRuneChooseItem xData = base.GetComponent<XDataRuneChooseItem>();
		if (xData != null)
		{
			base.enabled = xData.enabled;
			this.AttIcons = xData.AttIcons;
			this.RuneAttDesc = xData.RuneAttDesc;
			this.RuneName = xData.RuneName;
			this.RuneIcon = xData.RuneIcon;
			this.RuneIconBack = xData.RuneIconBack;
			this.RuneIconBackTex = xData.RuneIconBackTex;
			this.SpRuneLock = xData.SpRuneLock;
			this.SpRuneOpen = xData.SpRuneOpen;
			this.SelectedHint = xData.SelectedHint;
			this.starParent = xData.starParent;
			this.star = xData.star;
			return;
		}
	}

	public void InitiateByData(object data)
	{
		// The data argument must be a boxed int rune id.
		this.RefreshChooseItem((int)data);
	}

	public void RefreshChooseItem(int gid)
	{
		this.currentHeroTeamId = gid;
		PBHeroRuneConf runeConf = LittleEmpire2.App.Game.ConfigureMgr.GetRuneConf(this.currentHeroTeamId);
		this.RuneIcon.spriteName = runeConf.icon;
		DataSysRune dataSysRune = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_RUNE) as DataSysRune;
		// This quality indexes qualityConf below to pick the attribute values for the rune's
		// current grade.
		int currentRuneQuality = dataSysRune.GetCurrentRuneQuality(this.currentHeroTeamId);
		if (null != this.RuneName)
		{
			this.RuneName.text = MultilanguageMgr.GetMutiText(runeConf.nameId);
			this.RuneName.color = UIUtils.GetQualityColor(LittleEmpire2.App.Game.ConfigureMgr.GetRuneConf(this.currentHeroTeamId).quality);
		}
		this.RuneIconBack.spriteName = UIUtils.GetSpriteNameByQuality(LittleEmpire2.App.Game.ConfigureMgr.GetRuneConf(this.currentHeroTeamId).quality);
		this.RuneIconBackTex.color = UIUtils.GetQualityColor(LittleEmpire2.App.Game.ConfigureMgr.GetRuneConf(this.currentHeroTeamId).quality);
		// Rows are filled only when the description array exists and is non-empty; AttIcons must
		// be at least as long as the rows used.
		if (this.RuneAttDesc != null && this.RuneAttDesc.Length > 0)
		{
			int filledCount = 0;
			// Row i pairs ability[i] with values[i] of the current quality. With 2 abilities and 4
			// rows, rows 0 and 1 are filled and rows 2 and 3 are cleared by the next loop.
			for (int i = 0; i < runeConf.ability.Count; i++)
			{
				PBAbilityType abilityType = runeConf.ability[i];
				int vaule = runeConf.qualityConf[currentRuneQuality].values[i];
				PBAttributeConf attributeConf = LittleEmpire2.App.Game.ConfigureMgr.GetAttributeConf(runeConf.ability[i]);
				string attDesc = string.Empty;
				attDesc += attributeConf.GetAblityInfo(vaule);
				this.RuneAttDesc[i].text = attDesc;
				this.AttIcons[i].spriteName = attributeConf.icon;
				filledCount++;
			}
			for (int j = filledCount; j < this.RuneAttDesc.Length; j++)
			{
				this.AttIcons[j].spriteName = "null";
				this.RuneAttDesc[j].text = string.Empty;
			}
		}
		if (null != this.SelectedHint)
		{
			// The hint is shown when this rune is already equipped.
			this.SelectedHint.SetActive(dataSysRune.EquipedRune.Contains(gid));
		}
		// Toggling the object off and on runs OnDisable and OnEnable on it and its children after
		// the refresh.
		base.gameObject.SetActive(false);
		base.gameObject.SetActive(true);
	}

	private void RefreshSelectedMask()
	{
		DataSysRune dataSysRune = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_RUNE) as DataSysRune;
		if (null != this.SelectedHint)
		{
			this.SelectedHint.SetActive(dataSysRune.EquipedRune.Contains(this.currentHeroTeamId));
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

	public void RefreshRuneStatus(bool enable)
	{
		if (!enable)
		{
			// Zeroing the id marks the slot empty, so OnClick sends no ChooseRune message
			// afterwards.
			this.currentHeroTeamId = 0;
		}
		if (this.RuneIcon != null)
		{
			this.RuneIcon.gameObject.SetActive(enable);
		}
		if (this.RuneIconBack != null)
		{
			this.RuneIconBack.gameObject.SetActive(enable);
		}
		if (this.RuneIconBackTex != null)
		{
			this.RuneIconBackTex.gameObject.SetActive(enable);
		}
	}

	public void RefreshRuneLockStatus(bool enable)
	{
		if (this.SpRuneLock != null)
		{
			this.SpRuneLock.gameObject.SetActive(enable);
		}
		if (this.SpRuneOpen != null)
		{
			this.SpRuneOpen.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Resets to an empty slot with both the open and lock sprites shown.
	/// </summary>
	public void RefreshRuneDefault()
	{
		this.RefreshRuneStatus(false);
		if (this.SpRuneOpen != null)
		{
			this.SpRuneOpen.gameObject.SetActive(true);
		}
		if (this.SpRuneLock != null)
		{
			this.SpRuneLock.gameObject.SetActive(true);
		}
	}

	private void OnClick()
	{
		if (this.SelectedHint != null)
		{
			// When the equip limit is reached, only runes already equipped may be clicked, so they
			// can be toggled off.
			DataSysRune dataSysRune = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_RUNE) as DataSysRune;
			if (!dataSysRune.CanEquipedMoreRune() && !dataSysRune.EquipedRune.Contains(this.currentHeroTeamId))
			{
				DataSysUser dataSysUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
				// If the current level allows no runes, the toast shows the next level number
				// (level + 1); otherwise it shows a general limit message.
				if (LittleEmpire2.App.Game.ConfigureMgr.GetUserLevelConf(dataSysUser.ViewUser.level).runeCount == 0)
				{
					UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_1426"), dataSysUser.ViewUser.level + 1), 0f);
				}
				else
				{
					UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1406"), 0f);
				}
				return;
			}
			// The hint is toggled before the lock check below, so a locked slot with a hint still
			// flips it.
			this.SelectedHint.SetActive(!this.SelectedHint.activeSelf);
		}
		// A visible lock sprite stops the click and shows the level that unlocks slot Index, plus
		// one.
		if (this.SpRuneLock != null && this.SpRuneLock.gameObject.activeSelf)
		{
			DataSysRune dataSysRune2 = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_RUNE) as DataSysRune;
			UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_1426"), dataSysRune2.GetRuneOpenLevelByCount(this.Index) + 1), 0f);
			return;
		}
		if (this.currentHeroTeamId != 0)
		{
			// The message travels up the hierarchy, and a missing receiver is not an error.
			LittleEmpire2.App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUISendUpwardsMsg(base.gameObject, "ChooseRune", this.currentHeroTeamId, SendMessageOptions.DontRequireReceiver));
		}
	}
}
