/*
 * Drives the hero detail screen. Awake copies widget references from an
 * XDataHeroInformationFrameWapper on the same object, and Start wires click, drag and toggle
 * handlers and starts loading a target model. The screen is split into attribute, skill, mastery,
 * equipment and soldier views, and each one fills itself from CurHero and the static
 * HeroInformationFrame.Hero, CurSkillIdx and CurSkillMode. Skill upgrades are checked locally by
 * GetSkillLevelUp or GetSkillMaxLevelUp before one request is sent, with isSending holding back
 * repeats. Mastery items gather in the static MasterItemInfos, are previewed through
 * UpdateMaterItem and an animated progress bar, and are committed by DoMaster. Soldier levels rise
 * locally and are sent as one difference by SendSoldierUpgradeMessageIfNeeded.
 */
using WarriorComp = LittleEmpire2.SkillPlayer.WarriorComp;
using StartEffectPlayer = LittleEmpire2.SkillPlayer.StartEffectPlayer;
using LittleEmpire2;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using LittleEmpire2.SkillPlayer;
using VALRORIO.Configs;
using VALRORIO;
using LittleEmpire2.UnityEx;
using LittleEmpire2.Base.Util;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using VALRORIO.Data;
using LittleEmpire2.GameLogic.UI;
using rpc;
using view;
using config;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.HttpMsgSender;
using PBViewSoul = view.PBViewSoulFragment;


public class HeroInformationFrameWapper : MonoBehaviour
{
	/// <summary>
	/// Minimum gap, in seconds of Time.time, between two soldier upgrade presses that both count.
	/// </summary>
	private const float MinSoldierUpgradeButtonPressDuration = 0.05f;
	private long HeroId;
	/// <summary>
	/// Warrior objects for the carried heroes. This one-slot array is replaced whole by
	/// CreateAllVALRORIOHeroInfos, and GetVALRORIOHero and GetFriends read it.
	/// </summary>
	private VALRORIO.Warrior[] VALRORIOHeros = new VALRORIO.Warrior[1];
	/// <summary>
	/// Hero currently on display. Start, the skill checks and the mastery code read its members
	/// directly, so it must be assigned before any of them runs. SetHeroModel and DoMaster assign
	/// it.
	/// </summary>
	private PBViewHero CurHero;
	public UILabel Desc;
	public UILabel Name;
	public UILabel Lv;
	public GameObject GoBreakOut;
	public UISprite OnBattleFieldFlag;
	public GameObject[] HeroEquips;
	public GameObject[] EquipsEffects;
	public TweenPosition[] WeaponAttTweens;
	public TweenPosition[] ClothAttTweens;
	public TweenPosition[] ArmetAttTweens;
	public TweenPosition[] DecorationLeftAttTweens;
	public TweenPosition[] DecorationRightAttTweens;
	public GameObject IconView;
	public GameObject AttrTab;
	public GameObject SkillTab;
	public GameObject TabFightAtlas;
	public GameObject GroupTab;
	public UIToggle ToggleHeroAttr;
	public UIToggle ToggleHeroSkill;
	public UIToggle ToggleHeroAtlas;
	public GameObject GoHeroAttrPanel;
	public GameObject GoHeroSkillPanel;
	public GameObject GoHeroAtlasPanel;
	public UILabel BattlePower;
	public UILabel BattlePowerAll;
	public UILabel Hp;
	public UILabel Atk;
	public UILabel Fq;
	public UILabel Def;
	public UILabel Mk;
	public UILabel AtkDistance;
	public UISprite Soul;
	public UILabel SoulLabel;
	public UIButton BtnSoul;
	public UISprite LevelUp;
	public UILabel LevelUpLable;
	public UIButton BtnLevelUp;
	public UISprite Xp;
	public UILabel XpLabel;
	public UILabel LvSkill;
	public UILabel LvNextSkill;
	public UILabel NameSkill;
	public UILabel DescSkill;
	public UILabel NextDescSkill;
	public UILabel EnergyLabel;
	public UILabel CDLabel;
	public GameObject BtnUpgradeSkill;
	public GameObject BtnUpgradeSkillOneClick;
	public GameObject GoldObj;
	public UILabel Gold;
	public UILabel SkillFrag;
	public UILabel CostItems;
	public UILabel NeedLv;
	public GameObject CostItemObj;
	public GameObject UpgradeGroup;
	public GameObject GoHeroModelRoot;
	public GameObject HeroRoot;
	public GameObject innerPanel;
	public GUIShowAnim guiShowAnim;
	/// <summary>
	/// Set by SetHeroAttr only when the config gives a nonzero soul count for the hero's star, and
	/// read by HeroImprove. With a zero count it keeps the value from the previous hero.
	/// </summary>
	bool NotEnoughSoul = false;
	private ParticleSystem[] particleSystem;
	private GameObject heroGo;
	private GameObject targetGo;
	/// <summary>
	/// Active view: 0 for attributes, 1 for skills, 3 for the soldier view. ShowSkill records a
	/// skill only while this is 1.
	/// </summary>
	private int currentTab;
	/// <summary>
	/// Gid of the skill chosen for the model preview. -1 means none, and ShowSkillWithoutTrans does
	/// nothing in that case.
	/// </summary>
	private int currentSkillId = -1;
	/// <summary>
	/// Warrior config gid that Start uses to build the target model, and that both model loaders
	/// write into the WarriorComp they add.
	/// </summary>
	private int targetGid = 22000004;
	/// <summary>
	/// Effect object spawned by PlayAnimation for the "play" animation. SetHeroSkill and
	/// SetHeroFollow destroy it when the view changes.
	/// </summary>
	private GameObject playEffect;
	private LittleEmpire2.SkillPlayer.CharMaker heroMaker;
	private LittleEmpire2.SkillPlayer.CharMaker targetMaker;
	public UISprite HeroTypeIcon;
	public GameObject SkillUpgradeEffect;
	public GameObject SkillUpgradeAllInOneEffect;
	public GameObject AllEquipUp;
	/// <summary>
	/// The XData component that Awake copied references from. It stays null when there is none.
	/// </summary>
	private XDataHeroInformationFrameWapper baseType;
	private PBViewHero previousHero;

	public UITable TableToggles;
	public UITable TableSkillCosts;
	public UITable TableSkillButtons;
	public UIToggle ToggleSkill;
	public UIToggle TogglePVE;
	public UIToggle TogglePVP;
	public GameObject[] SkillObjs;
	public GameObject[] SkillsPVE;
	public GameObject[] SkillsPVP;
	public GameObject GoSkills;
	public GameObject GoSkillsPVE;
	public GameObject GoSkillsPVP;
	public GameObject GoEffect;
	/// <summary>
	/// Time.time of the last soldier upgrade press that counted.
	/// </summary>
	private float lastSoldierUpgradeButtonPressTime;
	/// <summary>
	/// Local positions of the energy and cooldown labels, captured in Awake. InitiateSkillUI needs
	/// them because it moves the cooldown label into the energy label's place for some trigger
	/// types and back again for others.
	/// </summary>
	private Vector3 EnergyLabelPos;
	private Vector3 CDLabelPos;
	/// <summary>
	/// Hero whose soldier level is being raised locally. SetHeroFollow sets it.
	/// </summary>
	private PBViewHero soldierUpgradeHero;
	/// <summary>
	/// Soldier level recorded when the soldier view opened, or after the last send. The amount sent
	/// is the hero's current soldier level minus this value.
	/// </summary>
	private int soldierHeroPreupgradeLevel;
	private int skillIncrease;
	private List<Ability>[] previousSoldierAbilities = new List<Ability>[2];

	private void ShowSkillUpgradeEffect()
	{

	}

	/// <summary>
	/// Runs after Awake has copied the widget references, so every UI field used here must already
	/// be set. It also reads CurHero.gid, which means CurHero has to be assigned before the first
	/// frame.
	/// </summary>
	private void Start()
	{
		float b = Time.realtimeSinceStartup;
		// Lets innerPanel cancel out the show animation's scale through OnScaleUpdate.
		guiShowAnim.ScaleUpdateCallback += OnScaleUpdate;
		b = Time.realtimeSinceStartup;
		config.PBWarriorItemConf targetConf = App.Game.ConfigureMgr.GetWarriorConf(targetGid);
		// The target model loads asynchronously and OnLoadTargetModel receives it. It stays hidden
		// until a skill preview needs it.
		targetMaker = new LittleEmpire2.SkillPlayer.CharMaker(targetConf, OnLoadTargetModel);
		targetMaker.Make();
		b = Time.realtimeSinceStartup;
		UIEventListener.Get(OnBattleFieldFlag.gameObject).onClick = delegate (GameObject go)
		{
			// Opens the hero chooser in battle mode, with the displayed hero marked as the one to
			// replace.
			LittleEmpire2.GameLogic.UI.HeroChooseFrame.Instance.OpenType = LittleEmpire2.GameLogic.UI.HeroChooseFrame.TypeForHeroBattle;
			LittleEmpire2.GameLogic.UI.HeroChooseFrame.ReplaceHero = LittleEmpire2.GameLogic.UI.HeroInformationFrame.Hero;
			App.Game.GUIFrameMgr.Active(272);
		};

		UIEventListener.Get(BtnLevelUp.gameObject).onClick = delegate (GameObject go)
		{
			UIUtils.OnIconClickShowTips(50000001, 0, true, 0, 0);
		};

		UIEventListener.Get(GoHeroModelRoot.gameObject).onDrag = delegate (GameObject go, Vector2 delta)
		{
			// Turns the model root around the vertical axis by the horizontal drag distance in
			// degrees, with the sign flipped. Dragging 30 units to the right turns it by -30.
			GoHeroModelRoot.transform.Rotate(Vector3.up, -delta.x);
		};
		
		UIEventListener.Get(BtnRune.gameObject).onClick = delegate(GameObject go)
		{
			App.Game.GUIFrameMgr.Active(326);
		};

		// NGUI raises onChange both when a toggle turns on and when it turns off. Each handler
		// therefore checks that the skill view and its own toggle are both on before it rebuilds
		// the list.
		EventDelegate.Add(ToggleSkill.onChange, delegate()
		{
			if (ToggleHeroSkill.value && ToggleSkill.value)
				this.ShowSkills();
		});

		EventDelegate.Add(TogglePVE.onChange, delegate()
		{
			if (ToggleHeroSkill.value && TogglePVE.value)
			{
				this.ShowPVESkills();
				// The mode is stored statically so SetHeroSkill can reopen the same PVE or PVP
				// list the next time the skill view is built.
				HeroInformationFrame.CurSkillMode = 0;
			}
		});

		EventDelegate.Add(TogglePVP.onChange, delegate()
		{
			if (ToggleHeroSkill.value && TogglePVP.value)
			{
				this.ShowPVPSkills();
				HeroInformationFrame.CurSkillMode = 1;
			}
		});

		EventDelegate.Add(ToggleHeroAttr.onChange, delegate()
		{
		});

		EventDelegate.Add(ToggleHeroSkill.onChange, delegate()
		{
		});

		b = Time.realtimeSinceStartup;
		DataSysUser dataSys = App.Game.DataSysMgr.DataSysUser;
		// Passes the displayed hero's gid to the user data system, then refreshes the main UI
		// values so they reflect the change.
		dataSys.SetHeroLevelUpStatus(CurHero.gid);
		MainUIFrame.Instance.UpdateMainUIValue();
	}

	/// <summary>
	/// Returns the selected slot's current skill level, counted from 0, when a one-level upgrade is
	/// allowed. It returns -1 after showing the reason when it is not, and also when CurSkillIdx is
	/// outside 1..4, because no config is then found. The caller sends a one-level request, and
	/// OnSkillLevelUpDone turns this value into the new level it displays.
	/// </summary>
	private int GetSkillLevelUp()
	{
		config.PBSkillConf pbs = null;
		PBViewSkill skill = new PBViewSkill();
		int nextLevelSkillId = 0;
		DataSysUser sys = App.Game.DataSysMgr.DataSysUser;

		if (HeroInformationFrame.CurSkillIdx == 1)
		{
			// For the main character the level comes from the user's main-character skill list,
			// matched by the slot's gid. For other heroes it comes from the skillNLevel field of
			// HeroInformationFrame.Hero.
			if (CurHero.IsMainCharacter())
			{
				skill = sys.GetMainCharViewSkills().Find(delegate (PBViewSkill e)
				{ return e.gid == HeroInformationFrame.Hero.skill1Gid; });
			}
			else
			{
				skill.level = HeroInformationFrame.Hero.skill1Level;
			}
			pbs = App.Game.ConfigureMgr.GetSkillConf(HeroInformationFrame.Hero.skill1Gid);
		}
		else if (HeroInformationFrame.CurSkillIdx == 2)
		{
			if (CurHero.IsMainCharacter())
			{
				skill = sys.GetMainCharViewSkills().Find(delegate (PBViewSkill e)
				{ return e.gid == HeroInformationFrame.Hero.skill2Gid; });
			}
			else
			{
				skill.level = HeroInformationFrame.Hero.skill2Level;
			}
			pbs = App.Game.ConfigureMgr.GetSkillConf(HeroInformationFrame.Hero.skill2Gid);
		}
		else if (HeroInformationFrame.CurSkillIdx == 3)
		{
			if (CurHero.IsMainCharacter())
			{
				skill = sys.GetMainCharViewSkills().Find(delegate (PBViewSkill e)
				{ return e.gid == HeroInformationFrame.Hero.skill3Gid; });
			}
			else
			{
				skill.level = HeroInformationFrame.Hero.skill3Level;
			}
			pbs = App.Game.ConfigureMgr.GetSkillConf(HeroInformationFrame.Hero.skill3Gid);
		}
		else if (HeroInformationFrame.CurSkillIdx == 4)
		{
			if (CurHero.IsMainCharacter())
			{
				skill = sys.GetMainCharViewSkills().Find(delegate (PBViewSkill e)
				{ return e.gid == HeroInformationFrame.Hero.skill4Gid; });
			}
			else
			{
				skill.level = HeroInformationFrame.Hero.skill4Level;
			}
			pbs = App.Game.ConfigureMgr.GetSkillConf(HeroInformationFrame.Hero.skill4Gid);
		}

		// Despite its name, this variable holds the current skill level and not an id.
		nextLevelSkillId = skill.level;

		// A missing newLevelConf stops the upgrade here, before any cost is checked.
		if (pbs == null || pbs.newLevelConf == null)
		{
			// max level, can not upgrade
			return -1;
		}

		if (CurHero.IsMainCharacter())
		{
			if (pbs.newLevelConf.needUserLevel > HeroInformationFrame.Hero.level)
			{

				UICommon.ShowMessageBox(string.Format(MultilanguageMgr.GetMutiText("text_420"), pbs.newLevelConf.needUserLevel.ToString()));
				SetSkillUpgradeEffect(false);
				return -1;
			}
		}

		// The skill may not run too far ahead of the hero. With hero level 10 and maxLevelRange 2,
		// skill level 12 gives 10 - 12 = -2 <= -2, which is blocked, while skill level 11 gives -1
		// and passes. In short, the skill level must stay below the hero level plus maxLevelRange.
		if (CurHero.level - nextLevelSkillId <= -pbs.newLevelConf.maxLevelRange)
		{
			UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_418"));
			SetSkillUpgradeEffect(false);
			return -1;
		}

		// Only the main character spends skill books. Other heroes pay gold alone.
		if (CurHero.IsMainCharacter())
		{
			int costItemCount = pbs.GetCostItem(nextLevelSkillId);
			if (App.Game.DataSysMgr.DataSysUser.GetSkillBookCount() < costItemCount)
			{
				UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1624"), 0.0f);
				return -1;
			}
		}
		int needGold = pbs.GetCostGold(nextLevelSkillId);
		DataSysUser userSys = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
		if (userSys.ViewUser.gold < needGold)
		{

			ShopFrame.Instance.DealInsufficientGold();
			return -1;
		}

		return nextLevelSkillId;
	}

