/*
 * Runs a single-draw lottery result panel whose state lives in the BistroLotteryOneFrame
 * singleton: its rewards list, type and LotteryType decide what is shown, what cost is displayed
 * and which request the recruit button sends. Each reveal hides the buttons and any previous hero.
 * After 1.4 seconds it stops the draw animation, plays effects, and shows rewards[0] either as a
 * hero model (a hero, or a hero soul marked fromHero) or as an item icon. Pressing recruit checks
 * that the player can pay and sends a tavern or artifact request. On success the rewards are
 * replaced and ShowUI runs again, so every draw loops through the same path.
 */
using System.Collections;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;
using UnityEngine;
using config;
using view;
using rpc;
using LittleEmpire2.Base.Sound;

public class BistroLotteryOneFrameWrapper : MonoBehaviour
{
	public UISpriteAnimation SpAnimLotteryOne;

	public GameObject GoLights;

	public GameObject GoHeroRoot;

	public GameObject GoReward;

	public GameObject GoLotteryOneEffect;

	public GameObject GoHeroScrollEffect;

	public GameObject GoHeroNameV;

	public GameObject GoHeroNameH;

	public GameObject GoHeroBaseEffect;

	public GameObject GoHeroBackgroundEffect;

	public UISprite SpHeroQuality;

	public UIButton BtnRecuit;

	public UIButton BtnViewHero;

	public UIButton BtnClose;

	public UISprite SpCostOne;

	public UILabel LabCostOne;

	public UILabel LabSoul2HeroTip;

	/// <summary>
	/// Hero model being displayed. It is non-null only from its creation in
	/// DelayInstantiateHeroModel until CleanHero, which uses it to decide whether the lights and
	/// scroll effect need turning off.
	/// </summary>
	private HeroModuleUIItem mHeroModel;

	private void Awake()
	{
		// Awake runs before Start, so the references copied from this sibling data component are
		// the ones Start wires button handlers to; without it the inspector-assigned fields are
		// kept.
		XDataBistroLotteryOneFrameWrapper component = GetComponent<XDataBistroLotteryOneFrameWrapper>();
		if (component != null)
		{
			// The wrapper takes on the data component's enabled state, so a disabled data
			// component also stops Start and the rest of this behaviour.
			base.enabled = component.enabled;
			SpAnimLotteryOne = component.SpAnimLotteryOne;
			GoLights = component.GoLights;
			GoHeroRoot = component.GoHeroRoot;
			GoReward = component.GoReward;
			GoLotteryOneEffect = component.GoLotteryOneEffect;
			GoHeroScrollEffect = component.GoHeroScrollEffect;
			GoHeroNameV = component.GoHeroNameV;
			GoHeroNameH = component.GoHeroNameH;
			SpHeroQuality = component.SpHeroQuality;
			BtnRecuit = component.BtnRecuit;
			BtnViewHero = component.BtnViewHero;
			BtnClose = component.BtnClose;
			SpCostOne = component.SpCostOne;
			LabCostOne = component.LabCostOne;
			LabSoul2HeroTip = component.LabSoul2HeroTip;
			GoHeroBaseEffect = component.GoHeroBaseEffect;
			GoHeroBackgroundEffect = component.GoHeroBackgroundEffect;
		}
	}

	private void Start()
	{
		// The quality frame stays hidden until DelayInstantiateHeroModel has a hero to show.
		SpHeroQuality.gameObject.SetActive(value: false);
		UIEventListener.Get(BtnRecuit.gameObject).onClick = delegate
		{
			OnRecuitButtonClick();
		};
		UIEventListener.Get(BtnClose.gameObject).onClick = delegate
		{
			App.Game.GUIFrameMgr.DeActive(GUIFrameID.BistroLotteryOneFrame);
		};
		UIEventListener.Get(BtnViewHero.gameObject).onClick = delegate
		{
			DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
			// rewards[0] is read when the button is clicked rather than when it is wired, so the
			// button always opens the hero from the latest draw.
			if (BistroLotteryOneFrame.Instance.rewards[0].type.IsHero())
			{
				PBViewHero pBViewHero = dataSysUser.ViewUser.heroes.Find((PBViewHero hero) => hero.gid == BistroLotteryOneFrame.Instance.rewards[0].type);
				UIUtils.ShowHeroInfoDetailAttr(pBViewHero, HeroAttrDetailFrameOpenMode.EFromLottery);
			}
			else
			{
				// For a soul reward, the hero shown is the one named by the soul config's
				// recruitHeroId, not the soul itself.
				PBSoulFragmentConf soulConf = App.Game.ConfigureMgr.GetSoulConf(BistroLotteryOneFrame.Instance.rewards[0].type);
				DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;
				dataSysWarrior.GetSoul(soulConf.gid);
				PBViewHero heroWithSameGid = dataSysWarrior.GetHeroWithSameGid(soulConf.recruitHeroId);
				UIUtils.ShowHeroInfoDetailAttr(heroWithSameGid, HeroAttrDetailFrameOpenMode.EFromLottery);
			}
		};
		ShowUI();
	}

