/*
 * Runs an artifact enhancement panel. SetData shows one artifact, and the player picks other
 * artifacts as material, either by hand through a selection frame or with OnAutoSelect; the picks
 * are kept in selectedIDs. RefreshSelected runs after every change to the picks: it sums the XP
 * they give, predicts the resulting level and progress bar, and works out the gold cost. OnEnhance
 * sends a GUI message naming OnEnhanceInternal upward, and that method checks level, selection and
 * gold before it sends the enhance request with a one-shot callback. The user data system's Change
 * event re-runs SetData when the shown artifact's level, wearer or XP changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using config;
using LittleEmpire2;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.HttpMsgHandler;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using UnityEngine;
using view;

public class ArtifactEnhanceFrameWrapper : MonoBehaviour
{
	/// <summary>
	/// Wraps either an artifact or an equip so that both can be sorted in one list. IsEquip is true
	/// whenever Artifact is null, including when Equip is also null.
	/// </summary>
	private class EnhanceItem
	{
		public PBViewHeroArtifact Artifact { get; private set; }

		public PBViewEquip Equip { get; private set; }

		public EnhanceItem(PBViewHeroArtifact artifact)
		{
			Artifact = artifact;
		}

		public EnhanceItem(PBViewEquip equip)
		{
			Equip = equip;
		}

		public bool IsArtifact()
		{
			return Artifact != null;
		}

		public bool IsEquip()
		{
			return Artifact == null;
		}
	}

	public UILabel[] EffectLabels;

	public UISprite[] IconSprites;

	public UILabel TitleLabel;

	public UILabel WearerLabel;

	public UILabel PassiveSkillLabel;

	public UILabel InfoLabel;

	public UILabel XPLabel;

	public UILabel CashbackLabel;

	public UILabel LevelLabel;

	public UILabel LevelLabel1;

	public UILabel LevelLabel2;

	public LotteryItem IconView;

	public GameObject[] SelectedIconViews;

	public UISprite[] SlotSprites;

	public ProgressBarView EXProgressBar;

	public UIButton EnhanceButton;

	public GameObject AnimationLabelObj;

	private PBViewHeroArtifact currentArtifact;

	public UIAtlas ArtifactAtlas;

	public UIAtlas EquipAtlas;

	public ParticleSystem enhanceParticle;

	public UILabel UpgradeLv;

	public UILabel XPProgressLabel;

	private const int MaxAutoSelectQuality = 3;

	/// <summary>
	/// Total absorb XP of the selected materials. RefreshSelected resets it to zero and rebuilds it
	/// on each call.
	/// </summary>
	private int xp;

	/// <summary>
	/// Sum of each selected material's configured absorbXp. The gold cost is based on this sum, not
	/// on xp.
	/// </summary>
	private int cashXP;

	/// <summary>
	/// Gold cost of the current selection. RefreshSelected sets it, and OnEnhanceInternal compares
	/// it against the user's gold.
	/// </summary>
	private int cash;

	private List<EnhanceInputSelectionContainter.SelectedEntry> selectedIDs = new List<EnhanceInputSelectionContainter.SelectedEntry>();

	/// <summary>
	/// Start sets this, and OnDestroy clears it only while it still points to the same instance.
	/// That way a newer panel is not cleared when an older one is destroyed.
	/// </summary>
	public static ArtifactEnhanceFrameWrapper Current { get; private set; }

	public List<EnhanceInputSelectionContainter.SelectedEntry> SelectedIDs
	{
		set
		{
			// The incoming entries are copied into the existing list instead of keeping the
			// caller's list, so later Clear calls here leave the caller's list unchanged.
			selectedIDs.Clear();
			selectedIDs.AddRange(value);
			RefreshSelected();
		}
	}

	private void Start()
	{
		Current = this;
		RefreshSelected();
		DataSysUser dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);
		// The handler subscribed here must be removed in OnDestroy, so the event never calls into
		// a destroyed panel.
		dataSysUser.Change += OnDataChange;
	}

	private void OnDestroy()
	{
		if (Current == this)
		{
			Current = null;
		}
		DataSysUser dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);
		dataSysUser.Change -= OnDataChange;
	}

	private void OnDataChange(DataSysUser userData)
	{
		// Changes are ignored while the panel is hidden.
		if (base.gameObject.activeInHierarchy)
		{
			PBViewHeroArtifact artifactByID = userData.GetArtifactByID(currentArtifact.id);
			// SetData clears the selection, so it is only re-run when level, wearer or XP actually
			// changed; otherwise any unrelated user-data change would drop the player's picks.
			if (artifactByID != null && (artifactByID.level != currentArtifact.level || artifactByID.heroId != currentArtifact.heroId || artifactByID.xp != currentArtifact.xp))
			{
				SetData(artifactByID);
			}
		}
	}

	public void RefreshSelected()
	{
		// Unity's overloaded == treats a destroyed object as null, so nothing is drawn after
		// destruction.
		if (!(base.gameObject == null))
		{
			xp = 0;
			cashXP = 0;
			UpgradeLv.gameObject.SetActive(false);
			DataSysUser dataSysUser = App.Game.DataSysMgr.DataSysUser;
			for (int i = 0; i < selectedIDs.Count; i++)
			{
				EnhanceInputSelectionContainter.SelectedEntry selectedEntry = selectedIDs[i];
				// Icon slots are matched by position, so the selection count has to stay within
				// SelectedIconViews.Length.
				GameObject iconView = SelectedIconViews[i];
				PBViewHeroArtifact artifactByID = dataSysUser.GetArtifactByID(selectedEntry.ArtifactId);
				xp += artifactByID.GetAbsorbTotalXP();
				cashXP += artifactByID.GetConf().absorbXp;
				iconView.SetActive(true);
				iconView.GetComponent<LotteryItem>().RefreshItemByGid(artifactByID.gid, artifactByID.level, 0, -1);
			}
			// Slots past the selection are hidden, so icons from an earlier, larger selection do
			// not stay visible.
			for (int j = selectedIDs.Count; j < SelectedIconViews.Length; j++)
			{
				SelectedIconViews[j].SetActive(false);
			}
			int confLevelUpXp = currentArtifact.GetConfLevelUpXp();
			// When the threshold is 0 or less, the progress bar and XPLabel keep their old values,
			// but the gold cost below is still recomputed.
			if (confLevelUpXp > 0)
			{
				// Cumulative XP after enhancing: the previous level threshold plus the XP already
				// inside this level plus the selection. Example: 100 + 30 + 90 = 220, which
				// reaches a threshold of 200 and so takes the level-up branch.
				int projectedXp = currentArtifact.GetConfPreviousLevelUpXp() + currentArtifact.xp + xp;
				List<PBArtifactAttrConf> confArtifactAttr = currentArtifact.GetConfArtifactAttr();
				if (projectedXp >= confLevelUpXp)
				{
					// Layer 0 is shown full because at least one level will be gained; layer 1
					// then shows progress inside the predicted level.
					EXProgressBar.SetProgress(1f, 0);
					PBArtifactConf conf = currentArtifact.GetConf();
					int predictedLevel = currentArtifact.level + 1;
					// Steps predictedLevel up while its threshold is still covered, stopping at
					// max level. Example at level 2: threshold(3) = 200 ≤ 220 moves to 4;
					// threshold(4) = 300 > 220 stops, so the label shows "+2".
					while (conf.GetConfLevelUpEXP(predictedLevel) <= projectedXp)
					{
						predictedLevel++;
						if (predictedLevel >= conf.GetMaxLevel())
						{
							break;
						}
					}
					// Clamps to GetMaxLevel() - 1, the highest level index the thresholds below
					// are read for.
					predictedLevel = Mathf.Min(conf.GetMaxLevel() - 1, predictedLevel);
					if (predictedLevel > currentArtifact.level)
					{
						UpgradeLv.gameObject.SetActive(true);
						UpgradeLv.text = "+" + (predictedLevel - currentArtifact.level);
					}
					// Continuing the example: span = 300 - 200 = 100 and into = 220 - 200 = 20, so
					// layer 1 shows 0.2.
					int predictedLevelXp = conf.GetConfLevelUpEXP(predictedLevel);
					int previousLevelXp = conf.GetConfLevelUpEXP(predictedLevel - 1);
					int levelSpan = predictedLevelXp - previousLevelXp;
					int xpIntoLevel = projectedXp - previousLevelXp;
					float progress = (float)xpIntoLevel / (float)levelSpan;
					EXProgressBar.SetProgress(progress, 1);
				}
				else
				{
					// Below the threshold, the effect labels are rewritten from the current
					// attributes, with no predicted gains.
					for (int k = 0; k < Mathf.Min(EffectLabels.Length, confArtifactAttr.Count); k++)
					{
						PBArtifactAttrConf pBArtifactAttrConf = confArtifactAttr[k];
						double extra = pBArtifactAttrConf.extra;
						PBAttributeConf attributeConf = App.Game.ConfigureMgr.GetAttributeConf(pBArtifactAttrConf.attrType);
						EffectLabels[k].text = MultilanguageMgr.GetMutiText(attributeConf.nameId) + ": " + (int)extra;
					}
					int artifactXp = currentArtifact.xp;
					// Current XP plus selection over the section size. Example: (30 + 90) / 200 =
					// 0.6. Layer 1 is emptied because no level is gained.
					float progress = (float)(artifactXp + this.xp) / (float)currentArtifact.GetConfLevelUpSectionXP();
					EXProgressBar.SetProgress(progress, 0);
					EXProgressBar.SetProgress(0f, 1);
				}
				// This xp is the field, the XP that the selection adds, not the artifact's stored XP.
				XPLabel.text = xp.ToString();
			}
			// Example: cashXP 50 × artifactLvupGold 10 = 500 gold.
			cash = cashXP * App.Game.ConfigureMgr.Cfg.globalConf.artifactLvupGold;
			CashbackLabel.text = cash.ToString();
			// The cost turns red when the user has less gold than it needs; OnEnhanceInternal
			// blocks the request in that case too.
			if (dataSysUser.ViewUser.gold < cash)
			{
				CashbackLabel.color = Color.red;
			}
			else
			{
				CashbackLabel.color = Color.white;
			}
		}
	}

	public void SetData(PBViewHeroArtifact artifact)
	{
		// The artifact is stored even when it is null; in that case the labels keep whatever they
		// showed before.
		currentArtifact = artifact;
		UpgradeLv.gameObject.SetActive(false);
		if (artifact != null)
		{
			int level = artifact.level;
			IconView.RefreshItemByGid(artifact.gid, level, 0, -1);
			TitleLabel.text = artifact.GetConfName();
			TitleLabel.color = artifact.GetConfQualityColor();
			// Levels are stored from zero and shown from one, hence level + 1.
			LevelLabel.text = MultilanguageMgr.GetMutiText("text_1577") + (level + 1) + "/" + MultilanguageMgr.GetMutiText("text_1577") + artifact.GetMaxLevel();
			LevelLabel1.text = "Lv." + (level + 1);
			LevelLabel2.text = "Lv." + (level + 1);
			long heroId = artifact.heroId;
			// A heroId of 0 hides the wearer line. Any other value is passed to GetWearerString.
			if (heroId != 0)
			{
				WearerLabel.gameObject.SetActive(true);
				WearerLabel.text = ArtifactListItem.GetWearerString(heroId);
			}
			else
			{
				WearerLabel.gameObject.SetActive(false);
			}
			PassiveSkillLabel.text = artifact.GetConfPassiveSkillInfoString(-3);
			InfoLabel.text = MultilanguageMgr.GetMutiText(artifact.GetConfInfo());
			List<PBArtifactAttrConf> confArtifactAttr = artifact.GetConfArtifactAttr();
			for (int i = 0; i < Mathf.Min(EffectLabels.Length, confArtifactAttr.Count); i++)
			{
				PBArtifactAttrConf pBArtifactAttrConf = confArtifactAttr[i];
				double extra = pBArtifactAttrConf.extra;
				PBAttributeConf attributeConf = App.Game.ConfigureMgr.GetAttributeConf(pBArtifactAttrConf.attrType);
				EffectLabels[i].gameObject.SetActive(true);
				EffectLabels[i].text = MultilanguageMgr.GetMutiText(attributeConf.nameId) + ": " + (int)extra;
				IconSprites[i].spriteName = attributeConf.icon;
			}
			// Labels past the attribute count are hidden and blanked, so a previous artifact's
			// effects do not show through.
			for (int j = confArtifactAttr.Count; j < EffectLabels.Length; j++)
			{
				EffectLabels[j].gameObject.SetActive(false);
				EffectLabels[j].text = string.Empty;
			}
			int xp = artifact.xp;
			float progress = (float)xp / (float)artifact.GetConfLevelUpSectionXP();
			EXProgressBar.SetProgress(progress, 0);
			EXProgressBar.SetProgress(0f, 1);
			XPProgressLabel.text = string.Concat(xp, "/", artifact.GetConfLevelUpSectionXP());
			// Picks made for the previous artifact are dropped before the redraw.
			selectedIDs.Clear();
			RefreshSelected();
		}
	}

	private void OnItemSelect(List<EnhanceInputSelectionContainter.SelectedEntry> selectedIDs)
	{
		SelectedIDs = selectedIDs;
	}

	/// <summary>
	/// Orders by quality, then by level, so the lower one sorts first. Example: quality 2 at level
	/// 5 comes before quality 3 at level 0; equal quality and level compare as 0.
	/// </summary>
	private static int AutoSelectComparator(PBViewHeroArtifact lhs, PBViewHeroArtifact rhs)
	{
		if (lhs.GetConfQuality() == rhs.GetConfQuality() && lhs.level == rhs.level)
		{
			return 0;
		}
		return (lhs.GetConfQuality() > rhs.GetConfQuality() || (lhs.GetConfQuality() == rhs.GetConfQuality() && lhs.level > rhs.level)) ? 1 : (-1);
	}

	private static int AutoSelectEquipComparator(PBViewEquip lhs, PBViewEquip rhs)
	{
		if (lhs.GetConfQuality() == rhs.GetConfQuality() && lhs.level == rhs.level)
		{
			return 0;
		}
		return (lhs.GetConfQuality() > rhs.GetConfQuality() || (lhs.GetConfQuality() == rhs.GetConfQuality() && lhs.level > rhs.level)) ? 1 : (-1);
	}

	public void OnAutoSelect()
	{
		DataSysUser dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);
		List<PBViewHeroArtifact> list = new List<PBViewHeroArtifact>();
		list.AddRange(dataSysUser.ViewUser.artifacts);
		// Candidates exclude the shown artifact, any artifact with a nonzero heroId, and any whose
		// config type is not 1.
		list.RemoveAll((PBViewHeroArtifact e) => e.id == currentArtifact.id || e.heroId != 0 || e.GetConfType() != 1);
		list.Sort(AutoSelectComparator);
		selectedIDs.Clear();
		List<EnhanceItem> source = new List<EnhanceItem>();
		source.AddRange(list.Select((PBViewHeroArtifact e) => new EnhanceItem(e)).ToList());
		// Re-sorts the wrapped candidates by a 0/1 key that is 0 for type-1 artifacts, then by
		// quality, then by gid. This is the order the picking loop below follows.
		source.Sort(new CompareChain<EnhanceItem>(false).Add((EnhanceItem item) => (!item.IsArtifact() || item.Artifact.GetConfType() != 1) ? 1 : 0, false).Add((EnhanceItem item) => (!item.IsArtifact()) ? item.Equip.GetConfQuality() : item.Artifact.GetConfQuality(), false)
			.Add((EnhanceItem item) => (!item.IsArtifact()) ? item.Equip.gid : item.Artifact.gid, false));
		// Picks candidates in sorted order. It stops when MaxSelectionCount is reached, or when
		// CheckToMaxExp reports that the gathered XP already reaches the max-level threshold, so
		// no material is added beyond that point.
		int selectedXp = 0;
		for (int i = 0; i < Mathf.Min(source.Count, EnhanceInputSelectionContainter.MaxSelectionCount); i++)
		{
			if (source[i].IsArtifact())
			{
				PBViewHeroArtifact artifact = source[i].Artifact;
				if (artifact.GetConfType() == 3)
				{
					if (selectedIDs.Count >= EnhanceInputSelectionContainter.MaxSelectionCount)
					{
						break;
					}
					selectedIDs.Add(new EnhanceInputSelectionContainter.SelectedEntry(artifact.id));
					selectedXp += artifact.GetAbsorbTotalXP();
					if (CheckToMaxExp(selectedXp))
					{
						break;
					}
					continue;
				}
				if (selectedIDs.Count >= EnhanceInputSelectionContainter.MaxSelectionCount)
				{
					break;
				}
				selectedIDs.Add(new EnhanceInputSelectionContainter.SelectedEntry(artifact.id));
				selectedXp += artifact.GetAbsorbTotalXP();
				if (CheckToMaxExp(selectedXp))
				{
					break;
				}
			}
			if (selectedIDs.Count >= EnhanceInputSelectionContainter.MaxSelectionCount)
			{
				break;
			}
			if (CheckToMaxExp(selectedXp))
			{
				break;
			}
		}
		// An empty result shows a toast, and the panel is redrawn either way.
		if (selectedIDs.Count == 0)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_626"), 0f);
		}
		RefreshSelected();
	}

	/// <summary>
	/// Returns true once the artifact's cumulative XP plus the given XP reaches the threshold read
	/// at GetMaxLevel() - 1. It returns false whenever that threshold is 0 or less.
	/// </summary>
	private bool CheckToMaxExp(int xp)
	{
		bool result = false;
		PBArtifactConf conf = currentArtifact.GetConf();
		int confLevelUpEXP = conf.GetConfLevelUpEXP(conf.GetMaxLevel() - 1);
		if (confLevelUpEXP > 0)
		{
			int totalXp = currentArtifact.GetConfPreviousLevelUpXp() + currentArtifact.xp + xp;
			if (totalXp >= confLevelUpEXP)
			{
				result = true;
			}
		}
		return result;
	}

	public void OnSelectedItemClick(ArtifactEnhanceSelectedItem selectedItem)
	{
		int i;
		// Finds the position of the clicked icon. RefreshSelected fills icons in selection order,
		// so the same position indexes selectedIDs.
		for (i = 0; i < SelectedIconViews.Length && !(SelectedIconViews[i] == selectedItem.gameObject); i++)
		{
		}
		// If no icon matches, i ends at SelectedIconViews.Length, which is not below Count while
		// the selection fits the slots, so nothing is removed.
		if (i < selectedIDs.Count())
		{
			selectedIDs.RemoveAt(i);
		}
		RefreshSelected();
	}

	public void OnEnhance()
	{
		// Does not enhance directly; it sends a GUISendUpwardsMsg from this gameObject that names
		// OnEnhanceInternal.
		App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUISendUpwardsMsg(base.gameObject, "OnEnhanceInternal"));
	}

	internal void OnEnhanceInternal()
	{
		DataSysUser dataSysUser = App.Game.DataSysMgr.DataSysUser;
		// Checks run in this order: max level, empty selection, then gold. Each one stops with its
		// own toast or shop action.
		if (currentArtifact.IsHighestLevel())
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_209"), 0f);
		}
		else if (selectedIDs.Count == 0)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_327"), 0f);
		}
		else if (dataSysUser.ViewUser.gold < cash)
		{
			// When the shop can sell no more gold, only a toast is shown; otherwise the shop
			// handles the shortage.
			if (ShopFrame.Instance.GetMaxBuyNumber(StringTable.GOLD_ITEM_ID) == 0)
			{
				UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1904"), 0f);
			}
			else
			{
				ShopFrame.Instance.DealInsufficientGold();
			}
		}
		else
		{
			List<long> materialIds = new List<long>();
			DataSysItem dataSysItem = (DataSysItem)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM);
			bool hasGem = false;
			foreach (EnhanceInputSelectionContainter.SelectedEntry selectedID in selectedIDs)
			{
				materialIds.Add(selectedID.ArtifactId);
			}
			// The level and artifact reference are captured before the request, so the callback
			// can tell whether a level was gained and which attributes grew.
			int oldLevel = currentArtifact.level;
			PBViewHeroArtifact oldArtifact = currentArtifact;
			// The handler is stored in a static field before sending, and it resets that field to
			// null at its end, so it runs for a single response.
			HttpArtifactHandler.EnhanceCallback = delegate(rpc.PBArtifactEnhanceMessage msg)
			{
				if (msg != null)
				{
					int level = currentArtifact.level;
					if (currentArtifact != null && oldLevel != level)
					{
						UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_329"), currentArtifact.GetConfName(), level + 1), 0f);
						if (currentArtifact != null && oldArtifact != null)
						{
							List<PBArtifactAttrConf> newAttrs = currentArtifact.GetConfArtifactAttr();
							List<PBArtifactAttrConf> oldAttrs = oldArtifact.GetConfArtifactAttr();
							if (newAttrs != null && oldAttrs != null)
							{
								int animIndex = 0;
								for (int i = 0; i < newAttrs.Count && i < oldAttrs.Count; i++)
								{
									PBArtifactAttrConf newAttr = newAttrs[i];
									PBArtifactAttrConf oldAttr = oldAttrs[i];
									// Adds 0.0001 before truncating, so a floating-point
									// difference such as 4.9999999 counts as 5 rather than 4.
									int statGain = (int)(newAttr.extra - oldAttr.extra + 0.0001);
									if (statGain > 0)
									{
										PBAttributeConf attributeConf = App.Game.ConfigureMgr.GetAttributeConf(newAttr.attrType);
										string gainText = MultilanguageMgr.GetMutiText(attributeConf.nameId) + " +" + statGain;
										GameObject gainLabel = NGUITools.AddChild(IconView.gameObject, AnimationLabelObj);
										gainLabel.SetActive(true);
										gainLabel.GetComponent<UILabel>().text = gainText;
										gainLabel.GetComponents<UITweener>().ToList().ForEach(delegate(UITweener e)
										{
											// animIndex grows with every tweener across all gain
											// labels in this response, so their delays step 0,
											// 0.2, 0.4 s and the labels animate one after another.
											e.delay = 0.2f * animIndex++;
											e.enabled = true;
										});
									}
								}
							}
						}
					}
					else
					{
						UICommon.ShowToast(MultilanguageMgr.GetMutiText(hasGem ? "text_526" : "text_876"), 0f);
					}
					if (enhanceParticle != null)
					{
						enhanceParticle.Play();
					}
					App.SoundMgr.Play(AudioResources.levelup);
					// After a non-null response, the selection is emptied and the panel redrawn
					// from current data.
					selectedIDs.Clear();
					RefreshSelected();
				}
				HttpArtifactHandler.EnhanceCallback = null;
			};
			HttpArtifactSender.SendEnhanceRequest(materialIds, currentArtifact.id);
		}
	}

	public void OnSlotClick()
	{
		if (!currentArtifact.IsHighestLevel())
		{
			DataSysUser dataSysUser = App.Game.DataSysMgr.DataSysUser;
			// Counts artifacts with heroId 0 and config type 1. The shown artifact may be among
			// them; it is kept out of the frame through AddBlockID below.
			int unwornArtifactCount = dataSysUser.ViewUser.artifacts.Where((PBViewHeroArtifact artifact) => artifact.heroId == 0 && artifact.GetConfType() == 1).Count();
			if (unwornArtifactCount > 0)
			{
				App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactEnhanceSelectionFrame);
				ArtifactEnhanceSelectionFrame artifactEnhanceSelectionFrame = (ArtifactEnhanceSelectionFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ArtifactEnhanceSelectionFrame);
				// Confirming in the frame goes through OnItemSelect and the SelectedIDs setter,
				// which copies the list and redraws.
				artifactEnhanceSelectionFrame.ConfirmDelegate = OnItemSelect;
				artifactEnhanceSelectionFrame.SetSelectedIDs(selectedIDs);
				artifactEnhanceSelectionFrame.ClearBlockIDs();
				artifactEnhanceSelectionFrame.AddBlockID(currentArtifact.id);
			}
			else
			{
				UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_626"), 0f);
			}
		}
		else
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_209"), 0f);
		}
	}

	/// <summary>
	/// When an XData component is present, its references and enabled state are copied here. For
	/// IconView and EXProgressBar, the component is taken from the referenced gameObject, and added
	/// if it is missing.
	/// </summary>
	private void Awake()
	{
		XDataArtifactEnhanceFrameWrapper xData = GetComponent<XDataArtifactEnhanceFrameWrapper>();
		if (xData != null)
		{
			base.enabled = xData.enabled;
			EffectLabels = xData.EffectLabels;
			IconSprites = xData.IconSprites;
			TitleLabel = xData.TitleLabel;
			WearerLabel = xData.WearerLabel;
			PassiveSkillLabel = xData.PassiveSkillLabel;
			InfoLabel = xData.InfoLabel;
			XPLabel = xData.XPLabel;
			CashbackLabel = xData.CashbackLabel;
			LevelLabel = xData.LevelLabel;
			LevelLabel1 = xData.LevelLabel1;
			LevelLabel2 = xData.LevelLabel2;
			if (xData.IconView != null)
			{
				IconView = xData.IconView.gameObject.GetComponent<LotteryItem>();
				if (IconView == null)
				{
					IconView = xData.IconView.gameObject.AddComponent<LotteryItem>();
				}
			}
			SelectedIconViews = xData.SelectedIconViews;
			SlotSprites = xData.SlotSprites;
			if (xData.EXProgressBar != null)
			{
				EXProgressBar = xData.EXProgressBar.gameObject.GetComponent<ProgressBarView>();
				if (EXProgressBar == null)
				{
					EXProgressBar = xData.EXProgressBar.gameObject.AddComponent<ProgressBarView>();
				}
			}
			EnhanceButton = xData.EnhanceButton;
			AnimationLabelObj = xData.AnimationLabelObj;
			ArtifactAtlas = xData.ArtifactAtlas;
			EquipAtlas = xData.EquipAtlas;
			enhanceParticle = xData.enhanceParticle;
			UpgradeLv = xData.UpgradeLv;
			XPProgressLabel = xData.XPProgressLabel;
		}
	}
}