	/// <summary>
	/// Works out how many levels the one-click upgrade should add, or returns -1 after showing a
	/// reason. It uses the same slot lookup, config check, user-level check and range check as
	/// GetSkillLevelUp. On top of those it caps the result by hero level, by the gold and book
	/// limits from the config helpers, and by the remaining range.
	/// </summary>
	private int GetSkillMaxLevelUp()
	{
		config.PBSkillConf pbs = null;
		PBViewSkill skill = new PBViewSkill();
		int nextLevelSkillId = 0;
		DataSysUser sys = App.Game.DataSysMgr.DataSysUser;

		if (HeroInformationFrame.CurSkillIdx == 1)
		{
			if (CurHero.IsMainCharacter())
			{
				skill = sys.GetMainCharViewSkills().Find(delegate (PBViewSkill e)
				{ return e.gid == HeroInformationFrame.Hero.skill1Gid; });
			}
			else
			{
				skill.level = HeroInformationFrame.Hero.skill1Level;
			}
			pbs = App.Game.ConfigureMgr.GetSkillConf(HeroInformationFrame.Hero.skill1Gid);
		}
		else if (HeroInformationFrame.CurSkillIdx == 2)
		{
			if (CurHero.IsMainCharacter())
			{
				skill = sys.GetMainCharViewSkills().Find(delegate (PBViewSkill e)
				{ return e.gid == HeroInformationFrame.Hero.skill2Gid; });
			}
			else
			{
				skill.level = HeroInformationFrame.Hero.skill2Level;
			}
			pbs = App.Game.ConfigureMgr.GetSkillConf(HeroInformationFrame.Hero.skill2Gid);
		}
		else if (HeroInformationFrame.CurSkillIdx == 3)
		{
			if (CurHero.IsMainCharacter())
			{
				skill = sys.GetMainCharViewSkills().Find(delegate (PBViewSkill e)
				{ return e.gid == HeroInformationFrame.Hero.skill3Gid; });
			}
			else
			{
				skill.level = HeroInformationFrame.Hero.skill3Level;
			}
			pbs = App.Game.ConfigureMgr.GetSkillConf(HeroInformationFrame.Hero.skill3Gid);
		}
		else if (HeroInformationFrame.CurSkillIdx == 4)
		{
			if (CurHero.IsMainCharacter())
			{
				skill = sys.GetMainCharViewSkills().Find(delegate (PBViewSkill e)
				{ return e.gid == HeroInformationFrame.Hero.skill4Gid; });
			}
			else
			{
				skill.level = HeroInformationFrame.Hero.skill4Level;
			}
			pbs = App.Game.ConfigureMgr.GetSkillConf(HeroInformationFrame.Hero.skill4Gid);
		}

		nextLevelSkillId = skill.level;

		if (pbs == null || pbs.newLevelConf == null)
		{
			// max level, can not upgrade
			return -1;
		}

		Debug.Log("---> skillLevel:" + nextLevelSkillId);
		Debug.Log("---> needUserLevel:" + pbs.newLevelConf.needUserLevel);
		Debug.Log("---> maxLevelRange:" + (-pbs.newLevelConf.maxLevelRange));

		if (CurHero.IsMainCharacter())
		{
			if (pbs.newLevelConf.needUserLevel > HeroInformationFrame.Hero.level)
			{

				UICommon.ShowMessageBox(string.Format(MultilanguageMgr.GetMutiText("text_420"), pbs.newLevelConf.needUserLevel.ToString()));
				SetSkillUpgradeAllInOneEffect(false);
				return -1;
			}
		}

		if (CurHero.level - nextLevelSkillId <= -pbs.newLevelConf.maxLevelRange)
		{
			UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_418"));
			SetSkillUpgradeAllInOneEffect(false);
			return -1;
		}

		int ownedItemCount = 0, needGold = 0, maxTmpLevel = 0, maxTmpLevelGoldCount = 0;

		// Fills needGold and maxTmpLevelGoldCount from the config for the current level. needGold
		// then serves as a cap on the level count, and a maxTmpLevelGoldCount of zero is treated
		// as not enough gold.
		pbs.GetMaxUpgradeLevel(nextLevelSkillId, ref needGold, ref maxTmpLevelGoldCount);

		if (CurHero.IsMainCharacter())
		{

			pbs.GetMaxCostItem(nextLevelSkillId, ref ownedItemCount, ref maxTmpLevel);

		}
		else
		{

			// Heroes other than the main character spend no books. Copying the gold cap into the
			// item cap means the item cap never narrows the Min below.
			ownedItemCount = needGold;

		}

		int minMaxLevel = 0;

		// The result is the smallest of hero level, item cap and gold cap, then cut down by the
		// range left. Take hero level 10, skill level 3, maxLevelRange 2, a gold cap of 5 and an
		// item cap of 7: min(10, 7, 5) = 5, and the range left is 10 - 3 + 2 = 9, so 5 levels are
		// sent.
		minMaxLevel = Mathf.Min(CurHero.level, Mathf.Min(ownedItemCount, needGold));

		minMaxLevel = Mathf.Min(minMaxLevel, (int)(CurHero.level - nextLevelSkillId + pbs.newLevelConf.maxLevelRange));

		Debug.Log("---> minMaxLevel:" + minMaxLevel);

		// The gold shortage is checked before the book shortage, so when both apply only the shop
		// prompt appears.
		if (maxTmpLevelGoldCount == 0)
		{
			ShopFrame.Instance.DealInsufficientGold();
			return -1;
		}

		if (CurHero.IsMainCharacter() && maxTmpLevel == 0)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1624"), 0.0f);
			return -1;
		}

		if (minMaxLevel == 0)
		{
			UICommon.ShowMessageBox(String.Format(MultilanguageMgr.GetMutiText("text_417"), pbs.newLevelConf.needUserLevel.ToString()));
			SetSkillUpgradeAllInOneEffect(false);
			return -1;
		}