	private void OnClick()
	{
	}

	private void ShowUI()
	{
		// Hiding the recruit, close and view buttons during the reveal means no new request can be
		// sent and the panel cannot be closed until the delayed block turns them back on.
		BtnClose.gameObject.SetActive(value: false);
		BtnRecuit.gameObject.SetActive(value: false);
		BtnViewHero.gameObject.SetActive(value: false);
		GoReward.gameObject.SetActive(value: false);
		CleanHero();
		// After the 1.4-second delay the draw animation is switched off, the reveal effects play,
		// recruit and close come back, and RefreshUI fills in the reward. View-hero is re-enabled
		// there only for hero rewards.
		this.ExecuteLater(delegate
		{
			ShowAnimation(enabled: false);
			ShowEffect();
			BtnRecuit.gameObject.SetActive(value: true);
			BtnClose.gameObject.SetActive(value: true);
			RefreshUI();
		}, 1.4f);
	}

	private void ShowAnimation(bool enabled)
	{
		// Both the component and its GameObject are toggled, so passing true restarts the sprite
		// animation when a new draw arrives.
		SpAnimLotteryOne.enabled = enabled;
		SpAnimLotteryOne.gameObject.SetActive(enabled);
	}

	private void ShowEffect()
	{
		GoLotteryOneEffect.EnableParticleEffect("GUI");
		App.SoundMgr.Play(AudioResources.drawout_item1);
		// The background effect uses the same hero-or-hero-soul test as RefreshUI, so it plays
		// exactly when a hero model will be shown.
		if (BistroLotteryOneFrame.Instance.rewards[0].type.IsHero() || (BistroLotteryOneFrame.Instance.rewards[0].type.IsHeroSoul() && BistroLotteryOneFrame.Instance.rewards[0].fromHero))
		{
			GoHeroBackgroundEffect.EnableParticleEffect("GUI");
		}
	}

	/// <summary>
	/// Enabling activates the object and then starts its tween. Disabling rewinds the tween before
	/// deactivating, so the next reveal starts from the beginning position.
	/// </summary>
	private void PlayScorllEffect(bool enable)
	{
		if (enable)
		{
			GoHeroScrollEffect.SetActive(enable);
			GoHeroScrollEffect.gameObject.GetComponentInChildren<TweenPosition>().enabled = enable;
		}
		else
		{
			GoHeroScrollEffect.gameObject.GetComponentInChildren<TweenPosition>().ResetToBeginning();
			GoHeroScrollEffect.SetActive(enable);
		}
	}

	/// <summary>
	/// Shows the cost of the next draw. LotteryType 0 uses the normal tavern coin and any other
	/// value the advanced coin; the artifact types read index 0 or 1 of the artifact configs. Other
	/// types leave the icon and label unchanged.
	/// </summary>
	private void ShowCost()
	{
		PBTavernConf tavernConf = App.Game.ConfigureMgr.GetTavernConf(BistroLotteryOneFrame.Instance.LotteryType);
		List<PBArtifactLotteryConf> artifactLotteryConfs = App.Game.ConfigureMgr.GetArtifactLotteryConfs();
		if (BistroLotteryOneFrame.Instance.type == BistroLotteryType.ELottery)
		{
			SpCostOne.SetSpriteNameByGlobalType((BistroLotteryOneFrame.Instance.LotteryType == 0) ? GlobalType.NormalTavernCoin : GlobalType.AdvancedTavernCoin);
			LabCostOne.text = tavernConf.cost.count.ToString();
		}
		else if (BistroLotteryOneFrame.Instance.type == BistroLotteryType.EArtifactOne)
		{
			SpCostOne.SetSpriteNameByGlobalType(GlobalType.SeltenorCoin);
			LabCostOne.text = artifactLotteryConfs[0].cost.count.ToString();
		}
		else if (BistroLotteryOneFrame.Instance.type == BistroLotteryType.EArtifactOneEx)
		{
			SpCostOne.SetSpriteNameByGlobalType(GlobalType.SeltenorCoin);
			LabCostOne.text = artifactLotteryConfs[1].cost.count.ToString();
		}
	}

