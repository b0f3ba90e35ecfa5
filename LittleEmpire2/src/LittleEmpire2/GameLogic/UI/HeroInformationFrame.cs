/*
 * Runs the modal hero detail screen: it shows the hero held in the static Hero field, keeps the
 * selected tab in static state, and answers GUI messages registered under hashed names. Most
 * handlers check a level gate from the global configuration, then open another frame, show a
 * toast, or forward to the wrapper through CallWapperFunction. Active subscribes to user data
 * events and resets to the attribute tab, and DeActive removes them again. Refresh reloads the
 * hero from the warrior data system and redraws the model, indicators, active tab and equipment.
 * The upgrade-all-equipment flow prices all five slots, asks the player to confirm, checks gold,
 * calls the server and marks each slot whose level rose.
 */
using System;
using System.Collections.Generic;
using config;
using view;
using rpc;
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// The constructor stores the newest instance in the static Instance, which delegates and other
    /// code use to reach the frame. All per-hero state is static and shared except the five
    /// equipment level fields.
    /// </summary>
    class HeroInformationFrame : GUIFrame
    {
        static public HeroInformationFrame Instance;

        public static long HeroID;
        public static int soulID;
        /// <summary>
        /// Set by callers before the frame opens. Refresh replaces it with the warrior data
        /// system's record that has the same id, so handlers read current values; several handlers
        /// return early when it is null.
        /// </summary>
        public static PBViewHero Hero;
        public static PBViewUserFormation Formation;


        /// <summary>
        /// Passed to the wrapper's ShowChooseHero on every Refresh.
        /// </summary>
        public static int ShowState = 0;
        /// <summary>
        /// Active resets this to the attribute tab. Refresh reads it to choose which tab content to
        /// redraw.
        /// </summary>
        public static int CurTab = (int)ETabConstants.EHeroInfoAttr;  // 0->属性， 1->技能， 2->阵任， 其他_>未知
        /// <summary>
        /// Reset to the first skill by Active, RefreshToSkillTable and the skill tab handler.
        /// </summary>
        public static int CurSkillIdx = 1;               // 默认选中的技能index
        public static int CurSkillMode = 0;
        /// <summary>
        /// DeActive clears this, so it must be set again before each opening.
        /// </summary>
        public static bool OpenFromHeroList = false;        //从英雄列表查看

        /// <summary>
        /// Filled through ref by GetEquipEnhanceToMaxCostGold: the player's level for a worn item,
        /// -1 for an empty or unworn slot. They stay 0 until the first upgrade-all request, and
        /// later feed the effect comparison and PlayAttTween.
        /// </summary>
        int WeaponLevel;
        int ClothLevel;
        int ArmetLevel;
        int DecorationLeftLevel;
        int DecorationRightLevel;

        public HeroInformationFrame(int id)
            : base(id)
        {
            // Modal, so the frame takes focus while it is open.
            Instance = this;
            this.isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            // Each message name goes through SysUtil.StringToHash. UnRegisterHandlers must remove
            // the same name and method pairs, or a handler stays bound after the frame is torn
            // down. The PVE and PVP dummy names share one handler.
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseHeroInformation"), HandleCloseHeroInformation);
            mgr.RegisterHandler(SysUtil.StringToHash("ChangeHeroMsg"), HandleChangeHeroMsg);

            mgr.RegisterHandler(SysUtil.StringToHash("HeroAdvMsg"), HandleHeroAdvMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("HeroImproveMsg"), HandleHeroImproveMsg);

            mgr.RegisterHandler(SysUtil.StringToHash("TabAttrMsg"), HandleTabAttrMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("TabSkillMsg"), HandleTabSkillMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("TabFightAtlasMsg"), HandleTabFightAtlasMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("TabGroupMsg"), HandleTabGroupMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("TabPVEDummy"), HandleTabDummyMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("TabPVPDummy"), HandleTabDummyMsg);

            mgr.RegisterHandler(SysUtil.StringToHash("UpgradeLevel1Msg"), HandleUpgradeLevel1Msg);
            mgr.RegisterHandler(SysUtil.StringToHash("UpgradeQuickMsg"), HandleUpgradeQuickMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("SkillChangeMsg"), HandleSkillChangeMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("SkillOneClickMsg"), HandleSkillOnClickChangeMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("HeroDetailInfomationMsg"), HandleHeroDetailInfoMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("HeroSuiteInfomationMsg"), HandleHeroSuiteInfoMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("HeroTypeMsg"), HandleHeroTypeMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("UpgradeAllHeroEquip"), HandleUpgradeAllHeroEquip);
            mgr.RegisterHandler(SysUtil.StringToHash("SoulHelpMsg"), HandleSoulHelpMsg);

            mgr.RegisterHandler(SysUtil.StringToHash("HeroMasterMsg"), HandleHeroMasterMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("HideHeroMasterMsg"), HandleHideHeroMasterMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("MasterHeroMsg"), HandleMasterHeroMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("OnSoldierUpgrade"), OnSoldierUpgrade);
            mgr.RegisterHandler(SysUtil.StringToHash("OnArtifactClickMsg"), HandleArtifactClickMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("OnMasterDetail"), HandleOnMasterDetail);
            mgr.RegisterHandler(SysUtil.StringToHash("OnFateClick"), HandleOnFateClick);
            mgr.RegisterHandler(SysUtil.StringToHash("UpdateHeroInfo"), HandleUpdateHeroInfo);
            mgr.RegisterHandler(SysUtil.StringToHash("OnHeroFightAtlasInfoMsg"), HandleHeroFightAtlasInfoMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            // Mirrors RegisterHandlers pair for pair; any handler added there needs its removal
            // here.
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseHeroInformation"), HandleCloseHeroInformation);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ChangeHeroMsg"), HandleChangeHeroMsg);

            mgr.UnRegisterHandler(SysUtil.StringToHash("HeroAdvMsg"), HandleHeroAdvMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("HeroImproveMsg"), HandleHeroImproveMsg);

            mgr.UnRegisterHandler(SysUtil.StringToHash("TabAttrMsg"), HandleTabAttrMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("TabSkillMsg"), HandleTabSkillMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("TabFightAtlasMsg"), HandleTabFightAtlasMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("TabGroupMsg"), HandleTabGroupMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("TabPVEDummy"), HandleTabDummyMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("TabPVPDummy"), HandleTabDummyMsg);

            mgr.UnRegisterHandler(SysUtil.StringToHash("UpgradeLevel1Msg"), HandleUpgradeLevel1Msg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("UpgradeQuickMsg"), HandleUpgradeQuickMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("SkillChangeMsg"), HandleSkillChangeMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("SkillOneClickMsg"), HandleSkillOnClickChangeMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("HeroDetailInfomationMsg"), HandleHeroDetailInfoMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("HeroSuiteInfomationMsg"), HandleHeroSuiteInfoMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("HeroTypeMsg"), HandleHeroTypeMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("UpgradeAllHeroEquip"), HandleUpgradeAllHeroEquip);
            mgr.UnRegisterHandler(SysUtil.StringToHash("SoulHelpMsg"), HandleSoulHelpMsg);

            mgr.UnRegisterHandler(SysUtil.StringToHash("HeroMasterMsg"), HandleHeroMasterMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("HideHeroMasterMsg"), HandleHideHeroMasterMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("MasterHeroMsg"), HandleMasterHeroMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnSoldierUpgrade"), OnSoldierUpgrade);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnArtifactClickMsg"), HandleArtifactClickMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnMasterDetail"), HandleOnMasterDetail);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnFateClick"), HandleOnFateClick);
            mgr.UnRegisterHandler(SysUtil.StringToHash("UpdateHeroInfo"), HandleUpdateHeroInfo);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnHeroFightAtlasInfoMsg"), HandleHeroFightAtlasInfoMsg);
        }

        void HandleHeroFightAtlasInfoMsg(GUIMsg msg)
        {

            // A formationGid of 0 means the hero has no formation, so a toast is shown instead.
            if(Hero.formationGid != 0)
            {
                // The static configuration is set before Active so the other frame has it when it
                // opens.
                FightAtlasInformationFrame.FormationConf = App.Game.ConfigureMgr.GetFormationConf(Hero.formationGid);

                App.Game.GUIFrameMgr.Active((int)GUIFrameID.FightAtlasInformationFrame);
            }
            else
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2567"));
            }
        }

        void HandleUpdateHeroInfo(GUIMsg msg)
        {
            // Redraws the attribute panel with the current Hero, whatever tab is selected.
            CallWapperFunction("SetHeroAttr", Hero);
        }

        void HandleOnMasterDetail(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.MasterDetailFrame);
        }

        void HandleArtifactClickMsg(GUIMsg msg)
        {
            DataSysUser dataSysUser = App.Game.DataSysMgr.DataSysUser;
            int heroLevel = Hero.level;
            var globalConfig = App.Game.ConfigureMgr.Cfg.globalConf;
            int limitLevel = globalConfig.grabOpenLevel;
            // This gate uses the hero's own level, not the player's. The toast shows the limit
            // plus one, the same offset used by the other level gates here; for example,
            // grabOpenLevel 9 blocks heroes below 9 and shows 10.
            if (heroLevel < limitLevel)
            {
                UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_1311"), limitLevel + 1));
                return;
            }
            PBViewHeroArtifact artifact = dataSysUser.GetArtifactByID(Hero.artifactId);
            // No artifact is equipped. If the player owns any artifact, the wear frame opens aimed
            // at this hero; otherwise a toast is shown.
            if (artifact == null)
            {
                if (dataSysUser.ViewUser.artifacts.Count > 0)
                {
                    // The target hero is set on the fetched frame before Active, so the frame
                    // knows whom to equip.
                    ArtifactWearFrame artifactWearFrame = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ArtifactWearFrame) as ArtifactWearFrame;
                    artifactWearFrame.TargetHeroID = Hero.id;
                    App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactWearFrame);
                }
                else
                {
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_427"));
                }
            }
            else
            {
                if (artifact == null)
                {
                    return;
                }
                // The equipped artifact opens in the info frame, in rich mode and not as a
                // preview, with every property assigned before activation.
                ArtifactInfoFrame artifactInfo = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ArtifactInfoFrame) as ArtifactInfoFrame;
                artifactInfo.Artifact = artifact;
                artifactInfo.TargetHeroID = Hero.id;
                artifactInfo.IsRichMode = true;
                artifactInfo.IsPreview = false;
                artifactInfo.HideComposeGuide = false;
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactInfoFrame);
            }
        }

        void HandleMasterHeroMsg(GUIMsg msg)
        {
            CallWapperFunction("OnHeroMaster", null);
        }

        void HandleHeroMasterMsg(GUIMsg msg)
        {
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            // Mastery is gated on the player's account level. The placeholder is filled with
            // Replace rather than string.Format.
            if (user.ViewUser.level < App.Game.ConfigureMgr.Cfg.globalConf.masteryLevel)
            {
                string strLevel = MultilanguageMgr.GetMutiText("text_1407").Replace("{0}", (App.Game.ConfigureMgr.Cfg.globalConf.masteryLevel + 1).ToString());
                UICommon.ShowToast(strLevel);
                return;
            }
            CallWapperFunction("ShowMasterPanel", null);
        }

        void HandleHideHeroMasterMsg(GUIMsg msg)
        {
            // Closing the master panel triggers a full Refresh to redraw the frame.
            Refresh();
        }

        int GetEquipEnhanceToMaxCostGold(long equipId, ref int equipLevel)
        {
            // Finds the equipment by id in the player's list. A missing item, a non-positive id or
            // an item worn by no hero gives level -1 and cost 0, so the total is unchanged and no
            // effect plays for that slot.
            DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            PBViewEquip equip = dataSysUser.ViewUser.equips.Find(delegate(PBViewEquip e) { return e.id == equipId; });
            if (equip == null)
            {
                equipLevel = -1;
                return 0;
            }
            if (equipId <= 0 || equip.heroId == 0)
                { equipLevel = -1;  return 0; }
            PBEquipConf equipConf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);
            // The target level is the player's level, and the cost runs from the item's current
            // level up to it.
            equipLevel = dataSysUser.ViewUser.level;
            return GetEquipEnhanceTotalGold(equipConf.enhanceFactor, equip.level, dataSysUser.ViewUser.level);
        }

        int GetEquipEnhanceTotalGold(double factor, int currnetLevel, int toLevel)
        {
            // Sums enhanceGold[level] * factor over levels from currnetLevel up to toLevel
            // (excluding toLevel), and truncates once at the end. For example, levels 3 to 5 with
            // enhanceGold[3]=100, enhanceGold[4]=150 and factor 1.5 give 150+225=375. The sum is 0
            // when currnetLevel >= toLevel or the configuration is null. The array must have an
            // entry for every level below toLevel.
            double levelGold = 0;
            PBEquipEnhanceConf enhanceConfigure = App.Game.ConfigureMgr.Cfg.equipEnhanceConfs;
            if (enhanceConfigure != null)
            {
                for (int level = currnetLevel; level < toLevel; ++level)
                {
                    levelGold += enhanceConfigure.enhanceGold[level] * factor;
                }
            }
            return (int)levelGold;
        }

        void HandleSoulHelpMsg(GUIMsg msg)
        {
            // Follows the hero's warrior configuration to its sfId soul fragment configuration,
            // and hands that to the adventure list frame before activating it.
            PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(Hero.gid);
            int sf_id = warriorConf.sfId;
            PBSoulFragmentConf soulConf = App.Game.ConfigureMgr.GetSoulConf(sf_id);
            ArtifactAdventureListFrame adventureFrame = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ArtifactAdventureListFrame) as ArtifactAdventureListFrame;
            adventureFrame.SetSoulConfig(soulConf);
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactAdventureListFrame);
        }

        void HandleUpgradeAllHeroEquip(GUIMsg msg)
        {
            if (Hero == null)
            {
                return;
            }
            // These calls also set the five level fields through ref. That must happen before the
            // dialog, because the success callback compares against those fields.
            int totalGold = 0;
            totalGold += GetEquipEnhanceToMaxCostGold(Hero.weaponId, ref WeaponLevel);
            totalGold += GetEquipEnhanceToMaxCostGold(Hero.armetId, ref ArmetLevel);
            totalGold += GetEquipEnhanceToMaxCostGold(Hero.clothId, ref ClothLevel);
            totalGold += GetEquipEnhanceToMaxCostGold(Hero.decorationLeftId, ref DecorationLeftLevel);
            totalGold += GetEquipEnhanceToMaxCostGold(Hero.decorationRightId, ref DecorationRightLevel);

            DataSysItem itemDS = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM) as DataSysItem;

            // Levels before the upgrade are read from the item data system and captured by the
            // closure; an empty slot (id 0) gets -1, which keeps its effect off.
            int oldWeaponLevel = Hero.weaponId == 0 ? -1 : itemDS.GetEquip(Hero.weaponId).level;
            int oldArmetIdLevel = Hero.armetId == 0 ? -1 : itemDS.GetEquip(Hero.armetId).level;
            int oldClothIdLevel = Hero.clothId == 0 ? -1 : itemDS.GetEquip(Hero.clothId).level;
            int oldDecorationLeftIdLevel = Hero.decorationLeftId == 0 ? -1 : itemDS.GetEquip(Hero.decorationLeftId).level;
            int oldDecorationRightIdLevel = Hero.decorationRightId == 0 ? -1 : itemDS.GetEquip(Hero.decorationRightId).level;
            // The summed gold fills the confirmation text via string.Format.
            string strToast = string.Format(MultilanguageMgr.GetMutiText("text_1262"), totalGold);

            UICommon.ShowCommonDlg(strToast, delegate(bool confirm)
            {
                if (confirm)
                {
                    // Gold is checked only after the player confirms; if it is short, the shop's
                    // insufficient-gold flow runs and no request is sent.
                    if (!ShopFrame.Instance.HasEnoughGold(totalGold, null))
                    {
                        ShopFrame.Instance.DealInsufficientGold();
                    }
                    else
                    {
                        // Only a successful response changes the display: Refresh through
                        // Instance, a sound, the per-slot effects, then the level-up sound. A
                        // failed response does nothing here.
                        Http_HeroManagemnet_Sender.SendPBEnhanceHeroAllEquipMessage(Hero.id, delegate(PBBaseMessage msgReq, PBBaseMessage msgRsp)
                        {
                            if (msgRsp.enhanceHeroAllEquip.commonResponse.success)
                            {
                                HeroInformationFrame.Instance.Refresh();
                                App.SoundMgr.Play(AudioResources.technology);
                                HeroInformationFrameWapper wapper = this.Root.GetComponent<HeroInformationFrameWapper>();
                                // HeroEquips slots run 0 weapon, 1 cloth, 2 armet, 3 left
                                // decoration, 4 right decoration. An effect plays only if the slot
                                // had equipment and its old level is below the target. For
                                // example, old 12 with player level 15 plays it; old 15 costs
                                // nothing and does not.
                                if (oldWeaponLevel >= 0 && oldWeaponLevel < WeaponLevel)
                                { wapper.HeroEquips[0].GetComponent<HeroEquipItem>().GoEffect.EnableParticleEffect("UI2"); }
                                if (oldClothIdLevel >= 0 && oldClothIdLevel < ClothLevel)
                                { wapper.HeroEquips[1].GetComponent<HeroEquipItem>().GoEffect.EnableParticleEffect("UI2"); }
                                if (oldArmetIdLevel >= 0 && oldArmetIdLevel < ArmetLevel)
                                { wapper.HeroEquips[2].GetComponent<HeroEquipItem>().GoEffect.EnableParticleEffect("UI2"); }
                                if (oldDecorationLeftIdLevel >= 0 && oldDecorationLeftIdLevel < DecorationLeftLevel)
                                { wapper.HeroEquips[3].GetComponent<HeroEquipItem>().GoEffect.EnableParticleEffect("UI2"); }
                                if (oldDecorationRightIdLevel >= 0 && oldDecorationRightIdLevel < DecorationRightLevel)
                                { wapper.HeroEquips[4].GetComponent<HeroEquipItem>().GoEffect.EnableParticleEffect("UI2"); }
                                App.SoundMgr.Play(AudioResources.levelup);
                            }
                        });
                    }
                }
            }, true);
        }


        public void ShowStrAtts()
        {
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            // Does nothing when the frame has no Root. Slot indices match the HeroEquips order,
            // and each call gets the item id, the target level from the last upgrade-all pricing,
            // and the player's level.
            if (null != this.Root)
            {
                HeroInformationFrameWapper wapper = this.Root.GetComponent<HeroInformationFrameWapper>();
                wapper.PlayAttTween(0, Hero.weaponId, WeaponLevel, user.ViewUser.level);
                wapper.PlayAttTween(1, Hero.clothId, ClothLevel, user.ViewUser.level);
                wapper.PlayAttTween(2, Hero.armetId, ArmetLevel, user.ViewUser.level);
                wapper.PlayAttTween(3, Hero.decorationLeftId, DecorationLeftLevel, user.ViewUser.level);
                wapper.PlayAttTween(4, Hero.decorationRightId, DecorationRightLevel, user.ViewUser.level);
            }
        }

        void HandleHeroTypeMsg(GUIMsg msg)
        {
            if (Hero == null)
            {
                return;
            }
            PBWarriorItemConf warriorItem = App.Game.ConfigureMgr.GetWarriorConf(Hero.gid);
            if (warriorItem == null || warriorItem == null)
            { return; }
            // UIUtils maps the warrior type to a text key, which is then localized.
            UICommon.ShowToast(MultilanguageMgr.GetMutiText(UIUtils.GetHeroTypeText(warriorItem.type)));
        }

        void OnSoldierUpgrade(GUIMsg msg)
        {
            CallWapperFunction("OnSoldierUpgrade", null);
        }

        void HandleHeroDetailInfoMsg(GUIMsg msg)
        {
            if (Hero == null)
            {
                return;
            }
            // Opens the detail attribute view in hero-info mode for the current hero.
            UIUtils.ShowHeroInfoDetailAttr(Hero, HeroAttrDetailFrameOpenMode.EFromHeroInfo);
        }

        void HandleHeroSuiteInfoMsg(GUIMsg msg)
        {
            if (Hero == null)
            {
                return;
            }
            // Uses the same detail helper in suite mode, then updates the equip status for this
            // hero's gid. RefreshIndicators runs after the status change so the indicators are
            // redrawn from it.
            UIUtils.ShowHeroInfoDetailAttr(Hero, HeroAttrDetailFrameOpenMode.EFromHeroSuite);
            DataSysUser dsu = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            dsu.SetHeroEquipStatus(Hero.gid);
            CallWapperFunction("RefreshIndicators");
        }

        void HandleUpgradeQuickMsg(GUIMsg msg)
        {
        }

        void HandleUpgradeLevel1Msg(GUIMsg msg)
        {
        }

        void HandleSkillChangeMsg(GUIMsg msg)
        {
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            int levelLimited = App.Game.ConfigureMgr.Cfg.globalConf.skillManagerLevel;
            // The skill manager opens at or above the configured player level; otherwise a toast
            // shows the limit plus one.
            if (user.ViewUser.level >= levelLimited)
            {
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.HeroSkillManageFrame);
            }
            else
            {
                string strShow = MultilanguageMgr.GetMutiText("text_1743");
                strShow = strShow.Replace("{0}", (levelLimited + 1).ToString());
                UICommon.ShowToast(strShow);
            }
        }

        void HandleSkillOnClickChangeMsg(GUIMsg msg)
        {
            // One-click skill upgrade is handled entirely by the wrapper.
            CallWapperFunction("OnSkillUpOneClick", null);
        }

        [Obsolete("This function is removed by design.")]
        void HandleSkillResetMsg(GUIMsg msg)
        {
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            int resetCost = App.Game.ConfigureMgr.Cfg.globalConf.skillResetMojo;
            //累计所有技能返还技 = sum(每个等级的技能点)
            int returnPoint = 0, returnGold = 0, maxLevel = 0;
            // Keys are skill gids, so the four gids must differ; Dictionary.Add throws
            // ArgumentException on a repeated key.
            Dictionary<int, int> curHeroSkills = new Dictionary<int, int>();
            curHeroSkills.Add(Hero.skill1Gid, Hero.skill1Level);
            curHeroSkills.Add(Hero.skill2Gid, Hero.skill2Level);
            curHeroSkills.Add(Hero.skill3Gid, Hero.skill3Level);
            curHeroSkills.Add(Hero.skill4Gid, Hero.skill4Level);
            foreach (int skillGid in curHeroSkills.Keys)
            {
                int skillLevel = curHeroSkills[skillGid];
                maxLevel = skillLevel > maxLevel ? skillLevel : maxLevel;
                PBSkillConf itemSkill = App.Game.ConfigureMgr.GetSkillConf(skillGid);
                //遍历每一个技能等级
                for (int level = 0; level < skillLevel; level++)
                {
                    // Cost arrays are indexed from level 0, so they need at least skillLevel
                    // entries. For example, a skill at level 2 with costItemCount {3,5} and
                    // costGold {100,200} adds 8 points and 300 gold.
                    PBSkillLevelCost itemSkillLevelCost = App.Game.ConfigureMgr.GetSkillLevelCostConf(itemSkill.costId);
                    returnPoint += itemSkillLevelCost.costItemCount[level];
                    returnGold += itemSkillLevelCost.costGold[level];
                }
            }
            // A maxLevel of 0 means no skill has been raised, so there is nothing to refund and an
            // error toast is shown.
            if (maxLevel == 0)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("error_215"));
                return;
            }
            // The mojo check comes before the dialog. The computed refund is shown only after the
            // server reports success.
            if (user.ViewUser.mojo < resetCost)
            {
                ShopFrame.Instance.DealInsufficientMojo();
            }
            else
            {
                string strShow = MultilanguageMgr.GetMutiText("text_1364");
                strShow = strShow.Replace("{0}", resetCost.ToString());
                UICommon.ShowCommonDlg(strShow, delegate(bool confirm)
                {
                    if (confirm)
                    {
                        Http_HeroManagemnet_Sender.SendPBHeroSkillResetMessage(Hero.id, delegate(PBBaseMessage req, PBBaseMessage res)
                        {
                            if (res.heroSkillReset.commonResponse.success)
                            {
                                string strToast = MultilanguageMgr.GetMutiText("text_1365");
                                strToast = strToast.Replace("{0}", returnPoint.ToString());
                                strToast = strToast.Replace("{1}", returnGold.ToString());
                                UICommon.ShowToast(strToast);
                            }
                        });
                    }
                }, true);
            }
        }

        void HandleHeroAdvMsg(GUIMsg msg)
        {
            // With no warrior configuration for the hero's gid a message box is shown; otherwise
            // advancement goes to the wrapper.
            PBWarriorItemConf warriorITemConf = App.Game.ConfigureMgr.GetWarriorConf(Hero.gid);
            if (warriorITemConf == null)
            {
                //当前武将没有找到进阶配置
                UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_417"));
            }
            else
            {
                CallWapperFunction("HeroAdv", Hero);
            }
        }

        void HandleHeroImproveMsg(GUIMsg msg)
        {
            CallWapperFunction("HeroImprove", Hero);
        }

        void HandleTabAttrMsg(GUIMsg msg)
        {
            CurTab = (int)ETabConstants.EHeroInfoAttr;
            CallWapperFunction("SetHeroAttr", Hero);
        }

        void HandleTabSkillMsg(GUIMsg msg)
        {
            HeroInformationFrame.CurTab = (int)ETabConstants.EHeroInfoSkill;
            // Opening the skill tab always selects the first skill.
            HeroInformationFrame.CurSkillIdx = 1;
            CallWapperFunction("SetHeroSkill", Hero);
        }

        void HandleTabFightAtlasMsg(GUIMsg msg)
        {
            DataSysUser dataSysUser = App.Game.DataSysMgr.DataSysUser;
            int currentLevel = dataSysUser.ViewUser.level;
            int startContainerLevel = App.Game.ConfigureMgr.Cfg.globalConf.formationStartLevel;
            // Gated on the player's level. CurTab changes only after the gate passes, so a blocked
            // click keeps the previous tab.
            if (currentLevel < startContainerLevel)
            {
                UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_2568"), startContainerLevel + 1));
                return;
            }

            HeroInformationFrame.CurTab = (int)ETabConstants.EHeroInfoFightAtlas;
            CallWapperFunction("SetHeroFightAtlas", Hero);
        }

        void HandleTabGroupMsg(GUIMsg msg)
        {
            // Writes the literal 3 rather than an ETabConstants member.
            HeroInformationFrame.CurTab = 3;
            CallWapperFunction("SetHeroFollow", Hero);
        }

        void HandleTabDummyMsg(GUIMsg msg)
        {
        }

        void HandleChangeHeroMsg(GUIMsg msg)
        {
            DataSysWarrior dsw = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            // Only heroes returned as on-home can be swapped in; an empty list shows a message and
            // leaves the choose frame closed.
            int[] heroGidArray = dsw.GetAllOnHomeHeroGid();
            if (heroGidArray.Length == 0)
            {
                UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_423"));
                return;
            }
            //让Frame知道目标对象
            HeroChooseFrame.HeroPos = Hero.pos;
            // Activated after HeroPos is set, so the choose frame knows which position to fill.
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.HeroChooseFrame);
        }

        public override void Active()
        {
            // Base activation runs first, then subscriptions, then the tab reset, so Refresh draws
            // the attribute tab with the first skill selected.
            base.Active();

            DataSysUser du = App.Game.DataSysMgr.DataSysUser;
            // DeActive removes these handlers. Removing a new Action over the same method and
            // target works because delegate equality compares both.
            du.Change += new Action<DataSysUser>(OnDataChange);
            du.ChangeDataItemValue += OnDataItemValueChange;
            CurTab = (int)ETabConstants.EHeroInfoAttr;
            HeroInformationFrame.Instance.CallWapperFunction("SetActiveTab", HeroInformationFrame.CurTab);
            CurSkillIdx = 1;
            Refresh();
        }

        public void RefreshToSkillTable()
        {
            // Lets callers open straight onto the skill tab with the first skill selected; this
            // does the same reset as Active, but for the skill tab.
            CurTab = (int)ETabConstants.EHeroInfoSkill;
            CurSkillIdx = 1;
            CallWapperFunction("SetActiveTab", HeroInformationFrame.CurTab);
            Refresh();
        }

        public override void DeActive()
        {
            base.DeActive();
            // The flag is cleared and both user-data handlers are removed, so a closed frame no
            // longer refreshes on data changes.
            HeroInformationFrame.OpenFromHeroList = false;
            DataSysUser du = App.Game.DataSysMgr.DataSysUser;
            du.Change -= new Action<DataSysUser>(OnDataChange);
            du.ChangeDataItemValue -= OnDataItemValueChange;
        }

        public void OnDataChange(DataSysUser obj)
        {
            // Any user data change redraws the whole frame while a hero is shown.
            if (HeroInformationFrame.Hero != null)
            {
                Refresh();
            }
        }

        public void OnDataItemValueChange(DataSysUser obj, Dictionary<long, DataItemValueUpdateType> idDic)
        {
            if (Hero != null)
            {
                Refresh();
                // After redrawing, the suite tip is shown for the first added item in enumeration
                // order; break limits it to one tip per notification.
                foreach (KeyValuePair<long, DataItemValueUpdateType> pair in idDic)
                {
                    if (pair.Value == DataItemValueUpdateType.DataItemValueAdd)
                    {
                        CallWapperFunction("ShowSuiteTip", pair.Key);
                        break;
                    }
                }
            }
        }

        public void Refresh()
        {
            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            // The hero is replaced only when the warrior data system still has that id; otherwise
            // the previous Hero, even null, is passed on to every wrapper call below.
            if (HeroInformationFrame.Hero != null && dataSysWarrior.GetHero(HeroInformationFrame.Hero.id) != null)
            {
                HeroInformationFrame.Hero = dataSysWarrior.GetHero(HeroInformationFrame.Hero.id);
            }

            // Model, choose state, indicators and tab selection are redrawn first, then only the
            // selected tab's content.
            CallWapperFunction("SetHeroModel", HeroInformationFrame.Hero);
            CallWapperFunction("ShowChooseHero", HeroInformationFrame.ShowState);

            CallWapperFunction("RefreshIndicators");
            CallWapperFunction("SetActiveTab", HeroInformationFrame.CurTab);

            if (HeroInformationFrame.CurTab == (int)ETabConstants.EHeroInfoAttr)
            {
                CallWapperFunction("SetHeroAttr", HeroInformationFrame.Hero);
            }
            else if (HeroInformationFrame.CurTab == (int)ETabConstants.EHeroInfoSkill)
            {
                CallWapperFunction("SetHeroSkill", HeroInformationFrame.Hero);
            }
            else if (HeroInformationFrame.CurTab == (int)ETabConstants.EHeroInfoFightAtlas)
            {
                CallWapperFunction("SetHeroFightAtlas", HeroInformationFrame.Hero);
            }
            // Equipment is updated whichever tab is selected.
            CallWapperFunction("UpdateEquip", Hero);
        }

        //根据技能idx获得对应的技能config对象
        public PBSkillConf GetSkillConfByPos(int idx)
        {
            // Positions run from 1 to 4; any other idx returns null. Hero must not be null.
            PBSkillConf skillConf = null;
            if (idx == 1)
            {
                skillConf = App.Game.ConfigureMgr.GetSkillConf(HeroInformationFrame.Hero.skill1Gid);
            }
            else if (idx == 2)
            {
                skillConf = App.Game.ConfigureMgr.GetSkillConf(HeroInformationFrame.Hero.skill2Gid);
            }
            else if (idx == 3)
            {
                skillConf = App.Game.ConfigureMgr.GetSkillConf(HeroInformationFrame.Hero.skill3Gid);
            }
            else if (idx == 4)
            {
                skillConf = App.Game.ConfigureMgr.GetSkillConf(HeroInformationFrame.Hero.skill4Gid);
            }
            return skillConf;
        }

        public int GetNextIndexOfSkillEnhanceable()
        {
            PBSkillConf skillConf = null;
            // Walks skill positions 1 to 4. It stops at the first skill whose level is -1 or whose
            // configuration is missing, returning 1 at position 1 and the previous position after
            // that. Each skill below its cap adds one to the result, so four such skills return 5.
            int currentSkillLevel = 0, enhanceableSkillPos = 1;
            for (int i = 1; i < 5; i++)
            {
                if (i == 1)
                {
                    skillConf = App.Game.ConfigureMgr.GetSkillConf(HeroInformationFrame.Hero.skill1Gid);
                    if (HeroInformationFrame.Hero.skill1Level != -1 && skillConf != null)
                    {
                        currentSkillLevel = HeroInformationFrame.Hero.skill1Level;
                    }
                    else
                    {
                        break;
                    }
                }
                else if (i == 2)
                {
                    skillConf = App.Game.ConfigureMgr.GetSkillConf(HeroInformationFrame.Hero.skill2Gid);
                    if (HeroInformationFrame.Hero.skill2Level != -1 && skillConf != null)
                    {
                        currentSkillLevel = HeroInformationFrame.Hero.skill2Level;
                    }
                    else
                    {
                        enhanceableSkillPos = i - 1;
                        break;
                    }
                }
                else if (i == 3)
                {
                    skillConf = App.Game.ConfigureMgr.GetSkillConf(HeroInformationFrame.Hero.skill3Gid);
                    if (HeroInformationFrame.Hero.skill3Level != -1 && skillConf != null)
                    {
                        currentSkillLevel = HeroInformationFrame.Hero.skill3Level;
                    }
                    else
                    {
                        enhanceableSkillPos = i - 1;
                        break;
                    }
                }
                else if (i == 4)
                {
                    skillConf = App.Game.ConfigureMgr.GetSkillConf(HeroInformationFrame.Hero.skill4Gid);
                    if (HeroInformationFrame.Hero.skill4Level != -1 && skillConf != null)
                    {
                        currentSkillLevel = HeroInformationFrame.Hero.skill4Level;
                    }
                    else
                    {
                        enhanceableSkillPos = i - 1;
                        break;
                    }
                }
                // For the main character, a skill whose next level needs a higher hero level stops
                // the walk at that position. This check uses the skill configuration of the
                // current position.
                if (HeroInformationFrame.Hero.IsMainCharacter() && skillConf.newLevelConf.needUserLevel > Hero.level)
                {
                    enhanceableSkillPos = i;
                    break;
                }
                // This holds while skill level < hero level + maxLevelRange. For example, at hero
                // level 10 with range 2, skill level 11 passes (-1 > -2) and level 12 stops the
                // walk at that position (-2 > -2 is false).
                if (Hero.level - currentSkillLevel >
                    -skillConf.newLevelConf.maxLevelRange)
                {
                    enhanceableSkillPos += 1;
                }
                else
                {
                    enhanceableSkillPos = i;
                    break;
                }
            }
            return enhanceableSkillPos;
        }

        void HandleCloseHeroInformation(GUIMsg msg)
        {
            // The wrapper's OnClose runs before the frame is deactivated, then the close sound
            // plays.
            CallWapperFunction("OnClose", null);
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.HeroInformationFrame, false);
            App.SoundMgr.Play(AudioResources.bubble);
        }

        void OnMasterDetail()
        {
            // Opens the same frame as HandleOnMasterDetail, without a message argument.
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.MasterDetailFrame);
        }

        void HandleOnFateClick(GUIMsg msg)
        {
            DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            int levelLimited = App.Game.ConfigureMgr.Cfg.globalConf.destinyLevel;

            // The fate frame opens at or above the configured player level; otherwise a toast
            // shows the limit plus one.
            if (dataSysUser.ViewUser.level >= levelLimited)
            {
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.FateFrame);
            }
            else
            {
                string strShow = MultilanguageMgr.GetMutiText("text_1745");
                strShow = strShow.Replace("{0}", (levelLimited + 1).ToString());
                UICommon.ShowToast(strShow);
            }
        }
    }
}