		return minMaxLevel;
	}

	/// <summary>
	/// A positive _float in the message asks for the confirmation box after the upgrade.
	/// </summary>
	private void OnSkillLevelUpHandler(LittleEmpire2.GameLogic.UI.QuickParamMsg msg)
	{
		OnSkillLevelUp(msg._float > 0.0f ? true : false);
	}

	/// <summary>
	/// Set while a skill upgrade request is in flight, so a second one is not sent. It is cleared
	/// only in the branch of the reply that reports success.
	/// </summary>
	bool isSending = false;

	private void OnSkillLevelUp(bool showToast)
	{
		// The check runs before isSending is tested, so its messages still show while a request is
		// pending.
		int levelUp = GetSkillLevelUp();

		if (isSending == false && levelUp != -1)
		{
			isSending = true;
			// The level count is 1, and TogglePVP.value tells the server which skill set the
			// request belongs to.
			LittleEmpire2.GameLogic.HttpMsgSender.Http_HeroManagemnet_Sender.SendPBEnhanceHeroSkillMessage(CurHero.id, HeroInformationFrame.CurSkillIdx, 1, TogglePVP.value, delegate (PBBaseMessage msgReq, PBBaseMessage msgRsp)
			{
				if (msgRsp.enhanceHeroSkill.commonResponse.success)
				{
					OnSkillLevelUpDone(levelUp, showToast);
					isSending = false;
				}
			});
		}
	}

	private void OnSkillUpOneClick()
	{
		int levelUp = GetSkillMaxLevelUp();

		if (isSending == false && levelUp != -1)
		{
			isSending = true;
			// Sends the whole level count worked out by GetSkillMaxLevelUp in one request.
			LittleEmpire2.GameLogic.HttpMsgSender.Http_HeroManagemnet_Sender.SendPBEnhanceHeroSkillMessage(CurHero.id, HeroInformationFrame.CurSkillIdx, levelUp, TogglePVP.value, delegate (PBBaseMessage msgReq, PBBaseMessage msgRsp)
			{
				if (msgRsp.enhanceHeroSkill.commonResponse.success)
				{
					OnSkillOneClickLevelUpDone(levelUp);
					isSending = false;
				}
			});
		}
	}

	/// <summary>
	/// levelUp is the level from before the upgrade, counted from 0. Adding 2 gives the new level
	/// counted from 1: an old level of 4 becomes level 5, shown as "6".
	/// </summary>
	private void OnSkillLevelUpDone(int levelUp, bool showToast)
	{
		if (showToast)
		{
			string str = MultilanguageMgr.GetMutiText("text_874").Replace("{0}", (levelUp + 2).ToString());
			UICommon.ShowMessageBox(str);
		}

		// The sound only starts when it is not already playing, so quick repeats do not stack.
		if (!App.SoundMgr.IsAudioPlaying(AudioResources.levelup))
			App.SoundMgr.Play(AudioResources.levelup, false, false, 1.0f);

		GameObject[] buttons = SkillObjs;

		// The main character's buttons live in the PVE or PVP array, depending on the toggle.
		// Other heroes use SkillObjs. Either way the array index is the 1-based CurSkillIdx minus
		// 1.
		if (HeroInformationFrame.Hero.IsMainCharacter())
			buttons = TogglePVE.value ? SkillsPVE : SkillsPVP;

		buttons[HeroInformationFrame.CurSkillIdx - 1].GetComponent<SkillItem>().GoEffect.EnableParticleEffect("UI2");

	}

	private void OnSkillOneClickLevelUpDone(int inc)
	{
		// inc is the number of levels added, as sent in the request.
		string str = MultilanguageMgr.GetMutiText("text_1716").Replace("{0}", inc.ToString());
		UICommon.ShowMessageBox(str);

		if (!App.SoundMgr.IsAudioPlaying(AudioResources.levelup))
			App.SoundMgr.Play(AudioResources.levelup, false, false, 1.0f);

		GameObject[] buttons = SkillObjs;

		if (HeroInformationFrame.Hero.IsMainCharacter())
			buttons = TogglePVE.value ? SkillsPVE : SkillsPVP;

		buttons[HeroInformationFrame.CurSkillIdx - 1].GetComponent<SkillItem>().GoEffect.EnableParticleEffect("UI2");
	}

	private void OnDestroy()
	{
		// Soldier levels raised locally are sent before the screen goes away, so they are not
		// lost.
		this.SendSoldierUpgradeMessageIfNeeded();
		DestroyModel();
	}

	private void ShowSkillBookDesc()
	{
		UIUtils.OnIconClickShowTips(50000002, 0, true, 0, 0);
	}
	

	public GameObject PanelObj;
	public GameObject MasterPanelObj;
	public UILabel MasterHp;
	public UILabel MasterAtk;
	public UILabel MasterFq;
	public UILabel MasterDef;
	public UILabel MasterMk;
	public UILabel MasterLv;
	public UISprite MasterXp;
	public UILabel MasterXpVal;
	public GameObject Grid;
	public GameObject MasterItem;
	public UILabel LabMasterGold;
	public UILabel InfoMasterLv;
	public UILabel NextAddVal;
	public UISprite NextSprite;
	public UILabel NextAttrName;
	public UISprite Star;
	public GameObject BreakStar;
	public UILabel UpgradeDesc;
	public GameObject ImpBtnEffect;
	public GameObject GoLevelUpTweenEffect;
	public GameObject SkillIndicator;
	public GameObject GotoShop;
	public static List<MasterItemInfo> MasterItemInfos = new List<MasterItemInfo>();
	public static int MasterGold = 0;
	public TweenPosition[] AtkAttTweens;
	public TweenPosition[] DefAttTweens;
	public TweenPosition[] HpAttTweens;
	public TweenPosition[] FqAttTweens;
	public TweenPosition[] MkAttTweens;
	public GameObject SkillManageBtn;
	public GameObject SkillMgrIndicator;
	public GameObject FateBtn;
	public GameObject FateIndicator;
	public UIButton BtnRune;
	public UISprite SpRuneIndictor;

	public void ShowMasterPanel()
	{
		// The attribute panel is hidden by scaling it to zero, not by deactivating it, so its
		// objects stay active.
		PanelObj.transform.localScale = Vector3.zero;
		MasterPanelObj.transform.localScale = Vector3.one;
		InitMasterPanel();
	}

	/// <summary>
	/// Fills the mastery bonus labels by adding up the config values for the first masteryLevel
	/// steps, grouped by ability type. With masteryLevel 3, abilities [HP, ATTACK, HP] and values
	/// [10, 5, 20], HP shows "+30" and attack "+5". Types other than the five listed are skipped.
	/// </summary>
	private void SetAbiValue()
	{
		PBWarriorItemConf hconf = App.Game.ConfigureMgr.GetWarriorConf(CurHero.gid);
		// masteryType is 1-based, which is why 1 is subtracted to get the typeConf entry.
		List<int> AbiValList = App.Game.ConfigureMgr.Cfg.heroMasterConf.typeConf[hconf.masteryType - 1].value;
		List<PBAbilityType> AbiTypeList = App.Game.ConfigureMgr.Cfg.heroMasterConf.typeConf[hconf.masteryType - 1].ability;

		int HpVal = 0;
		int AtkVal = 0;
		int FqVal = 0;
		int DefVal = 0;
		int MkVal = 0;

		if (CurHero.masteryLevel > 0)
		{
			for (int i = 0; i <= (CurHero.masteryLevel - 1); i++)
			{
				switch (AbiTypeList[i])
				{
					case PBAbilityType.HP:
						HpVal += AbiValList[i];
						break;
					case PBAbilityType.ATTACK:
						AtkVal += AbiValList[i];
						break;
					case PBAbilityType.AP:
						FqVal += AbiValList[i];
						break;
					case PBAbilityType.PHYSICAL_ARMOR:
						DefVal += AbiValList[i];
						break;
					case PBAbilityType.MAGIC_ARMOR:
						MkVal += AbiValList[i];
						break;
				}
			}
		}

		MasterHp.text = "+" + HpVal.ToString();
		MasterAtk.text = "+" + AtkVal.ToString();
		MasterFq.text = "+" + FqVal.ToString();
		MasterDef.text = "+" + DefVal.ToString();
		MasterMk.text = "+" + MkVal.ToString();
	}

	private void SetAbiAddValue(PBAbilityType Type, int Val)
	{
		PBAttributeConf aconf = App.Game.ConfigureMgr.GetAttributeConf(Type);

		NextSprite.spriteName = aconf.icon;
		NextAttrName.text = MultilanguageMgr.GetMutiText(aconf.nameId);
		NextAddVal.text = "+" + Val.ToString();
	}

	/// <summary>
	/// Mastery item icons created by InitMasterPanel, keyed by the order they were created in.
	/// </summary>
	public Dictionary<int, GameObject> MasterItemObjs = new Dictionary<int, GameObject>();
	/// <summary>
	/// False while UpdateMaterItemProgress is still animating. OnHeroMaster refuses to run until it
	/// is true again.
	/// </summary>
	bool MaterProgressDone = true;
	/// <summary>
	/// Rebuilds the mastery panel from scratch: it clears the selected items and the gold, destroys
	/// the old icons, and redraws totals, the next step, the experience bar and the item grid.
	/// </summary>
	public void InitMasterPanel()
	{
		MasterGold = 0;
		MasterItemInfos.Clear();
		ClearMasterItemList();
		SetAbiValue();
		PBWarriorItemConf hconf = App.Game.ConfigureMgr.GetWarriorConf(CurHero.gid);
		List<int> AbiValList = App.Game.ConfigureMgr.Cfg.heroMasterConf.typeConf[hconf.masteryType - 1].value;
		List<PBAbilityType> AbiTypeList = App.Game.ConfigureMgr.Cfg.heroMasterConf.typeConf[hconf.masteryType - 1].ability;
		// Entry masteryLevel is the next step, because entries 0 to masteryLevel - 1 are already
		// counted by SetAbiValue.
		SetAbiAddValue(AbiTypeList[CurHero.masteryLevel], AbiValList[CurHero.masteryLevel]);
		MasterLv.text = CurHero.masteryLevel.ToString();
		float ExpTotal;
		// The exp table is cumulative: exp[L] is the total needed to finish level L. The size of
		// the current level is exp[L] - exp[L-1], or exp[0] at level 0. With exp [100, 250], level
		// 1 spans 150.
		if (CurHero.masteryLevel == 0)
		{
			ExpTotal = App.Game.ConfigureMgr.Cfg.heroMasterConf.exp[CurHero.masteryLevel];
		}
		else
		{
			ExpTotal = App.Game.ConfigureMgr.Cfg.heroMasterConf.exp[CurHero.masteryLevel] - App.Game.ConfigureMgr.Cfg.heroMasterConf.exp[CurHero.masteryLevel - 1];
		}
		// masteryXp is the experience within the current level. The bar's x scale is that share,
		// for example 75 / 150 = 0.5.
		float ExpPer = CurHero.masteryXp / ExpTotal;
		MasterXp.gameObject.transform.localScale = new Vector3(ExpPer, 1, 1);
		MasterXpVal.text = CurHero.masteryXp.ToString() + "/" + ExpTotal.ToString();
		DataSysUser dataSys = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
		int GridIndex = 0;
		foreach (PBViewItem Item in dataSys.ViewUser.items)
		{
			PBItemConf iconf = App.Game.ConfigureMgr.GetItemConf(Item.gid);
			if (iconf == null)
			{
				Debug.Log(Item.gid + "conf is null");
				continue;
			}
			// Only mastery items get an icon. Items with no config are logged and skipped.
			if (iconf.type == (int)LittleEmpire2.GameLogic.ITEM_TYPE.IT_MASTERY_ITEM)
			{
				GameObject ItemObj = (GameObject)GameObject.Instantiate(MasterItem);
				ItemObj.SetActive(true);
				ItemObj.transform.parent = Grid.transform;
				ItemObj.transform.localPosition = Vector3.zero;
				ItemObj.transform.localScale = Vector3.one;
				ItemObj.GetComponent<VipRewardItem>().InitVipRewardInfo(Item.gid, Item.count);
				MasterItemObjs.Add(GridIndex, ItemObj);
				GridIndex++;
			}
		}
		// When the user owns no mastery items, a link to the shop is shown in their place.
		if (GridIndex > 0)
		{
			GotoShop.SetActive(false);
		}
		else
		{
			GotoShop.SetActive(true);
		}
		// Lays the grid out again and resets the scroll view, so the new icons start at the top.
		Grid.GetComponent<UIGrid>().repositionNow = true;

		UIScrollView scrollView = Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
		scrollView.ResetPosition();
	}

	void OnGoToShop()
	{
		App.Game.GUIFrameMgr.Active(335);
	}

	private void ClearMasterItemList()
	{
		if (MasterItemObjs.Count == 0)
		{
			return;
		}
		foreach (GameObject Item in MasterItemObjs.Values)
		{
			// DestroyImmediate removes the icons at once. Destroy would leave them in place until
			// the end of the frame, where the grid repositioning in the same frame would still see
			// them.
			DestroyImmediate(Item);
		}
		MasterItemObjs.Clear();
	}

	void OnScaleUpdate(float size)
	{
		// Cancels the parent's animated scale. A size of 0.5 gives this panel a scale of 2, so it
		// keeps its on-screen size.
		innerPanel.transform.localScale = Vector3.one/size;
	}

	public void SetSkillUpgradeEffect(bool bShow)
	{
		SkillUpgradeEffect.SetActive(bShow);
	}

	public void SetSkillUpgradeAllInOneEffect(bool bShow)
	{
		SkillUpgradeAllInOneEffect.SetActive(bShow);
	}

	public void PlayEffect()
	{

	}

	/// <summary>
	/// Releases both models. The hero list refresh happens only when that frame is active, and the
	/// hero model item is cleaned last.
	/// </summary>
	public void OnClose()
	{
		DestroyModel();

		if (App.Game.GUIFrameMgr.IsActive(276))
		{
			HeroListFrame.Instance.CallWapperFunction("RefreshCurrentList", null);
		}
		HeroModuleUIItem.CleanItem(heroModel);
	}

	private void OnDrag(Vector2 delta)
	{

	}

	void SetActiveTab(int Tab)
	{
		DataSysUser dataSys = App.Game.DataSysMgr.DataSysUser;
		int reqLevel = App.Game.ConfigureMgr.Cfg.globalConf.formationStartLevel;

		// Both toggles are cleared first so only one ends up on. Tab 2 leaves both off.
		ToggleHeroAttr.value = false;
		ToggleHeroSkill.value = false;
		currentTab = Tab;
		if (Tab == 0)
		{
			ToggleHeroAttr.value = true;
		}
		else if (Tab == 1)
		{
			ToggleHeroSkill.value = true;
		}
		else if (Tab == 2)
		{
		}
	}

	private void DestroyModel()
	{
		DestroyHeroModel();
		DestroyTargetModel();
	}

	private void DestroyHeroModel()
	{
		// The makers own the loaded models. Clearing them releases the objects, and the references
		// are then set to null so no later call uses them.
		if (heroMaker != null)
			heroMaker.Clear();
		heroGo = null;
	}

	private void DestroyTargetModel()
	{
		if (targetMaker != null)
			targetMaker.Clear();
		targetGo = null;
	}

	private void ShowChooseHero(int Flag)
	{
		// The battle flag follows the battle state only for heroes other than the main character.
		if (!HeroInformationFrame.Hero.IsMainCharacter())
			OnBattleFieldFlag.gameObject.SetActive(HeroInformationFrame.Hero.IsInBattleState());
	}

	HeroModuleUIItem heroModel;
	/// <summary>
	/// Shows the given hero. When the gid matches the current one, it only refreshes the equipment,
	/// name, stars, type and level labels and keeps the loaded model. Otherwise it rebuilds the
	/// model and switches the buttons that differ for the main character. Identity here is the gid,
	/// not the hero's instance id.
	/// </summary>
	private void SetHeroModel(PBViewHero Hero)
	{
		if (CurHero != null && CurHero.gid == Hero.gid)//Refresh Equip
		{
			RefreshHeroEquipAll(Hero);
			RefreshHeroName(Hero);
			RefreshHeroBreakStar(Hero);
			RefreshHeroType(Hero);
			RefreshHeroXP(Hero);
			return;
		}

		CurHero = Hero;
		HeroModuleUIItem.CleanItem(heroModel);
		heroModel = new HeroModuleUIItem(Hero.gid, Hero.GetSex(), GoHeroModelRoot.transform, delegate(GameObject go)
		{
			Animator ator = go.GetComponent<Animator>();
			// AlwaysAnimate keeps the animator running even when the renderers are culled, so the
			// stand animation does not freeze.
			ator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
			LittleEmpire2.SkillPlayer.WarriorComp warriorComp = go.AddComponent<LittleEmpire2.SkillPlayer.WarriorComp>();
			go.AddComponent<LittleEmpire2.SkillPlayer.HitEffectPlayer>();
			warriorComp.PlayStand();
		});
		if (Hero.IsMainCharacter())
		{
			SkillManageBtn.SetActive(true);
			TableSkillButtons.Reposition();
			OnBattleFieldFlag.gameObject.SetActive(false);
			FateBtn.SetActive(true);
		}
		else
		{
			SkillManageBtn.SetActive(false);
			TableSkillButtons.Reposition();
			// The flag's visibility comes from HeroInformationFrame.Hero, not from the Hero
			// argument, so both are expected to refer to the same hero.
			OnBattleFieldFlag.gameObject.SetActive(HeroInformationFrame.Hero.IsCarriedHero());
			FateBtn.SetActive(false);
		}
		RefreshHeroEquipAll(Hero);//v10刷新装备显示
		RefreshHeroName(Hero);
		RefreshHeroBreakStar(Hero);
		RefreshHeroType(Hero);
		RefreshHeroXP(Hero);
		DataSysWarrior warrior = App.Game.DataSysMgr.GetDataSys(200) as DataSysWarrior;
		// The battle flag turns gray when this hero is not among the carried heroes.
		OnBattleFieldFlag.SetSpriteInGray(!warrior.IsWarriorCarriedHeros(Hero.id));
	}

	private void RefreshHeroXP(PBViewHero hero)
	{
		// Levels are stored from 0 and shown from 1.
		XpLabel.text = (hero.level + 1).ToString();
	}

	private void RefreshHeroType(PBViewHero hero)
	{
		PBWarriorItemConf wconf = App.Game.ConfigureMgr.GetWarriorConf(hero.gid);
		HeroTypeIcon.spriteName = UIUtils.GetHeroNewTypeIcon(wconf.type);
	}

	private void RefreshHeroName(PBViewHero hero)
	{
		PBWarriorItemConf hconf = App.Game.ConfigureMgr.GetWarriorConf(hero.gid); 
		// The upgrade count is appended only when it is not zero. Upgrade 3 shows as "Name + 3".
		Name.text = hero.GetName() + (hero.upgrade == 0 ? string.Empty : " + " + hero.upgrade); 
		Name.color = UIUtils.GetTextColorByHeroQuality(hconf.GetQuality());
		InfoMasterLv.text = hero.masteryLevel.ToString();
		Desc.text = MultilanguageMgr.GetMutiText(hconf.descId);
	}

	private void RefreshHeroBreakStar(PBViewHero hero)
	{
		RichIconView starCountText = GoBreakOut.GetComponent<RichIconView>();
		starCountText.SetStarCount(hero.star+1);
	}

	/// <summary>
	/// Shows the equip-all button once the user level reaches the config threshold and at least one
	/// of the five equipped items is below the user's level. The || stops at the first item that
	/// qualifies.
	/// </summary>
	private void RefreshHeroEquipAll(PBViewHero hero)
	{
		DataSysUser dataSys = App.Game.DataSysMgr.DataSysUser;
		int reqLevel = App.Game.ConfigureMgr.Cfg.globalConf.allEquipUpOpenLevel;

		if (dataSys.ViewUser.level >= reqLevel
			&& (CanUpgradeEquip(hero, hero.weaponId)
			|| CanUpgradeEquip(hero, hero.clothId)
			|| CanUpgradeEquip(hero, hero.armetId)
			|| CanUpgradeEquip(hero, hero.decorationLeftId)
			|| CanUpgradeEquip(hero, hero.decorationRightId)))
		{
			AllEquipUp.SetActive(true);
		}
		else
		{
			AllEquipUp.SetActive(false);
		}
	}

    /// <summary>
    /// Shows the suit bonuses for the set that the given equipment belongs to. If that suit's
    /// effect is not active, it goes straight to the destiny tip.
    /// </summary>
    private void ShowSuiteTip(long equipId)
    {
        DataSysItem sys = App.Game.DataSysMgr.GetDataSys(201) as DataSysItem;
        PBEquipConf pbc = App.Game.ConfigureMgr.GetEquipConf(sys.GetEquip(equipId).gid);
        PBViewHero hero = HeroInformationFrame.Hero;

        if (pbc == null || hero == null)
            return;

        var suitParts = GameLogicUtil.GetHeroWaredSuits(hero, pbc.suitId);
        var suitConf = App.Game.ConfigureMgr.GetEquipSuitConf(pbc.suitId);
        bool isSuitActived = GameLogicUtil.IsSuitEffectActived(suitParts, sys.GetEquip(equipId).gid);

        int totalParts = suitParts.Count;

        if (!isSuitActived)
        {
            ShowHeroDestinyTip(equipId);
            return; //没激活直接略过，后面的代码都是在激活的情况下
        }

        StringBuilder sb = new StringBuilder();

        sb.Append(string.Format(MultilanguageMgr.GetMutiText("text_2109"), MultilanguageMgr.GetMutiText(suitConf.nameId), suitParts.Count));

        sb.Append("\n");

        if (isSuitActived)
        {
            sb.Append(MultilanguageMgr.GetMutiText("text_2110"));

            sb.Append("\t");

            sb.Append("\n");

            // Addon i needs i + 2 worn parts, so addon 0 needs 2 parts. With 3 parts worn, addons
            // 0 and 1 are listed and the loop stops at addon 2. Empty addons are skipped before
            // this test, so an empty addon never stops the loop.
            for (int i = 0; i < suitConf.addons.Count; i++)
            {
                bool isPassiveSkillAdded = false;

                var attrList = suitConf.addons[i].attrTypes;

                var valList = suitConf.addons[i].attrValues;

                if (attrList.Count == 0 && suitConf.addons[i].passiveSkillId == 0)
                {
                    continue;
                }

                if ((i + 2) > totalParts)
                {
                    break;
                }

                for (int j = 0; j < attrList.Count; j++)
                {
                    // The "N pieces" header is written once, before the first attribute of each
                    // addon.
                    if (j == 0)
                    {
                        sb.Append(string.Format(MultilanguageMgr.GetMutiText("text_2047"), i + 2));
                    }

                    sb.Append("\t");

                    PBAttributeConf aconf = App.Game.ConfigureMgr.GetAttributeConf(attrList[j]);

                    // [FF7E42] and [-] are NGUI inline color tags around each bonus.
                    sb.Append("[FF7E42]");

                    sb.Append(LittleEmpire2.GameLogic.Conf.Extension.PBAttributeConfExtension.GetAblityInfo(aconf, valList[j]).ToString());

                    sb.Append("[-]");

                    sb.Append("\n");
                }

                if (suitConf.addons[i].passiveSkillId != 0)
                {
                    sb.Append(isPassiveSkillAdded ? string.Empty : string.Format(MultilanguageMgr.GetMutiText("text_2047"), i + 2));

                    sb.Append("\t");

                    config.PBSkillConf skillConf = App.Game.ConfigureMgr.GetSkillConf(suitConf.addons[i].passiveSkillId);

                    sb.Append("[FF7E42]");

                    // Passive skill levels are stored from 0 and shown from 1.
                    sb.Append(MultilanguageMgr.GetMutiText(skillConf.nameId) + " Lv." + (suitConf.addons[i].passiveSkillLv + 1));

                    sb.Append("[-]");

                    sb.Append("\n");

                    sb.Append("\t");

                    sb.Append("[FF7E42]");

                    sb.Append(skillConf.GetLvUpDescription(suitConf.addons[i].passiveSkillLv));

                    sb.Append("[-]");

                    sb.Append("\t");

                    sb.Append("\n");
                }
            }
        }

        UICommon.ShowCommonDlg(sb.ToString(),
                   CommonDialogFrameTextStyle.EMid,
                   CommonDialogFrameStyle.ETip,
                   (confirm) =>
                   {
                       // When the suit dialog closes, the destiny tip opens 0.5 seconds later, so
                       // the two dialogs do not overlap.
                       this.ExecuteLater(() => ShowHeroDestinyTip(equipId), 0.5f);
                   }
               );
    }

    /// <summary>
    /// Shows one dialog for the first hero-equipment config that belongs to this hero and whose
    /// star requirement the equipment meets. Nothing is shown when the equipment's gid is not in
    /// the hero's destiny list.
    /// </summary>
    private void ShowHeroDestinyTip(long equipId)
    {
        List<int> heroDestinyList = App.Game.ConfigureMgr.QueryHeroDestinyByHero(this.CurHero.gid);

        DataSysItem sys = App.Game.DataSysMgr.GetDataSys(201) as DataSysItem;

        PBViewEquip pbw = sys.GetEquip(equipId);

        List<PBHeroEquipConf> heroEquips = App.Game.ConfigureMgr.QueryHeroEquipConfByEquip(pbw.gid);

        if (heroDestinyList.Contains(pbw.gid))
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < heroEquips.Count; i++)
            {
                if (heroEquips[i].heroId == CurHero.gid && pbw.star >= heroEquips[i].needStarLv)
                {
                    sb.Append(string.Format(MultilanguageMgr.GetMutiText("text_2252"), MultilanguageMgr.GetMutiText(heroEquips[i].nameId)));

                    sb.Append("\n");

                    sb.Append(MultilanguageMgr.GetMutiText("text_2110"));

                    sb.Append("\t");

                    sb.Append("\n");

                    // Line breaks in the description are removed so the text stays on one line
                    // inside the dialog.
                    sb.Append(heroEquips[i].GetDescription().Replace("\n", string.Empty));

                    sb.Append("\t");
                    sb.Append("\t");
                    sb.Append("\t");

                    sb.Append("\n");
                    
                    UICommon.ShowCommonDlg(sb.ToString(),
                       CommonDialogFrameTextStyle.EMid,
                       CommonDialogFrameStyle.ETip,
                       (confirm) =>
                       {
                            
                       }
                   );

                    // Stops after the first match, so at most one dialog opens.
                    break;
                }
            }
        }
    }

	private void RefreshHeroRune(PBViewHero hero)
	{
		DataSysRune sysRune = (DataSysRune)App.Game.DataSysMgr.GetDataSys(304);
		// The rune button and its indicator apply only to the main character. For other heroes the
		// indicator is left as it was.
		BtnRune.gameObject.SetActive(hero.IsMainCharacter());
		if (hero.IsMainCharacter())
		{
			
			if(sysRune.CanEquipedMoreRune())
			{
				SpRuneIndictor.gameObject.SetActive(true);	
			}
			else
			{
				SpRuneIndictor.gameObject.SetActive(false);
			}
		}
	}
	
	private void RefreshIndicators()
	{
		FateIndicator.SetActive(GameLogicUtil.IsMainCharCanFateUP());
		UpdateSkillIndicator();
		DataSysUser dataSys = ((DataSysUser)(App.Game.DataSysMgr.GetDataSys(14)));
		GoEffect.SetActive(dataSys.GetHeroEquipStatus(CurHero.gid));
	}
	
	/// <summary>
	/// True when the slot holds equipment whose level is below the user's level. An id of 0 or less
	/// means the slot is empty, and equipment missing from the user's list counts as not
	/// upgradable.
	/// </summary>
	private bool CanUpgradeEquip(PBViewHero hero, long equipId)
	{
		if (equipId <= 0)
			return false;

		DataSysUser dataSys = ((DataSysUser)(App.Game.DataSysMgr.GetDataSys(14)));
		PBViewEquip equip = dataSys.ViewUser.equips.Find(delegate (PBViewEquip e) { return e.id == equipId; });
		if (equip == null)
		{
			return false;
		}
		return equip.level < dataSys.ViewUser.level;
	}

	/// <summary>
	/// Clones the template label once per ability and staggers the clones' tweens by 0.2 seconds
	/// each, so 3 abilities start at 0, 0.2 and 0.4 seconds. Each clone destroys itself after 3
	/// seconds through its CustomUpdater. The delay is read from i immediately, inside ForEach, so
	/// each clone gets its own value.
	/// </summary>
	private void AnimateUpgradeLabel(GameObject animationLabelObj, List<Ability> abilities)
	{
		for (int i = 0; i < abilities.Count; i++)
		{
			GameObject emittedLabel = NGUITools.AddChild(animationLabelObj.transform.parent.gameObject, animationLabelObj);
			emittedLabel.SetActive(true);
			emittedLabel.GetComponents<UITweener>().ToList().ForEach(
				e => e.delay = 0.2f * i
				);
			PBAttributeConf aconf = App.Game.ConfigureMgr.GetAttributeConf(abilities[i].type);
			string ablityStr = MultilanguageMgr.GetMutiText(aconf.nameId) + " +" + abilities[i].value;
			emittedLabel.GetComponent<UILabel>().text = ablityStr;

			float startTime = Time.time;
			emittedLabel.AddComponent<CustomUpdater>().UpdateProc = delegate(GameObject labelGo)
			{
				if (Time.time - startTime > 3)
					UnityEngine.Object.Destroy(labelGo);
			};
		}
	}

	/// <summary>
	/// Soldier levels are raised locally. On tab switch, on leaving the attribute view and on
	/// destroy, the whole increase is sent in one request as the difference from the level recorded
	/// at entry. The baseline moves up as the request goes: the reply's data change redraws this
	/// screen, which comes back here before any callback, so the same levels are not sent again.
	/// </summary>
	private void SendSoldierUpgradeMessageIfNeeded()
	{
		if (soldierUpgradeHero != null && soldierHeroPreupgradeLevel < soldierUpgradeHero.soldierLevel)
		{
			// With 5 levels at entry and 8 now, 3 levels are sent and the baseline becomes 8.
			int addLevel = soldierUpgradeHero.soldierLevel - soldierHeroPreupgradeLevel;
			soldierHeroPreupgradeLevel = soldierUpgradeHero.soldierLevel;
			Http_HeroManagemnet_Sender.SendPBHeroSoldierUpgradeMessage(soldierUpgradeHero.id, addLevel, null);
		}
	}

	/// <summary>
	/// Plays the pair of floating mastery labels for a stat. Index 0 to 4 select HP, attack,
	/// defense, the Fq stat and the Mk stat, and any other index falls back to the Mk tweens. The
	/// second label starts 0.3 seconds after the first, and ResetToBeginning lets a tween replay.
	/// </summary>
	public void PlayMasterAttTween(int index, string Str)
	{
		TweenPosition Tween;
		TweenPosition Tween1;
		switch (index)
		{
			case 0:
				Tween = HpAttTweens[0];
				Tween1 = HpAttTweens[1];
				break;
			case 1:
				Tween = AtkAttTweens[0];
				Tween1 = AtkAttTweens[1];
				break;
			case 2:
				Tween = DefAttTweens[0];
				Tween1 = DefAttTweens[1];
				break;
			case 3:
				Tween = FqAttTweens[0];
				Tween1 = FqAttTweens[1];
				break;
			case 4:
				Tween = MkAttTweens[0];
				Tween1 = MkAttTweens[1];
				break;
			default:
				Tween = MkAttTweens[0];
				Tween1 = MkAttTweens[1];
				break;
		}
		Tween.gameObject.SetActive(true);
		Tween.gameObject.GetComponent<UILabel>().text = Str;
		Tween.ResetToBeginning();
		Tween.PlayForward();
		Tween1.gameObject.SetActive(true);
		Tween1.gameObject.GetComponent<UILabel>().text = Str;
		Tween1.delay = 0.3f;
		Tween1.ResetToBeginning();
		Tween1.PlayForward();
	}

	/// <summary>
	/// Floats the stat gain of an equipment slot after it levels up. Index 0 to 4 are weapon,
	/// cloth, armet, left decoration and right decoration, and other values use the weapon tweens.
	/// Nothing plays for an empty slot or for a level that did not rise.
	/// </summary>
	public void PlayAttTween(int index, long equipId, int startLevel, int toLevel)
	{
		if (equipId <= 0 || startLevel >= toLevel) return;
		TweenPosition Tween;
		TweenPosition Tween1;
		switch (index)
		{
			case 0:
				Tween = WeaponAttTweens[0];
				Tween1 = WeaponAttTweens[1];
				break;
			case 1:
				Tween = ClothAttTweens[0];
				Tween1 = ClothAttTweens[1];
				break;
			case 2:
				Tween = ArmetAttTweens[0];
				Tween1 = ArmetAttTweens[1];
				break;
			case 3:
				Tween = DecorationLeftAttTweens[0];
				Tween1 = DecorationLeftAttTweens[1];
				break;
			case 4:
				Tween = DecorationRightAttTweens[0];
				Tween1 = DecorationRightAttTweens[1];
				break;
			default:
				Tween = WeaponAttTweens[0];
				Tween1 = WeaponAttTweens[1];
				break;
		}

		int lvIncrease = toLevel - startLevel;

		DataSysUser dataSys = ((DataSysUser)(App.Game.DataSysMgr.GetDataSys(14)));
		PBViewEquip equip = dataSys.ViewUser.equips.Find(delegate (PBViewEquip e) { return e.id == equipId; });
		PBEquipConf econf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);

		int ibool = 0;
		foreach (PBEquipAttributeConf attr in econf.attrList)
		{
			PBAttributeConf aconf = App.Game.ConfigureMgr.GetAttributeConf(attr.attrType);
			string str = MultilanguageMgr.GetMutiText(aconf.nameId);
			str += " +";
			// The gain is the growth per level times the levels gained, truncated to an int. A
			// growth of 2.5 over 3 levels shows 7.
			double val = attr.attrGrowth * lvIncrease;
			str += aconf.GetAblityValueStr((int)val);
			// Each slot has only two tweens, so only the first two attributes are shown.
			if (ibool == 0)
			{
				Tween.gameObject.SetActive(true);
				Tween.gameObject.GetComponent<UILabel>().text = str;
				Tween.ResetToBeginning();
				Tween.PlayForward();
			}
			else if (ibool == 1)
			{
				Tween1.gameObject.SetActive(true);
				Tween1.gameObject.GetComponent<UILabel>().text = str;
				Tween1.delay = 0.3f;
				Tween1.ResetToBeginning();
				Tween1.PlayForward();
			}
			ibool++;
		}
	}

	private void CreateAllVALRORIOHeroInfos()
	{
		List<PBViewHero> ccHero = new List<PBViewHero>();
		DataSysUser dataSys = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
		DataSysWarrior warrior = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(200);
		// Carried hero ids that are missing from the user's hero list are skipped.
		foreach (long heroId in warrior.CarryedHeros)
		{
			PBViewHero hero = dataSys.ViewUser.heroes.Find(delegate(PBViewHero e) { return e.id == heroId; });
			if (hero != null)
			{
				ccHero.Add(hero);
			}
		}
		VALRORIOHeros = GameLogicUtil.CreateWarriors(ccHero.ToArray());
	}

	/// <summary>
	/// Returns the first warrior whose Type equals the hero's gid, or null when there is none.
	/// </summary>
	private VALRORIO.Warrior GetVALRORIOHero(PBViewHero Hero)
	{
		VALRORIO.Warrior CurHeroInfo = null;
		for (int i = 0; i < VALRORIOHeros.Length; i++)
		{
			if (VALRORIOHeros[i].Type == Hero.gid)
			{
				CurHeroInfo = VALRORIOHeros[i];
				break;
			}
		}
		return CurHeroInfo;
	}

	/// <summary>
	/// Get hero attribute value by type.
	/// </summary>
	private int GetValue(AbilityType Type, Ability[] Abi)
	{
		// When several entries share the type, the last one wins. A missing type gives 0, and the
		// value is truncated to an int.
		float Val = 0.0f;
		for (int i = 0; i < Abi.Length; i++)
		{
			if (Type == Abi[i].type)
			{
				Val = Abi[i].value;
			}
		}
		return (int)Val;
	}

	/// <summary>
	/// Collects the Type of every warrior in VALRORIOHeros except those whose Id equals the given
	/// id.
	/// </summary>
	private int[] GetFriends(int CurHeroId)
	{
		List<int> Type = new List<int>();
		foreach (VALRORIO.Warrior war in VALRORIOHeros)
		{
			if (war.Id != CurHeroId)
			{
				Type.Add(war.Type);
			}
		}
		return Type.ToArray();
	}

	/// <summary>
	/// Fills the attribute view: battle power, the five stats, attack range, soul progress, the
	/// evolve bar and the upgrade text. It ends by sending any pending soldier levels, because
	/// opening this view means the soldier view was left.
	/// </summary>
	void SetHeroAttr(PBViewHero Hero)
	{
		currentTab = 0;
		ResetHeroState();

		PBWarriorItemConf wconf = App.Game.ConfigureMgr.GetWarriorConf(Hero.gid);
		DataSysWarrior warrior = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(200);
		VALRORIO.Warrior CurHeroInfo = null;
		CurHeroInfo = GameLogicUtil.CreateWarrior(Hero);
		ArmyInfo army = GameLogicUtil.GetEmptyArmyInfoWithAllTechSegments();
		HeroInfo hInfo = GameLogicUtil.CreateHeroInfo(Hero, -1, -1, false);
		army.AddWarrior(hInfo);
		Ability[] HeroAbi = CurHeroInfo.Abilities;
		BattlePower.text = DataSysWarrior.GetHeroPower(Hero).ToString("F0");
		BattlePowerAll.text = GameLogicUtil.ReCalculatePower().ToString("F0");
		Hp.text = GetValue(AbilityType.hp, HeroAbi).ToString();
		Atk.text = GetValue(AbilityType.attack, HeroAbi).ToString();
		Def.text = GetValue(AbilityType.physicalArmor, HeroAbi).ToString();
		Fq.text = GetValue(AbilityType.ap, HeroAbi).ToString();
		Mk.text = GetValue(AbilityType.magicArmor, HeroAbi).ToString();
		AtkDistance.text = wconf.attackRange.ToString();
		PBWarriorItemConf hconf = App.Game.ConfigureMgr.GetWarriorConf(Hero.gid);
		int needGid = hconf.sfId;
		PBViewSoul soulList = warrior.GetSoul(needGid);
		int needCount = 0;
		int hasCount = 0;
		float barLength = 0;
		if (soulList != null)
		{
			hasCount = soulList.count;
		}
		needCount = hconf.GetSfUpCount(Hero.star);

		if(needCount != 0)
		{
			SoulLabel.text = hasCount.ToString() + "/" + needCount.ToString();
			// The bar is clamped to full. With 30 of 20 souls, 1.5 becomes 1.0.
			barLength = (float)hasCount / (float)needCount;
			if (barLength > 1.0f)
			{
				barLength = 1.0f;
			}
			Soul.transform.localScale = new Vector3(barLength, 1, 1);
			if (hasCount < needCount)
			{
				NotEnoughSoul = true;
			}
			else
			{
				NotEnoughSoul = false;
			}
		}

		// The improve button glows only when there are enough souls.
		if (!NotEnoughSoul)
		{
			ImpBtnEffect.SetActive(true);
		}
		else
		{
			ImpBtnEffect.SetActive(false);
		}

		LevelUpLable.text = GameLogicUtil.GetHeroEvolveHonorStr(Hero.id);

		float ratio = GameLogicUtil.GetHeroEvolveHonorRatio(Hero.id);
		LevelUp.transform.localScale = new Vector3(ratio > 1 ? 1 : ratio, 1, 1);

		// Above 7 stars the soul bar is shown full with the text that HeroImprove also uses to
		// refuse, so the glow is turned off here.
		if (Hero.star > 7)
		{
			ImpBtnEffect.SetActive(false);
			Soul.transform.localScale = Vector3.one;
			SoulLabel.text = MultilanguageMgr.GetMutiText("text_1419");
		}

		GoLevelUpTweenEffect.SetActive(GameLogicUtil.IsHeroCanEvolve(Hero.id));

		// Upgrade counts above 12 show the text for the last step instead of the next upgrade's
		// name.
		if (CurHero.upgrade + 1 > 12)
		{
			UpgradeDesc.text = MultilanguageMgr.GetMutiText("text_1473");
		}
		else
		{
			UpgradeDesc.text = string.Format(MultilanguageMgr.GetMutiText("text_1398"), UIUtils.GetUpgradeName(CurHero.upgrade + 1));
		}

		SendSoldierUpgradeMessageIfNeeded();
	}

	void Update()
	{
		
	}

	/// <summary>
	/// Commits the selected mastery items. It is refused while the bar is still animating, when no
	/// experience is selected, below the required user level and without enough gold. When the
	/// preview level TempMasteryLv exceeds the hero level, the player must confirm first.
	/// </summary>
	public void OnHeroMaster()
	{
		if (!MaterProgressDone)
		{
			return;
		}
		// MasterGold is set to the experience being added, so zero means no items are selected.
		if (MasterGold == 0)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1450"), 0.0f);
			return;
		}
		DataSysUser dataSys = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
		if (dataSys.ViewUser.level < App.Game.ConfigureMgr.Cfg.globalConf.masteryLevel)
		{
			// The required level is shown from 1, so the config value plus one.
			string str = MultilanguageMgr.GetMutiText("text_1407").Replace("{0}", (App.Game.ConfigureMgr.Cfg.globalConf.masteryLevel + 1).ToString());
			UICommon.ShowToast(str, 0.0f);
			return;
		}
		int GoldNeed = MasterGold;
		if (!ShopFrame.Instance.HasEnoughGold(GoldNeed))
		{
			ShopFrame.Instance.DealInsufficientGold();
			return;
		}
		if (TempMasteryLv > CurHero.level)
		{
			string str = MultilanguageMgr.GetMutiText("text_1476");
			UICommon.ShowCommonDlg(str,
				delegate (bool confirm)
				{
					if (confirm)
					{
						DoMaster();
					}
				}
			);
		}
		else
		{
			DoMaster();
		}
	}

	/// <summary>
	/// Reloads the hero before the request, so the mastery level compared after the reply is
	/// current. When the reply succeeds, the hero is loaded again, shared into
	/// HeroInformationFrame.Hero and the panel is rebuilt, which also clears the selection.
	/// </summary>
	private void DoMaster()
	{
		DataSysWarrior dataSys = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(200);
		CurHero = dataSys.GetHero(CurHero.id);
		Int32 LastHeroLv = CurHero.masteryLevel;
		HttpItemSender.SendPBMasterItemUseMessage(CurHero.id,
		   delegate (PBBaseMessage req, PBBaseMessage msg)
		   {
			   if (msg != null)
			   {
				   PBUseMasteryItemMessage MastMsg = msg.useMasteryItem;
				   if (MastMsg.commonResponse.success)
				   {
					   DataSysWarrior dataSysHero = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(200);
					   CurHero = dataSysHero.GetHero(CurHero.id);
					   HeroInformationFrame.Hero = CurHero;
					   InitMasterPanel();
					   LabMasterGold.text = "0";
					   // The stat tweens play only when the mastery level actually rose.
					   if (CurHero.masteryLevel > LastHeroLv)
					   {
						   PlayMasterAttTween(1, MasterHp.text);
						   PlayMasterAttTween(2, MasterAtk.text);
						   PlayMasterAttTween(3, MasterFq.text);
						   PlayMasterAttTween(4, MasterDef.text);
						   PlayMasterAttTween(5, MasterMk.text);
					   }
				   }
			   }
		   }
	   );
	}

	private List<PBViewHero> GetSortHeros()
	{
		DataSysWarrior dataSysWarrior = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(200);
		Dictionary<long, PBViewHero> HeroDic = dataSysWarrior.GetHeroDic();
		// Every hero is taken, since the filter is always true.
		List<PBViewHero> Heros = (from hero in HeroDic.Values
								  where true
								  select hero).ToList();

		// Sort keys in priority order: main character first, then battle state, quality, star,
		// upgrade, level and gid. The false passed with each key sets its direction in
		// CompareChain.
		Heros.Sort(new CompareChain<PBViewHero>(true)
			.Add<int>((PBViewHero data) => { return data.IsMainCharacter() ? 1 : 0; }, false)
			.Add<int>((PBViewHero data) => { return data.IsInBattleState() ? 1 : 0; }, false)
			.Add<int>((PBViewHero data) => { return data.GetQuality(); }, false)
			.Add<int>((PBViewHero data) => { return data.star; }, false)
			.Add<int>((PBViewHero data) => { return data.upgrade; }, false)
			.Add<int>((PBViewHero data) => { return data.level; }, false)
			.Add<int>((PBViewHero data) => { return data.gid; }, false)
			);

		return Heros;
	}

	/// <summary>
	/// Moves to the previous hero in sorted order and wraps from the first to the last: with 5
	/// heroes, position 0 goes to 4. Heroes are matched by gid, and if none matches, position 0 is
	/// used.
	/// </summary>
	private void OnLeftHero()
	{
		int newPosition = 0;
		List<PBViewHero> Heros = GetSortHeros();
		for (int i = 0; i < Heros.Count; i++)
		{
			if (CurHero.gid == Heros[i].gid)
			{
				if (i > 0)
				{
					newPosition = i - 1;
					break;
				}
				else if (i == 0)
				{
					newPosition = Heros.Count - 1;
					break;
				}
			}
		}

		LittleEmpire2.GameLogic.UI.HeroInformationFrame.Hero = Heros[newPosition];
		LittleEmpire2.GameLogic.UI.HeroInformationFrame.HeroID = Heros[newPosition].id;
		LittleEmpire2.GameLogic.UI.HeroInformationFrame.Instance.Refresh();
	}

	/// <summary>
	/// Moves to the next hero and wraps from the last to the first: with 5 heroes, position 4 goes
	/// to 0. If the gid is not found, position 0 is used.
	/// </summary>
	private void OnRightHero()
	{
		int newPosition = 0;
		List<PBViewHero> Heros = GetSortHeros();
		for (int i = 0; i < Heros.Count; i++)
		{
			if (CurHero.gid == Heros[i].gid)
			{
				if (i < Heros.Count - 1)
				{
					newPosition = ++i;
					break;
				}
				else if (i == Heros.Count - 1)
				{
					newPosition = 0;
					break;
				}
			}
		}

		LittleEmpire2.GameLogic.UI.HeroInformationFrame.Hero = Heros[newPosition];
		LittleEmpire2.GameLogic.UI.HeroInformationFrame.HeroID = Heros[newPosition].id;
		LittleEmpire2.GameLogic.UI.HeroInformationFrame.Instance.Refresh();
	}
	
	/// <summary>
	/// True when the hero has reached the evolve level for its current upgrade and its weapon id
	/// matches equipment in the user's list.
	/// </summary>
	private bool CanHeroAdv(PBViewHero Hero)
	{
		PBWarriorItemConf hconf = App.Game.ConfigureMgr.GetWarriorConf(Hero.gid);
		if (Hero.level < hconf.GetEvolveLevel(Hero.upgrade))
		{
			return false;
		}
		DataSysUser dataSys = ((DataSysUser)(App.Game.DataSysMgr.GetDataSys(14)));
		PBViewEquip equip = dataSys.ViewUser.equips.Find(delegate (PBViewEquip e) { return e.id == Hero.weaponId; });
		if (equip != null)
		{
			return true;
		}

		return false;
	}

	private void HeroAdv(PBViewHero Hero)
	{
		PBWarriorItemConf hconf = App.Game.ConfigureMgr.GetWarriorConf(Hero.gid);
		if (Hero.level < hconf.GetEvolveLevel(Hero.upgrade))
		{
			// The required level is shown from 1, together with the next upgrade number, such as
			// "+4".
			UICommon.ShowMessageBox(string.Format(MultilanguageMgr.GetMutiText("text_1599"), hconf.GetEvolveLevel(Hero.upgrade) + 1, "+" + (Hero.upgrade + 1)));
			return;
		}
		if (!GameLogicUtil.IsHeroCanEvolve(Hero.id))
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_415"), 0.0f);
			UIUtils.OnIconClickShowTips(50000001, 0, true, 0, 0);
			return;
		}

		int evolveId = hconf.evolveConfId;

		int totalGold = App.Game.ConfigureMgr.Cfg.newWarriorConf.evolveConfs[evolveId].costGold[Hero.upgrade];

		// A free evolve is sent at once, without a confirm dialog or a gold check.
		if (totalGold == 0)
		{
			// The evolve confirm frame reads HeroID, so it is set before the request goes out.
			HeroEvolveConformFrame.HeroID = Hero.id;
			Http_HeroManagemnet_Sender.SendHeroEvolveRequest(Hero.gid, Hero.upgrade + 1);
			return;
		}

		string str = string.Format(MultilanguageMgr.GetMutiText("text_1359"), totalGold);

		UICommon.ShowCommonDlg(str, delegate(bool confirm)
		{
			if (confirm)
			{
				// Gold is checked only after the player confirms, so the dialog always shows the
				// price.
				if (!ShopFrame.Instance.HasEnoughGold(totalGold))
				{
					ShopFrame.Instance.DealInsufficientGold();
					return;
				}

				HeroEvolveConformFrame.HeroID = Hero.id;
				Http_HeroManagemnet_Sender.SendHeroEvolveRequest(Hero.gid, Hero.upgrade + 1);
				App.SoundMgr.Play(AudioResources.levelup, false, false, 1.0f);
			}
		});
	}

	/// <summary>
	/// Raises the hero's star. It checks the user level, the star limit and the soul flag from
	/// SetHeroAttr, which must therefore have run for this hero. After that it asks the player to
	/// confirm the gold cost, which is indexed by the current star.
	/// </summary>
	private void HeroImprove(PBViewHero Hero)
	{
		DataSysUser dataSys = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;

		int requireLevel = App.Game.ConfigureMgr.Cfg.globalConf.heroStarLevel;
		if (dataSys.ViewUser.level >= requireLevel)
		{ }
		else
		{
			string levelStr = MultilanguageMgr.GetMutiText("text_1796");
			// The required level is shown from 1.
			levelStr = levelStr.Replace("{0}", (requireLevel + 1).ToString());
			UICommon.ShowToast(levelStr, 0.0f);
			return;
		}

		if (Hero.star > 7)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1419"), 0.0f);
			return;
		}
		PBWarriorItemConf hconf = App.Game.ConfigureMgr.GetWarriorConf(Hero.gid);
		if (NotEnoughSoul)
		{
			UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_416"));
			return;
		}
		int powerGoldId = hconf.powerGoldId;

		int totalGold = App.Game.ConfigureMgr.Cfg.newWarriorConf.powerGoldList[powerGoldId].powerGold[Hero.star];

		string str = string.Format(MultilanguageMgr.GetMutiText("text_1363"), totalGold);

		UICommon.ShowCommonDlg(str,
			delegate (bool confirm)
			{
				if (confirm)
				{
					if (!ShopFrame.Instance.HasEnoughGold(totalGold))
					{
						ShopFrame.Instance.DealInsufficientGold();
						return;
					}

					Http_HeroManagemnet_Sender.SendHeroImproveRequest(Hero.id, delegate (PBBaseMessage req, PBBaseMessage msg)
					   {
						   if (msg != null)
						   {
							   PBHeroBreakOutMessage breakOutMsg = msg.heroBreakOut;
							   if (breakOutMsg.commonResponse.success)
							   {
								   HeroBreakOutFrame.HeroID = Hero.id;
								   App.Game.GUIFrameMgr.Active(271);
								   App.SoundMgr.Play(AudioResources.levelup, false, false, 1.0f);
							   }
						   }
					   });
				}
			}
		);
	}
	
	/// <summary>
	/// skillinfo is a flat list of triples whose first element is a skill gid and whose third is
	/// the unlock grade. With [g1, a, 2, g2, b, 5], asking for g2 returns 5. A gid that is not
	/// found returns 0.
	/// </summary>
	private int GetSkillUnlockGrade(int HeroGid, int SkillGid)
	{
		int Grade = 0;
		PBHeroSkillConf hskill = App.Game.ConfigureMgr.GetHeroSkillConf(HeroGid);
		for (int i = 0; i < hskill.skillinfo.Count; i += 3)
		{
			if (SkillGid == hskill.skillinfo[i])
			{
				Grade = hskill.skillinfo[i + 2];
				break;
			}
		}
		return Grade;
	}
	
	/// <summary>
	/// Makes the clicked skill current. It stores the 1-based slot in CurSkillIdx, writes the gid
	/// into the matching skill slot of HeroInformationFrame.Hero so the upgrade checks use it,
	/// fills the detail panel and highlights only that button.
	/// </summary>
	private void SelectSkill(SkillItemData data)
	{
		HeroInformationFrame.CurSkillIdx = data.Index + 1;

		if (HeroInformationFrame.CurSkillIdx == 1)
		{
			HeroInformationFrame.Hero.skill1Gid = data.Gid;
		}
		else if (HeroInformationFrame.CurSkillIdx == 2)
		{
			HeroInformationFrame.Hero.skill2Gid = data.Gid;
		}
		else if (HeroInformationFrame.CurSkillIdx == 3)
		{
			HeroInformationFrame.Hero.skill3Gid = data.Gid;
		}
		else if (HeroInformationFrame.CurSkillIdx == 4)
		{
			HeroInformationFrame.Hero.skill4Gid = data.Gid;
		}

		int skillPoint = CurHero.skillPoint;
		DataSysUser userSys = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
		int availableGold = userSys.ViewUser.gold;

		ShowSkill(data.Gid);

		InitiateSkillUI(data.ConfSkill, data.ViewSkill.level, skillPoint, availableGold, data.Gid);
		// refresh toggle
		if (HeroInformationFrame.Hero.IsMainCharacter())
		{
			GameObject[] buttons = TogglePVE.value ? SkillsPVE : SkillsPVP;
			for (int i = 0; i < buttons.Count(); i++)
			{
				SkillItem skillItem = buttons[i].GetComponent<SkillItem>();
				if (skillItem != null)
				{
					skillItem.SetHighlight(false);

					if (data.Index == i)
					{
						skillItem.SetHighlight(true);
					}
				}

			}
		}
		else
		{
			for (int i = 0; i < SkillObjs.Count(); i++)
			{
				SkillItem skillItem = SkillObjs[i].GetComponent<SkillItem>();
				if (skillItem != null)
				{
					skillItem.SetHighlight(false);

					if (data.Index == i)
					{
						skillItem.SetHighlight(true);
					}
				}
			}
		}

		// A negative level means the skill is still locked, and the toast shows the slot's unlock
		// grade.
		if (data.ViewSkill.level >= 0)
		{
			RefreshSkillBook(data.ConfSkill, data.ViewSkill.level);
		}
		else
		{
			PBHeroSkillConf hskill = App.Game.ConfigureMgr.GetHeroSkillConf(CurHero.gid);
			// CurSkillIdx * 3 - 1 points at the third element of the slot's triple in skillinfo.
			// Slot 2 reads index 5.
			int index = HeroInformationFrame.CurSkillIdx * 3 - 1;
			int level = 0;
			if (index < hskill.skillinfo.Count)
			{
				level = hskill.skillinfo[index];
			}
			string str = MultilanguageMgr.GetMutiText("text_363");

			UICommon.ShowToast(string.Format(str, " + " + level), 0.0f);
		}

		TableSkillButtons.Reposition();
	}
	
	/// <summary>
	/// Shows the book cost for the current level. When the user owns fewer books, the cost turns
	/// red and both upgrade effects are switched off.
	/// </summary>
	private void RefreshSkillBook(config.PBSkillConf conf, int skillLevel)
	{
		CostItems.text = conf.GetCostItem(skillLevel).ToString();
		if (App.Game.DataSysMgr.DataSysUser.GetSkillBookCount() < conf.GetCostItem(skillLevel))
		{
			CostItems.color = Color.red;
			SetSkillUpgradeEffect(false);
			SetSkillUpgradeAllInOneEffect(false);
		}
		else
		{
			CostItems.color = Color.white;
		}
	}

	/// <summary>
	/// Fills the six equipment slots: 0 to 4 hold equipment and 5 holds the artifact. After that it
	/// refreshes the equip-all button.
	/// </summary>
	public void UpdateEquip(PBViewHero Hero)
	{
		int preEquipGid = 0;

		for (int i = 0; i < 6; i++)
		{
			DataSysItem sys = App.Game.DataSysMgr.GetDataSys(201) as DataSysItem;

			long equipId = GameLogicUtil.GetEquipId(Hero, i);
			DataSysUser dataSys = ((DataSysUser)(App.Game.DataSysMgr.GetDataSys(14)));
			if (i != 5)//equips
			{
				// The suit effect is switched off first and turned back on only when the slot's
				// suit is active.
				EquipsEffects[i].SetActive(false);
				HeroEquipItem item = HeroEquips[i].GetComponent<HeroEquipItem>();
				item.HeroGid = Hero.gid;
				if (item != null)
				{
					PBViewEquip equip = sys.GetEquip(equipId);
					// Equipment with heroId 0 is treated as an empty slot.
					if (equip != null && equip.heroId != 0)
					{
						if (i == 3) preEquipGid = equip.gid;
						int state = UIUtils.GetEquipState(equip);
						item.InitHeroEquipItem(equip.gid, equip.level, state, equipId, i);
						// When the right decoration has the same gid as the left one, the right
						// slot skips the suit effect, so a matching pair lights only one.
						if (i == 4 && preEquipGid == equip.gid)
						{
							continue;
						}

						PBEquipConf epbc = App.Game.ConfigureMgr.GetEquipConf(equip.gid);
						if(epbc.suitId != 0)
						{
							bool isSuitActived = GameLogicUtil.IsSuitEffectActived(Hero, equip.gid);
							EquipsEffects[i].SetActive(isSuitActived);
							if (isSuitActived)
							{
								ParticleSystem particleSx = EquipsEffects[i].transform.GetChild(0).GetChild(0).GetComponent<ParticleSystem>();
								Color clr = UIUtils.GetBackgroundTextureByQuality(epbc.quality);
								// Particles take the quality color at a fixed alpha of 0.7.
								particleSx.startColor = new Color(clr.r, clr.g, clr.b,0.7f);
							}

						}
					}
					else
					{
						item.InitHeroEquipItem(-1, -1, 0, -1, i);
					}
				}
			}
			else                        // artifact
			{
				HeroEquipItem item = HeroEquips[i].GetComponent<HeroEquipItem>();
				item.HeroGid = Hero.gid;
				if (item != null)
				{
					// The artifact shows only when one is set and the hero's level has reached the
					// config's open level.
					if (Hero.artifactId > 0 && Hero.level >= App.Game.ConfigureMgr.Cfg.globalConf.grabOpenLevel)
					{
						PBViewHeroArtifact heroArti = dataSys.GetArtifactByID(Hero.artifactId);
						item.InitHeroEquipItem(heroArti.gid, heroArti.level, 0, Hero.artifactId, i);
					}
					else
					{
						item.InitHeroEquipItem(-1, -1, 0, -1, i);
					}
				}
			}
		}

		RefreshHeroEquipAll(Hero);
	}

	/// <summary>
	/// The indicators are shown only for the main character, and only while it has an empty skill
	/// slot.
	/// </summary>
	void UpdateSkillIndicator()
	{
		SkillIndicator.SetActive(false);
		
		if (CurHero.IsMainCharacter())
		{
			bool hasEmptySkillSlot = App.Game.DataSysMgr.DataSysUser.HaveEmptySkillSlot();
			SkillMgrIndicator.SetActive(hasEmptySkillSlot);
			SkillIndicator.SetActive(hasEmptySkillSlot);
		}
	}

	/// <summary>
	/// Fills the skill detail panel. The glow on both upgrade buttons starts from
	/// IsSkillEnhanceable and is switched off when books or gold run short. A skillLevel of -1
	/// means locked: the panel then shows the text for levels 1 and 2 and hides the upgrade costs.
	/// </summary>
	void InitiateSkillUI(config.PBSkillConf conf, int skillLevel, int skillPoint, int availableGold, int skillGid)
	{
		if (conf == null)
		{
			return;
		}
		SetSkillUpgradeEffect(IsSkillEnhanceable());
		SetSkillUpgradeAllInOneEffect(IsSkillEnhanceable());

		if (CurHero.IsMainCharacter())
		{
			CostItemObj.SetActive(true);
			// Gold and books are placed side by side for the main character, who pays both.
			GoldObj.transform.localPosition = new Vector2(0.25f, GoldObj.transform.localPosition.y);
			CostItemObj.transform.localPosition = new Vector2(0.85f, CostItemObj.transform.localPosition.y);
			RefreshSkillBook(conf, skillLevel);
		}
		else
		{
			CostItemObj.SetActive(false);
		}

		// Levels are stored from 0 and shown from 1, so level 2 shows as Lv3 and the next as Lv4.
		LvSkill.text = "Lv" + (skillLevel + 1);
		LvNextSkill.text = "Lv" + (skillLevel + 2);
		NameSkill.text = MultilanguageMgr.GetMutiText(conf.nameId);
		if (skillLevel != -1)
		{
			DescSkill.text = conf.GetLvUpDescription(skillLevel + 1);
			NextDescSkill.text = conf.GetNextLvDescription(skillLevel + 2);
			UpgradeGroup.SetActive(true);

			Gold.text = conf.GetCostGold(skillLevel).ToString();

			if (availableGold < conf.GetCostGold(skillLevel))
			{
				Gold.color = Color.red;
				SetSkillUpgradeEffect(false);
				SetSkillUpgradeAllInOneEffect(false);
			}
			else
			{
				Gold.color = Color.white;
			}
		}
		else
		{
			LvSkill.text = "Lv1";
			LvNextSkill.text = "Lv2";
			DescSkill.text = conf.GetLvUpDescription(1);
			NextDescSkill.text = conf.GetNextLvDescription(2);
			string str = MultilanguageMgr.GetMutiText("text_363");

			int unlockGrade = GetSkillUnlockGrade(CurHero.gid, skillGid) + 1;
			str = str.Replace("{0}", GetClrTextByGrade(unlockGrade));
			UpgradeGroup.SetActive(false);
		}

		// ActiveOnHit shows only the cooldown, moved into the energy label's place. PASSIVE shows
		// neither label. ACTIVE shows both in their original places, which is why Awake saved
		// those positions.
		switch (conf.triggerTypeEnum)
		{
			case PBTriggerType.ActiveOnHit:
				EnergyLabel.gameObject.SetActive(false);
                CDLabel.gameObject.SetActive(true);
				CDLabel.transform.localPosition = EnergyLabelPos;
				break;
			case PBTriggerType.PASSIVE:
				EnergyLabel.gameObject.SetActive(false);
                CDLabel.gameObject.SetActive(false);
				break;
			case PBTriggerType.ACTIVE:
				EnergyLabel.gameObject.SetActive(true);
                CDLabel.gameObject.SetActive(true);
				EnergyLabel.transform.localPosition = EnergyLabelPos;
				CDLabel.transform.localPosition = CDLabelPos;
				break;
		}

		EnergyLabel.text = string.Format(MultilanguageMgr.GetMutiText("text_1826"), conf.energeCost);
		CDLabel.text = string.Format(MultilanguageMgr.GetMutiText("text_1827"), conf.cooldown);
	}

	/// <summary>
	/// Grades 2 to 4, 5 to 8 and 9 or more map to three different text keys. Grades below 2 pass an
	/// empty key.
	/// </summary>
	string GetClrTextByGrade(int grade)
	{
		string str = string.Empty;
		if (grade >= 2 && grade <= 4)
		{
			str = "text_1102";
		}
		else if (grade >= 5 && grade <= 8)
		{
			str = "text_1103";
		}
		else if (grade >= 9)
		{
			str = "text_1104";
		}

		return MultilanguageMgr.GetMutiText(str);
	}

	/// <summary>
	/// Checks only the user level and the level range, not gold or books. Unlike GetSkillLevelUp,
	/// it always takes the level from the skillNLevel fields of HeroInformationFrame.Hero, even for
	/// the main character.
	/// </summary>
	private bool IsSkillEnhanceable()
	{
		config.PBSkillConf pbs = null;
		int nextLevelSkillId = 0;
		bool isEnhanceable = true;
		if (HeroInformationFrame.CurSkillIdx == 1)
		{
			pbs = App.Game.ConfigureMgr.GetSkillConf(HeroInformationFrame.Hero.skill1Gid);
			nextLevelSkillId = HeroInformationFrame.Hero.skill1Level;
		}
		else if (HeroInformationFrame.CurSkillIdx == 2)
		{
			pbs = App.Game.ConfigureMgr.GetSkillConf(HeroInformationFrame.Hero.skill2Gid);
			nextLevelSkillId = HeroInformationFrame.Hero.skill2Level;
		}
		else if (HeroInformationFrame.CurSkillIdx == 3)
		{
			pbs = App.Game.ConfigureMgr.GetSkillConf(HeroInformationFrame.Hero.skill3Gid);
			nextLevelSkillId = HeroInformationFrame.Hero.skill3Level;
		}
		else if (HeroInformationFrame.CurSkillIdx == 4)
		{
			pbs = App.Game.ConfigureMgr.GetSkillConf(HeroInformationFrame.Hero.skill4Gid);
			nextLevelSkillId = HeroInformationFrame.Hero.skill4Level;
		}

		if (HeroInformationFrame.Hero.IsMainCharacter())
		{
			if(pbs.newLevelConf.needUserLevel > HeroInformationFrame.Hero.level)
			{
				isEnhanceable = false;
				return isEnhanceable;
			}

		}
		
		// Same rule as in GetSkillLevelUp: the skill level must stay below the hero level plus
		// maxLevelRange.
		if(HeroInformationFrame.Hero.level - nextLevelSkillId > -pbs.newLevelConf.maxLevelRange)
		{
			isEnhanceable = true;
		}
		else
		{
			isEnhanceable = false;
		}

		return isEnhanceable;
	}
	
	/// <summary>
	/// Shows the four skill slots of a hero other than the main character. Slots with a gid of 0 or
	/// less are hidden, and the slot that matches CurSkillIdx is selected, which fills the detail
	/// panel.
	/// </summary>
	void ShowSkills()
	{
		CleanSkills(ref SkillObjs);
		
		Debug.Log("----> ShowSkills:");

		PBViewHero hero = HeroInformationFrame.Hero;
		List<int> skills = new List<int>();

		// The list alternates gid and level, so i steps by 2 and i / 2 gives the slot index.
		skills.Add(hero.skill1Gid);
		skills.Add(hero.skill1Level);
		skills.Add(hero.skill2Gid);
		skills.Add(hero.skill2Level);
		skills.Add(hero.skill3Gid);
		skills.Add(hero.skill3Level);
		skills.Add(hero.skill4Gid);
		skills.Add(hero.skill4Level);

		// show all button first
		for (int i = 0; i < skills.Count; i += 2)
		{
			int skillGid = skills[i];
			int actualIndex = i / 2;
			GameObject button = SkillObjs[actualIndex];
			SkillItem item = button.GetComponent<SkillItem>();
			
			item.Lock.SetActive(false);

			if (skillGid > 0)
			{
				button.SetActive(true);

				item.Icon.gameObject.SetActive(true);

				SkillHeroInfoExtra extra = new SkillHeroInfoExtra();
				extra.OnClick = SelectSkill;
				item.SetExtra(extra);

				SkillItemData data = new SkillItemData(skillGid);
				data.Index = actualIndex;

				PBViewSkill viewSkill = new PBViewSkill();
				viewSkill.gid = skillGid;
				viewSkill.level = skills[i + 1];

				data.ViewSkill = viewSkill;

				item.InitItem(data);

				if ((actualIndex + 1) == HeroInformationFrame.CurSkillIdx)
				{
					SelectSkill(data);
				}
			}
			else
			{
				button.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Shows the main character's PVE skills. Button i gets the skill whose position is i + 1, and
	/// empty positions hide their button.
	/// </summary>
	void ShowPVESkills()
	{
		DataSysUser userDataSys = App.Game.DataSysMgr.DataSysUser;
		CleanSkills(ref SkillsPVE);

		Debug.Log("----> ShowPVESkills:");

		GoSkillsPVE.gameObject.SetActive(true);
		
		int skillsSize = 0;
		// show all button first
		for (int i = 0; i < SkillsPVE.Length; i++)
		{
			var skillBtn = SkillsPVE[i];
			var skillItem = skillBtn.GetComponent<SkillItem>();
			
			skillItem.Lock.SetActive(false);
			PBViewSkill uSkill = userDataSys.GetMainCharViewSkills().Find(delegate(PBViewSkill skill)
			{ return skill.position == (i+1); } );

			if (uSkill != null)
			{
				skillBtn.SetActive(true);

				skillItem.Icon.gameObject.SetActive(true);

				SkillHeroInfoExtra extra = new SkillHeroInfoExtra();
				extra.OnClick = SelectSkill;
				skillItem.SetExtra(extra);

				SkillItemData data = new SkillItemData(uSkill.gid);
				data.Index = i;

				PBViewSkill viewSkill = new PBViewSkill();
				viewSkill.gid = uSkill.gid;
				viewSkill.level = uSkill.level;

				data.ViewSkill = viewSkill;

				skillItem.InitItem(data);

				if ((i + 1) == HeroInformationFrame.CurSkillIdx)
				{
					SelectSkill(data);
				}

				++skillsSize;
			}
			else
			{
				skillBtn.SetActive(false);
			}
		}

		// Falls back to position 1 when the remembered slot lies beyond the filled slots plus one.
		// With 2 slots filled, CurSkillIdx 4 gives 4 > 3 and selects position 1. CurSkillIdx 3
		// gives no fallback and selects nothing.
		if (HeroInformationFrame.CurSkillIdx > (skillsSize+1))
		{
			PBViewSkill uSkill = userDataSys.GetMainCharViewSkills().Find(delegate (PBViewSkill skill)
			{ return skill.position == 1; });

			SkillItemData data = new SkillItemData(uSkill.gid);
			data.Index = 0;

			PBViewSkill viewSkill = new PBViewSkill();
			viewSkill.gid = uSkill.gid;
			viewSkill.level = uSkill.level;

			data.ViewSkill = viewSkill;

			SelectSkill(data);
		}
	}

	/// <summary>
	/// Same as ShowPVESkills, but it matches positionPVP and fills the PVP buttons.
	/// </summary>
	void ShowPVPSkills()
	{
		DataSysUser userDataSys = App.Game.DataSysMgr.DataSysUser;
		CleanSkills(ref SkillsPVP);

		Debug.Log("----> ShowPVPSkills:");

		GoSkillsPVP.gameObject.SetActive(true);

		int skillsSize = 0;
		// show all button first
		for (int i = 0; i < SkillsPVP.Length; i++)
		{
			var skillBtn = SkillsPVP[i];
			var skillItem = skillBtn.GetComponent<SkillItem>();

			skillItem.Lock.SetActive(false);
			PBViewSkill uSkill = userDataSys.GetMainCharViewSkills().Find(delegate(PBViewSkill skill)
			{ return skill.positionPVP == (i+1); } );

			if (uSkill != null)
			{
				skillBtn.SetActive(true);

				skillItem.Icon.gameObject.SetActive(true);

				SkillHeroInfoExtra extra = new SkillHeroInfoExtra();
				extra.OnClick = SelectSkill;
				skillItem.SetExtra(extra);

				SkillItemData data = new SkillItemData(uSkill.gid);
				data.Index = i;

				PBViewSkill viewSkill = new PBViewSkill();
				viewSkill.gid = uSkill.gid;
				viewSkill.level = uSkill.level;

				data.ViewSkill = viewSkill;

				skillItem.InitItem(data);

				if ((i + 1) == HeroInformationFrame.CurSkillIdx)
				{
					SelectSkill(data);
				}

				++skillsSize;
			}
			else
			{
				skillBtn.SetActive(false);
			}
		}

		if (HeroInformationFrame.CurSkillIdx > (skillsSize+1))
		{
			PBViewSkill uSkill = userDataSys.GetMainCharViewSkills().Find(delegate (PBViewSkill skill)
			{ return skill.positionPVP == 1; });

			SkillItemData data = new SkillItemData(uSkill.gid);
			data.Index = 0;

			PBViewSkill viewSkill = new PBViewSkill();
			viewSkill.gid = uSkill.gid;
			viewSkill.level = uSkill.level;

			data.ViewSkill = viewSkill;

			SelectSkill(data);
		}
	}

	/// <summary>
	/// Clears the icon, the selection highlight and the effect of every button before the list is
	/// filled again.
	/// </summary>
	void CleanSkills(ref GameObject[] skills)
	{
		for (int i = 0; i < skills.Length; i++)
		{
			skills[i].GetComponent<SkillItem>().Icon.spriteName = string.Empty;
			skills[i].GetComponent<SkillItem>().SelHit.gameObject.SetActive(false);
			skills[i].GetComponent<SkillItem>().GoEffect.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Builds the skill view. The main character gets PVE and PVP toggles set from CurSkillMode.
	/// Other heroes get the single list with its toggle hidden but on. The upgrade buttons and
	/// costs are hidden when all four skill gids are -1.
	/// </summary>
	private void SetHeroSkill(PBViewHero Hero)
	{
		bool isMain = Hero.IsMainCharacter();

		if (null != playEffect)
		{
			Destroy(playEffect);
			playEffect = null;

			ShowShadow();
		}
		currentTab = 1;

		TogglePVE.gameObject.SetActive(isMain);
		TogglePVP.gameObject.SetActive(isMain);

		if (isMain)
		{
			ToggleSkill.value = false;
			ToggleSkill.gameObject.SetActive(false);
			GoSkills.gameObject.SetActive(false);

			TogglePVE.value = HeroInformationFrame.CurSkillMode == 0 ? true : false;
			TogglePVP.value = HeroInformationFrame.CurSkillMode == 1 ? true : false;

			if (TogglePVE.value)
				this.ShowPVESkills();

			if (TogglePVP.value)
				this.ShowPVPSkills();
		}
		else
		{
			GoSkillsPVE.gameObject.SetActive(false);
			GoSkillsPVP.gameObject.SetActive(false);
			GoSkills.gameObject.SetActive(true);
			ToggleSkill.gameObject.SetActive(false);
			ToggleSkill.value = true;
			this.ShowSkills();
		}

		TableToggles.Reposition();

		if (Hero.skill1Gid == -1 && Hero.skill2Gid == -1 && Hero.skill3Gid == -1 && Hero.skill4Gid == -1)
		{
			BtnUpgradeSkill.SetActive(false);
			BtnUpgradeSkillOneClick.SetActive(false);
			CostItemObj.SetActive(false);
			GoldObj.SetActive(false);
		}
		else
		{
			BtnUpgradeSkill.SetActive(true);
			BtnUpgradeSkillOneClick.SetActive(true);
			CostItemObj.SetActive(CurHero.IsMainCharacter() ? true : false);
			GoldObj.SetActive(true);
		};

		TableSkillButtons.Reposition();

	}

	void SetHeroFightAtlas(PBViewHero hero)
    {
		GoHeroAtlasPanel.GetComponent<HeroInfoPanelFightAtlasController>().Refresh();
    }

	/// <summary>
	/// Raises the soldier level of the hero on the soldier tab by one, locally, while it stays below the hero's
	/// level; presses closer together than MinSoldierUpgradeButtonPressDuration count once.
	/// </summary>
	private void OnSoldierUpgrade()
	{
		// Presses at 1.00 and 1.03 seconds are 0.03 apart, so the second is ignored.
		if (Time.time - lastSoldierUpgradeButtonPressTime < MinSoldierUpgradeButtonPressDuration)
			return;
		lastSoldierUpgradeButtonPressTime = Time.time;
		if (GameLogicUtil.IsHeroSoldierUpgradable(soldierUpgradeHero))
			soldierUpgradeHero.soldierLevel++;
	}

	/// <summary>
	/// Opens the soldier view. Levels still pending for the previous hero are sent first, then the
	/// new hero and its starting level become the baseline.
	/// </summary>
	private void SetHeroFollow(PBViewHero hero)
	{
		if (null != playEffect)
		{
			GameObject.Destroy(playEffect);
			playEffect = null;
			ShowShadow();
		}

		SendSoldierUpgradeMessageIfNeeded();
		currentTab = 3;
		ResetHeroState();
		soldierUpgradeHero = hero;
		soldierHeroPreupgradeLevel = hero.soldierLevel;
	}

	private void OnLoadTargetModel(GameObject go, bool hasNormalMap)
	{
		// A model that arrives after the screen was hidden, or a load that failed, is ignored.
		if (!this.gameObject.activeSelf) return;
		if (go == null) return;

		this.targetGo = go;

		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.identity;

		go.layer = LayerMask.NameToLayer("HeroInfoChar");
		SkinnedMeshRenderer[] _tmp = go.GetComponentsInChildren<SkinnedMeshRenderer>();
		// Setting the layer on the root does not change its children, so each skinned mesh is
		// moved to the layer too.
		foreach (SkinnedMeshRenderer s in _tmp)
		{
			if (null == s) continue;

			s.gameObject.layer = LayerMask.NameToLayer("HeroInfoChar");
		}

		Vector3 scale = go.transform.localScale * 1.5f;
		go.transform.localScale = scale;

		// The target stays hidden until a skill preview uses it.
		go.SetActive(false);

		go.AddComponent<LittleEmpire2.SkillPlayer.HitEffectPlayer>();

		WarriorComp wc = go.AddComponent<LittleEmpire2.SkillPlayer.WarriorComp>();
		wc.gid = targetGid;
		wc.conf = App.Game.ConfigureMgr.GetWarriorConf(targetGid);
	}

	/// <summary>
	/// Places the loaded hero model under HeroRoot with a 90-degree turn and the HeroInfoChar
	/// layer, then scales it by 1.5 times the config's uiSize. With a uiSize of 2, the scale is 3.
	/// </summary>
	private void OnLoadHeroModel(GameObject go, bool hasNormalMap)
	{
		if (!this.gameObject.activeSelf) return;
		if (go == null) return;

		this.heroGo = go;

		go.transform.parent = HeroRoot.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.Euler(new Vector3(0f, 90f, 0f));
		go.layer = LayerMask.NameToLayer("HeroInfoChar");

		var warriorComp = go.AddComponent<LittleEmpire2.SkillPlayer.WarriorComp>();
		go.AddComponent<LittleEmpire2.SkillPlayer.HitEffectPlayer>();
		warriorComp.PlayStand();
		warriorComp.gid = targetGid;
		warriorComp.conf = App.Game.ConfigureMgr.GetWarriorConf(targetGid);
		SkinnedMeshRenderer[] _tmp = go.GetComponentsInChildren<SkinnedMeshRenderer>();
		foreach (SkinnedMeshRenderer s in _tmp)
		{
			s.gameObject.layer = LayerMask.NameToLayer("HeroInfoChar");
		}

		PBWarriorItemConf wconf = App.Game.ConfigureMgr.GetWarriorConf(CurHero.gid);
		Vector3 scaleTmp = Vector3.one * 1.5f;
		scaleTmp *= wconf.uiSize;
		go.transform.localScale = scaleTmp;

		// The config's uiDirection is offset by 105 degrees. A value of 195 turns HeroRoot to 90.
		HeroRoot.transform.rotation = Quaternion.Euler(0, (wconf.uiDirection - 105), 0);

		LittleEmpire2.GameLogic.LogicObjs.LogicObjFactory.SuitWarriorEffect(go, wconf.effectDetailList);

		// The model grows by another factor of 1.3 when skill slot 3 holds that specific gid and
		// is unlocked.
		if (CurHero != null && CurHero.skill3Gid == 40000223 && CurHero.skill3Level != -1)
		{
			go.transform.localScale *= 1.3f;
		}
	}

	private void Drag(Vector2 delta)
	{
		GoHeroModelRoot.transform.Rotate(Vector3.up, -delta.x);
	}

	/// <summary>
	/// Plays the hero's idle animation and sound only when the model is already idle, so a running
	/// animation is not cut short. The name "play" also spawns the warrior's configured effect at
	/// HeroRoot, and a Deleter is attached to it.
	/// </summary>
	private void PlayAnimation(string Anim)
	{
		if (heroModel != null)
		{
			heroGo = heroModel.Go;
		}
		if (null != heroGo)
		{
			Animator animatorPlayer = heroGo.GetComponent<Animator>();
			if (!animatorPlayer.GetCurrentAnimatorStateInfo(0).IsName("idle"))
			{
				return;
			}
			animatorPlayer.Play("idle");
			GameLogicUtil.PlayHeroSound(CurHero.gid, -1, true);

			if (Anim.Equals("play"))
			{
				config.PBWarriorItemConf warriordata = App.Game.ConfigureMgr.GetWarriorConf(CurHero.gid);
				if (warriordata != null)
				{
					config.PBWarriorItemConf warrior = App.Game.ConfigureMgr.GetWarriorConf(warriordata.gid);
					if (!String.IsNullOrEmpty(warrior.playEffect))
					{
						playEffect = GameObject.Instantiate(App.ResourceMgr.LoadRes(warrior.playEffect)) as GameObject;
						playEffect.transform.position = HeroRoot.transform.position;
						playEffect.AddComponent<Deleter>();
					}
				}
			}
		}
	}

	private void ShowShadow()
	{
	}

	/// <summary>
	/// Returns the hero model to idle, destroys any skill effects still playing and hides the
	/// target.
	/// </summary>
	private void ResetHeroState()
	{
		if (null != heroGo)
		{
			heroGo.GetComponent<Animator>().Play("idle");
			StartEffectPlayer[] sePlayer = heroGo.GetComponents<StartEffectPlayer>();

			if (sePlayer != null)
			{
				foreach (StartEffectPlayer player in sePlayer)
				{
					player.DestoryEffect();
				}
			}
		}

		if (targetGo != null)
		{
			targetGo.SetActive(false);
		}
	}

	/// <summary>
	/// Only records the skill id, and only while the skill view is open and the target model has
	/// loaded.
	/// </summary>
	private void ShowSkill(int skillId)
	{
		if (currentTab != 1)
			return;

		if (null == targetGo)
			return;

		currentSkillId = skillId;
	}

	private void StartTransferInvoke()
	{
	}

	#region enhance hero master
	/// <summary>
	/// Scans the whole list and returns true if any entry has this gid.
	/// </summary>
	public bool HasMaterItem(int Gid)
	{
		bool ret = false;
		foreach (MasterItemInfo Item in MasterItemInfos)
		{
			if (Item.Gid == Gid)
			{
				ret = true;
			}
		}
		return ret;
	}

	/// <summary>
	/// Adds one of the item to the selection and checks it with UpdateMaterItem. When the check
	/// fails, the count is undone. A newly created entry then stays in the list with Count 0, so it
	/// adds no experience.
	/// </summary>
	public bool AddMasterItem(int Gid)
	{
		bool ret = true;
		if (!HasMaterItem(Gid))
		{
			MasterItemInfo Item = new MasterItemInfo();
			Item.Gid = Gid;
			Item.Count = 1;
			MasterItemInfos.Add(Item);
			ret = UpdateMaterItem();
			if (!ret)
			{
				Item.Count = 0;
			}
		}
		else
		{
			foreach (MasterItemInfo Item in MasterItemInfos)
			{
				if (Item.Gid == Gid)
				{
					Item.Count++;
					ret = UpdateMaterItem();
					if (!ret)
					{
						Item.Count--;
					}
					break;
				}
			}
		}

		return ret;
	}

	/// <summary>
	/// Takes one of the item off the selection and restores it if the check fails. An unknown gid
	/// changes nothing and returns true.
	/// </summary>
	public bool SubMasterItem(int Gid)
	{
		bool ret = true;
		foreach (MasterItemInfo Item in MasterItemInfos)
		{
			if (Item.Gid == Gid)
			{
				Item.Count--;
				ret = UpdateMaterItem();
				if (!ret)
				{
					Item.Count++;
				}
				break;
			}
		}

		return ret;
	}

	/// <summary>
	/// DeltaExp is the experience the progress bar currently shows, moving toward TotalAddExp,
	/// which is the experience the selected items add after capping.
	/// </summary>
	int DeltaExp = 0;
	int TotalAddExp = 0;
	/// <summary>
	/// Returns the hero's cumulative mastery experience. With exp [100, 250, 450], level 2 and 40
	/// xp, the result is 250 + 40 = 290.
	/// </summary>
	public int GetCurTotalExp()
	{
		int CurTotalExp = 0;
		if (CurHero.masteryLevel == 0)
		{
			CurTotalExp = CurHero.masteryXp;
		}
		else
		{
			CurTotalExp = App.Game.ConfigureMgr.Cfg.heroMasterConf.exp[CurHero.masteryLevel - 1];
			CurTotalExp += CurHero.masteryXp;
		}
		return CurTotalExp;
	}

	/// <summary>
	/// Moves the bar toward TotalAddExp in steps of 50 experience every 0.04 seconds through
	/// Invoke. With a target of 120, the bar shows 0, 50, 100 and then 120, because 150 is clamped.
	/// DeltaExp is not reset here, so after items are removed the first call clamps straight down
	/// to the new target.
	/// </summary>
	public void UpdateMaterItemProgress()
	{
		if (DeltaExp >= TotalAddExp)
		{
			DeltaExp = TotalAddExp;
		}
		int CurTotalExp = GetCurTotalExp() + DeltaExp;
		int RetCurExp;
		GetLvAndCurExpByTotalExp(CurTotalExp, out TempMasteryLv, out RetCurExp);
		float CurLvTotalExp;
		if (TempMasteryLv == 0)
		{
			CurLvTotalExp = App.Game.ConfigureMgr.Cfg.heroMasterConf.exp[TempMasteryLv];
		}
		else
		{
			CurLvTotalExp = App.Game.ConfigureMgr.Cfg.heroMasterConf.exp[TempMasteryLv] - App.Game.ConfigureMgr.Cfg.heroMasterConf.exp[TempMasteryLv - 1];
		}
		float ExpPer = RetCurExp / CurLvTotalExp;
		MasterXp.gameObject.transform.localScale = new Vector3(ExpPer, 1, 1);
		MasterXpVal.text = RetCurExp.ToString() + "/" + CurLvTotalExp.ToString();
		LabMasterGold.text = DeltaExp.ToString();
		// The gold shown and charged equals the experience being added.
		MasterGold = DeltaExp;
		MasterLv.text = TempMasteryLv.ToString();
		if (DeltaExp < TotalAddExp)
		{
			DeltaExp += 50;
			Invoke("UpdateMaterItemProgress", 0.04f);
			MaterProgressDone = false;
		}
		else
		{
			MaterProgressDone = true;
		}
	}

	/// <summary>
	/// Mastery level that the current selection would reach. OnHeroMaster compares it with the hero
	/// level.
	/// </summary>
	public int TempMasteryLv = 0;
	/// <summary>
	/// Adds up the experience of the selected items, caps it and shows the preview. It returns
	/// false, after a toast, when the hero level is too low for the preview level while the mastery
	/// level is already at or above the hero level.
	/// </summary>
	public bool UpdateMaterItem()
	{
		TotalAddExp = 0;
		foreach (MasterItemInfo iteminfo in MasterItemInfos)
		{
			PBItemConf pbc = App.Game.ConfigureMgr.GetItemConf(iteminfo.Gid);
			TotalAddExp += pbc.exp * iteminfo.Count;
		}
		int CurTotalExp = GetCurTotalExp() + TotalAddExp;
		// The total is capped one below exp[hero level + 1]. With 290 current, 500 added and a cap
		// of 600, TotalAddExp becomes 600 - 290 - 1 = 309.
		if (CurTotalExp > App.Game.ConfigureMgr.Cfg.heroMasterConf.exp[CurHero.level + 1])
		{
			CurTotalExp = App.Game.ConfigureMgr.Cfg.heroMasterConf.exp[CurHero.level + 1];
			TotalAddExp = CurTotalExp - GetCurTotalExp()-1;
		}
		int RetCurExp;
		GetLvAndCurExpByTotalExp(CurTotalExp, out TempMasteryLv, out RetCurExp);
		float CurLvTotalExp;
		if (TempMasteryLv == 0)
		{
			CurLvTotalExp = App.Game.ConfigureMgr.Cfg.heroMasterConf.exp[TempMasteryLv];
		}
		else
		{
			CurLvTotalExp = App.Game.ConfigureMgr.Cfg.heroMasterConf.exp[TempMasteryLv] - App.Game.ConfigureMgr.Cfg.heroMasterConf.exp[TempMasteryLv - 1];
		}
		if (CurHero.level < App.Game.ConfigureMgr.Cfg.heroMasterConf.heroLevel[TempMasteryLv] - 1 && CurHero.masteryLevel >= CurHero.level)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1379"), 0.0f);
			return false;
		}
		UpdateMaterItemProgress();
		return true;
	}

	/// <summary>
	/// Finds the first of 150 table entries that is greater than the total. Its index is the level,
	/// and the experience in that level is the total minus the previous entry. With exp [100, 250,
	/// 450] and a total of 290, the level is 2 and the experience 40. At index 0, or when no entry
	/// is greater, the experience is 0, and with no match the level also stays 0.
	/// </summary>
	void GetLvAndCurExpByTotalExp(int TotalExp, out int Lv, out int CurExp)
	{
		int LvExp = 0;
		int TmpCurExp = 0;
		Lv = 0;
		CurExp = 0;
		for (int i = 0; i < 150; i++)
		{
			LvExp = App.Game.ConfigureMgr.Cfg.heroMasterConf.exp[i];
			if (LvExp > TotalExp)
			{
				Lv = i;
				CurExp = TmpCurExp;
				if (i > 0)
				{
					TmpCurExp = TotalExp - App.Game.ConfigureMgr.Cfg.heroMasterConf.exp[i - 1];
				}
				else
				{
					TmpCurExp = 0;
				}
				break;
			}
		}
		CurExp = TmpCurExp;
	}
	#endregion


	/// <summary>
	/// Previews the selected skill on the hero model against the target. It needs a selected skill,
	/// a loaded model and no StartEffectPlayer already attached, so only one preview runs at a
	/// time. Passive skills are skipped, and so is a hero that is currently idle.
	/// </summary>
	void ShowSkillWithoutTrans()
	{
		if (currentSkillId != -1 && heroGo != null && heroGo.GetComponent<StartEffectPlayer>() == null)
		{
			config.PBSkillConf sc = App.Game.ConfigureMgr.GetSkillConf(currentSkillId);

			// The protobuf trigger type is turned into SpellConfig's enum by name, ignoring case.
			SpellConfig.TriggerType triggerType = (SpellConfig.TriggerType)System.Enum.Parse(typeof(SpellConfig.TriggerType), sc.triggerTypeEnum.ToString(), true);

			if (SpellConfig.TriggerType.passive == triggerType) return;

			Animator heroAnimator = heroGo.GetComponent<Animator>();

			if (heroAnimator.GetCurrentAnimatorStateInfo(0).IsName("idle"))
			{
				return;
			}

			targetGo.GetComponent<Animator>().Play("idle");

			// Turns HeroRoot to 90 degrees over one second, to face the target.
			iTween.RotateTo(HeroRoot, new Vector3(0f, 90f, 0f), 1);

			LittleEmpire2.SkillPlayer.SkillPlayer skp = heroGo.GetComponent<LittleEmpire2.SkillPlayer.SkillPlayer>();

			if (skp == null)
			{
				skp = heroGo.AddComponent<LittleEmpire2.SkillPlayer.SkillPlayer>();
			}

			skp.StartSkill(sc, targetGo, false);

			// Each effect in the skill config gets its own StartEffectPlayer. ResetHeroState
			// destroys them later.
			foreach (config.PBSkillEffectDetailConf see in sc.effectDetailList)
			{
				var sePlayer = heroGo.AddComponent<LittleEmpire2.SkillPlayer.StartEffectPlayer>();

				sePlayer.Execute(see);
			}
		}
	}

	/// <summary>
	/// When an XData component is present, copies its widget references into this component's
	/// fields and mirrors its enabled state. Fields it does not copy keep their inspector values.
	/// Because this runs before Start, the handlers Start wires up use these references.
	/// </summary>
	void Awake()
	{
		var xData = base.GetComponent<XDataHeroInformationFrameWapper>();

		if(xData != null)
		{
			base.enabled = xData.enabled;
			baseType = xData;

			Desc = xData.Desc;
			Name = xData.Name;
			Lv = xData.Lv;
			GoBreakOut = xData.GoBreakOut;
			
			OnBattleFieldFlag = xData.OnBattleFieldFlag;
			IconView = xData.IconView;
			
			AttrTab = xData.AttrTab;
			SkillTab = xData.SkillTab;
			GroupTab = xData.GroupTab;
			TabFightAtlas = xData.TabFightAtlas;
			
			ToggleHeroAttr = xData.ToggleHeroAttr;
			ToggleHeroSkill = xData.ToggleHeroSkill;
			ToggleHeroAtlas = xData.ToggleHeroAtlas;

			GoHeroAttrPanel = xData.GoHeroAttrPanel;
			GoHeroSkillPanel = xData.GoHeroSkillPanel;
			GoHeroAtlasPanel = xData.GoHeroAtlasPanel;

			BattlePower = xData.BattlePower;
			BattlePowerAll = xData.BattlePowerAll;
			Hp = xData.Hp;
			Atk = xData.Atk;
			Fq = xData.Fq;
			Def = xData.Def;
			Mk = xData.Mk;
			AtkDistance = xData.AtkDistance;
			Soul = xData.Soul;
			SoulLabel = xData.SoulLabel;
			BtnSoul = xData.BtnSoul;
			LevelUp = xData.LevelUp;
			LevelUpLable = xData.LevelUpLable;
			BtnLevelUp = xData.BtnLevelUp;
			Xp = xData.Xp;
			XpLabel = xData.XpLabel;

			HeroEquips = xData.HeroEquips;

			LvSkill = xData.LvSkill;
			LvNextSkill = xData.LvNextSkill;
			NameSkill = xData.NameSkill;
			DescSkill = xData.DescSkill;
			NextDescSkill = xData.NextDescSkill;
			BtnUpgradeSkill = xData.BtnUpgradeSkill;
			BtnUpgradeSkillOneClick = xData.BtnUpgradeSkillOneClick;
			GoldObj = xData.GoldObj;
			CostItemObj = xData.CostItemObj;
			Gold = xData.Gold;
			SkillFrag = xData.SkillFrag;
			NeedLv = xData.NeedLv;
			CostItems = xData.CostItems;
			UpgradeGroup = xData.UpgradeGroup;

			GoHeroModelRoot = xData.GoHeroModelRoot;
			HeroRoot = xData.HeroRoot;
			innerPanel = xData.innerPanel;

			if(xData.guiShowAnim != null)
			{
				// The show-animation component is fetched, or added when missing, on the object
				// that XData points to.
				guiShowAnim = xData.guiShowAnim.gameObject.GetComponent<GUIShowAnim>();

				if(guiShowAnim == null)
				{
					guiShowAnim = xData.guiShowAnim.gameObject.AddComponent<GUIShowAnim>();
				}
			}

			HeroTypeIcon = xData.HeroTypeIcon;
			SkillUpgradeEffect = xData.SkillUpgradeEffect;
			SkillUpgradeAllInOneEffect = xData.SkillUpgradeAllInOneEffect;
			WeaponAttTweens = xData.WeaponAttTweens;
			ClothAttTweens = xData.ClothAttTweens;
			ArmetAttTweens = xData.ArmetAttTweens;
			DecorationLeftAttTweens = xData.DecorationLeftAttTweens;
			DecorationRightAttTweens = xData.DecorationRightAttTweens;
			AllEquipUp = xData.AllEquipUp;

			PanelObj = xData.PanelObj;
			Grid = xData.Grid;
			InfoMasterLv = xData.InfoMasterLv;
			Star = xData.Star;
			BreakStar = xData.BreakStar;
			UpgradeDesc = xData.UpgradeDesc;
			ImpBtnEffect = xData.ImpBtnEffect;
			GoLevelUpTweenEffect = xData.GoLevelUpTweenEffect;
			SkillIndicator = xData.SkillIndicator;
			GotoShop = xData.GotoShop;
			AtkAttTweens = xData.AtkAttTweens;
			DefAttTweens = xData.DefAttTweens;
			HpAttTweens = xData.HpAttTweens;
			FqAttTweens = xData.FqAttTweens;
			MkAttTweens = xData.MkAttTweens;
			SkillManageBtn = xData.SkillManageBtn;
			SkillMgrIndicator = xData.SkillMgrIndicator;
			FateBtn = xData.FateBtn;
			FateIndicator = xData.FateIndicator;
			BtnRune = xData.BtnRune;
			SpRuneIndictor = xData.SpRuneIndictor;

			EnergyLabel = xData.EnergyLabel;
			CDLabel = xData.CDLabel;

			// The positions are captured right after the labels are assigned, so they hold the
			// layout InitiateSkillUI later restores.
			EnergyLabelPos = EnergyLabel.transform.localPosition;
			CDLabelPos = CDLabel.transform.localPosition;

			TableToggles = xData.TableToggles;
			TableSkillButtons = xData.TableSkillButtons;
			TableSkillCosts = xData.TableSkillCosts;

			ToggleSkill = xData.ToggleSkill;
			TogglePVE = xData.TogglePVE;
			TogglePVP = xData.TogglePVP;

			SkillObjs = xData.SkillObjs;
			SkillsPVE = xData.SkillsPVE;
			SkillsPVP = xData.SkillsPVP;

			GoSkills = xData.GoSkills;
			GoSkillsPVE = xData.GoSkillsPVE;
			GoSkillsPVP = xData.GoSkillsPVP;

			EquipsEffects = xData.EquipsEffects;
			GoEffect = xData.GoEffect;
		}
	}
}

/// <summary>
/// One selected mastery item type and how many of it are selected. UpdateMaterItem multiplies Count
/// by the item's config exp.
/// </summary>
public class MasterItemInfo
{
	public int Gid;
	public int Count;
}