	private void RefreshUI()
	{
		if (BistroLotteryOneFrame.Instance.rewards[0].type.IsHero() || (BistroLotteryOneFrame.Instance.rewards[0].type.IsHeroSoul() && BistroLotteryOneFrame.Instance.rewards[0].fromHero))
		{
			StartCoroutine(DelayInstantiateHeroModel());
			BtnViewHero.gameObject.SetActive(value: true);
		}
		else
		{
			GoReward.gameObject.SetActive(value: true);
			// Assigning onClick replaces any earlier handler, so repeated draws do not stack
			// tooltip callbacks.
			UIEventListener.Get(GoReward.gameObject).onClick = delegate
			{
				UIUtils.OnIconClickShowTips(BistroLotteryOneFrame.Instance.rewards[0].type, 0);
			};
			LotteryItem component = GoReward.GetComponent<LotteryItem>();
			component.RefreshItem(BistroLotteryOneFrame.Instance.rewards[0]);
		}
		ShowCost();
	}

	/// <summary>
	/// isRecruitByCost comes from OnRecuitButtonClick and is true when a free draw is not
	/// available.
	/// </summary>
	private void SendRequest(bool isRecruitByCost)
	{
		GoReward.gameObject.SetActive(value: false);
		Http_HeroManagemnet_Sender.SendHeroRecuitRequest(BistroLotteryOneFrame.Instance.LotteryType, isRecruitByCost, false, delegate(PBBaseMessage msgReq, PBBaseMessage msgRsp)
		{
			if (msgRsp.recruitHero.commonResponse.success)
			{
				// Runes are notified from the response rewards before the shared list is
				// overwritten.
				CheckRune(msgRsp.recruitHero.response.rewards);
				// Clear plus AddRange keeps the same list instance that the other methods read
				// through the singleton.
				BistroLotteryOneFrame.Instance.rewards.Clear();
				BistroLotteryOneFrame.Instance.rewards.AddRange(msgRsp.recruitHero.response.rewards);
				ShowAnimation(enabled: true);
				// Deactivating the effect object makes the next EnableParticleEffect call in
				// ShowEffect replay it from the start.
				GoLotteryOneEffect.SetActive(value: false);
				ShowUI();
			}
		});
	}

	private void SendRequestArtifact(bool isEx)
	{
		List<PBArtifactLotteryConf> artifactLotteryConfs = App.Game.ConfigureMgr.GetArtifactLotteryConfs();
		if (isEx)
		{
			// Index 1 of the artifact configs is the Ex draw and index 0 the normal one, matching
			// ShowCost and the coin checks in OnRecuitButtonClick.
			HttpShopSender.SendPBArtifactLotteryMessageRequest(artifactLotteryConfs[1].type, false, delegate(PBBaseMessage msgReq, PBBaseMessage msgRsp)
			{
				if (msgRsp.artifactLottery.commonResponse.success)
				{
					BistroLotteryOneFrame.Instance.rewards.Clear();
					BistroLotteryOneFrame.Instance.rewards.AddRange(msgRsp.artifactLottery.response.rewards);
					// Storing the type keeps ShowCost and the next recruit click on the same kind
					// of draw.
					BistroLotteryOneFrame.Instance.type = BistroLotteryType.EArtifactOneEx;
					ShowAnimation(enabled: true);
					GoLotteryOneEffect.SetActive(value: false);
					ShowUI();
				}
				// The artifact panel is refreshed after every response, whether or not it
				// succeeded.
				ArtifactSynthesisFrame.Instance.CallWapperFunction("RefreshLotteryPanel");
			});
		}
		else
		{
			HttpShopSender.SendPBArtifactLotteryMessageRequest(artifactLotteryConfs[0].type, false, delegate(PBBaseMessage msgReq, PBBaseMessage msgRsp)
			{
				if (msgRsp.artifactLottery.commonResponse.success)
				{
					BistroLotteryOneFrame.Instance.rewards.Clear();
					BistroLotteryOneFrame.Instance.rewards.AddRange(msgRsp.artifactLottery.response.rewards);
					BistroLotteryOneFrame.Instance.type = BistroLotteryType.EArtifactOne;
					ShowAnimation(enabled: true);
					GoLotteryOneEffect.SetActive(value: false);
					ShowUI();
				}
				ArtifactSynthesisFrame.Instance.CallWapperFunction("RefreshLotteryPanel");
			});
		}
	}

	/// <summary>
	/// Resolves which hero to display, sets its name and quality frame, then creates the model
	/// under GoHeroRoot. The callback passed to HeroModuleUIItem turns on the lights, the scroll
	/// effect and the base effect, and snaps the animator to "stand" with a zero-length crossfade.
	/// </summary>
	private IEnumerator DelayInstantiateHeroModel()
	{
		DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
		int heroGid = 0;
		if (BistroLotteryOneFrame.Instance.rewards[0].type.IsHero())
		{
			PBViewHero viewHero = dataUser.ViewUser.heroes.Find((PBViewHero hero) => hero.gid == BistroLotteryOneFrame.Instance.rewards[0].type);
			heroGid = viewHero.gid;
			SetHeroName(viewHero);
			SpHeroQuality.gameObject.SetActive(value: true);
			SpHeroQuality.spriteName = UIUtils.GetUserPlayerFrameByQuality(viewHero.GetQuality());
		}
		else
		{
			PBSoulFragmentConf soulConf = App.Game.ConfigureMgr.GetSoulConf(BistroLotteryOneFrame.Instance.rewards[0].type);
			DataSysWarrior Data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;
			PBViewSoulFragment soul = Data.GetSoul(soulConf.gid);
			PBViewHero heroWithSameGid = Data.GetHeroWithSameGid(soulConf.recruitHeroId);
			SetHeroName(heroWithSameGid);
			SpHeroQuality.gameObject.SetActive(value: true);
			SpHeroQuality.spriteName = UIUtils.GetUserPlayerFrameByQuality(heroWithSameGid.GetQuality());
			heroGid = heroWithSameGid.gid;
			// For a soul, the tip shows the reward count formatted into localized text_297.
			LabSoul2HeroTip.text = string.Format(MultilanguageMgr.GetMutiText("text_297"), BistroLotteryOneFrame.Instance.rewards[0].count);
		}
		mHeroModel = new HeroModuleUIItem(heroGid, 0, GoHeroRoot.transform, delegate(GameObject go)
		{
			GoLights.SetActive(value: true);
			PlayScorllEffect(enable: true);
			GoHeroBaseEffect.EnableParticleEffect("GUI");
			go.GetComponent<Animator>().CrossFade("stand", 0f);
		});
		yield return new WaitForSeconds(0.1f);
	}

	/// <summary>
	/// Runs both at the start of ShowUI and when recruit is clicked. The second call finds
	/// mHeroModel already null and only clears the tip, names and quality frame again.
	/// </summary>
	private void CleanHero()
	{
		if (mHeroModel != null)
		{
			HeroModuleUIItem.CleanItem(mHeroModel);
			mHeroModel = null;
			GoLights.SetActive(value: false);
			PlayScorllEffect(enable: false);
		}
		LabSoul2HeroTip.text = string.Empty;
		GoHeroNameV.SetActive(value: false);
		GoHeroNameH.SetActive(value: false);
		SpHeroQuality.gameObject.SetActive(value: false);
	}

	private void Stop()
	{
		ShowAnimation(enabled: false);
		StopAllCoroutines();
		App.Game.GUIFrameMgr.DeActive(GUIFrameID.BistroLotteryOneFrame);
	}

	/// <summary>
	/// Checks that the player can pay before any charged request is sent; if they cannot, the matching shop
	/// prompt or a toast is shown instead.
	/// </summary>
	private void OnRecuitButtonClick()
	{
		bool isCharged = false;
		CleanHero();
		if (BistroLotteryOneFrame.Instance.type == BistroLotteryType.ELottery)
		{
			if (BistroLotteryOneFrame.Instance.LotteryType == 0)
			{
				PBTavernConf tavernConf = App.Game.ConfigureMgr.GetTavernConf(0);
				// A tavern draw is charged if a cooldown is still running or the daily count is
				// used up. For example, 0 seconds left with 2 of 5 draws used gives a free draw,
				// and no gold check is made.
				isCharged = ((DataSysHeroRecruit.smallRecruitCDLeftSeconds > 0 || DataSysHeroRecruit.DailyCustomRecuritNum >= tavernConf.maxDailyCount) ? true : false);
				if (isCharged && !ShopFrame.Instance.HasEnoughGoldEx(tavernConf.cost.count))
				{
					ShopFrame.Instance.DealInsufficientGold();
				}
				else
				{
					SendRequest(isCharged);
				}
			}
			else
			{
				PBTavernConf tavernConf = App.Game.ConfigureMgr.GetTavernConf(1);
				// The elite tavern uses its own cooldown and counter and charges mojo instead of
				// gold.
				isCharged = ((DataSysHeroRecruit.middleRecruitCDLeftSeconds > 0 || DataSysHeroRecruit.DailyElitRecuritNum >= tavernConf.maxDailyCount) ? true : false);
				if (isCharged && !ShopFrame.Instance.HasEnoughMojoEx(tavernConf.cost.count))
				{
					ShopFrame.Instance.DealInsufficientMojo();
				}
				else
				{
					SendRequest(isCharged);
				}
			}
			// Tavern draws end here; everything below handles artifact draws.
			return;
		}
		DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
		List<PBArtifactLotteryConf> artifactLotteryConfs = App.Game.ConfigureMgr.GetArtifactLotteryConfs();
		// lacksArtifactCoin stays false for any other lottery type, so that case falls through to the
		// non-Ex artifact request.
		bool lacksArtifactCoin = false;
		bool isEx = false;
		if (BistroLotteryOneFrame.Instance.type == BistroLotteryType.EArtifactOne)
		{
			// With 90 artifact coins and a cost of 100, the toast text_2362 is shown and no
			// request is sent.
			lacksArtifactCoin = dataSysUser.ViewUser.artifactCoin < artifactLotteryConfs[0].cost.count;
		}
		else if (BistroLotteryOneFrame.Instance.type == BistroLotteryType.EArtifactOneEx)
		{
			lacksArtifactCoin = dataSysUser.ViewUser.artifactCoin < artifactLotteryConfs[1].cost.count;
			isEx = true;
		}
		if (lacksArtifactCoin)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2362"));
		}
		else
		{
			SendRequestArtifact(isEx);
		}
	}

	/// <summary>
	/// Only one of the two name labels is activated, chosen by whether the current language can be
	/// written vertically; CleanHero hides both before the next reveal.
	/// </summary>
	private void SetHeroName(PBViewHero viewHero)
	{
		if (MultilanguageMgr.GetCurrentLanguageStyle() == MultilanguageMgr.LanguageStyle.CanBeVertical)
		{
			GoHeroNameV.SetActive(value: true);
			GoHeroNameV.gameObject.GetComponent<UILabel>().text = viewHero.GetName();
			GoHeroNameV.gameObject.GetComponent<UILabel>().color = UIUtils.GetTextColorByHeroQuality(viewHero.GetQuality());
		}
		else
		{
			GoHeroNameH.SetActive(value: true);
			GoHeroNameH.gameObject.GetComponent<UILabel>().text = viewHero.GetName();
			GoHeroNameH.gameObject.GetComponent<UILabel>().color = UIUtils.GetTextColorByHeroQuality(viewHero.GetQuality());
		}
	}

	/// <summary>
	/// Each hero gid among the rewards is pushed to the rune data system. Only the tavern path
	/// calls this; artifact draws do not.
	/// </summary>
	private void CheckRune(List<PBViewUserReward> rewards)
	{
		DataSysRune dataSysRune = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_RUNE) as DataSysRune;
		foreach (PBViewUserReward reward in rewards)
		{
			if (reward.type.IsHero())
			{
				dataSysRune.PushNewHero(reward.type);
			}
		}
	}
}
