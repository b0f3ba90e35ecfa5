  /*
   * Holds the game's configuration tables in memory and answers lookups against them for the rest
   * of the client. InitGameConfig takes one PBConf and rebuilds almost every table from it: most
   * lists become dictionaries keyed by gid, level or id, and level, chest, raid, scenario, event
   * and alliance data go to the sub-managers. InitGameConfigWithLocalData feeds it a config stored
   * through the local-account data system. The getters that follow only read these tables and
   * return null, 0 or an empty list when nothing matches. Lookups should run only after an init
   * call, because every table starts empty.
   */
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Collections;
  using config;
  using LittleEmpire2.GameLogic.DataSystem;
  using LittleEmpire2.GameLogic.Conf;
  using userconfigs;
  using LittleEmpire2.Base.Util;
  using SyveRix;
  using VALRORIO;
  using VALRORIO.Data;

  namespace LittleEmpire2.GameLogic
  {
      /// <summary>
      /// Every table is an instance field, so a lookup sees whatever the latest InitGameConfig call
      /// stored. A getter that returns a whole dictionary or list returns the live object, not a
      /// copy; after a later init, a caller still holding the earlier object keeps reading the old
      /// data.
      /// </summary>
      public class ConfigureMgr
      {
          /// <summary>
          /// The instance-level sub-managers are created once with this object and are refilled
          /// inside InitGameConfig rather than replaced, so references to them stay valid across
          /// reloads.
          /// </summary>
          public LittleEmpire2.GameLogic.Conf.InstanceConfigManager InstanceConfMgr = new LittleEmpire2.GameLogic.Conf.InstanceConfigManager();
          public LittleEmpire2.GameLogic.Conf.InstanceChestConfigManager InstanceChestConfMgr = new LittleEmpire2.GameLogic.Conf.InstanceChestConfigManager();
          public LittleEmpire2.GameLogic.Conf.ScenarioConfigManager ScenarioConfMgr = new LittleEmpire2.GameLogic.Conf.ScenarioConfigManager();
          public LittleEmpire2.GameLogic.Conf.EventInstanceConfigManager EventInstanceConfMgr = new LittleEmpire2.GameLogic.Conf.EventInstanceConfigManager();
          public LittleEmpire2.GameLogic.Conf.EliteInstanceConfigManager EliteInstanceConfigMgr = new LittleEmpire2.GameLogic.Conf.EliteInstanceConfigManager();
          public LittleEmpire2.GameLogic.Conf.TowerRaidInstanceConfigManager TowerRaidInstanceConfigMgr = new LittleEmpire2.GameLogic.Conf.TowerRaidInstanceConfigManager();
          public LittleEmpire2.GameLogic.Conf.AllianceInstanceConfigManager AllianceInstanceConfigMgr = new LittleEmpire2.GameLogic.Conf.AllianceInstanceConfigManager();

          /// <summary>
          /// The last configuration passed to a non-null InitGameConfig call. GetInitConfig,
          /// GetDestinyConf and the artifact-star and misty lookups read it directly instead of
          /// going through a dictionary.
          /// </summary>
          public PBConf Cfg;
          /// <summary>
          /// The extra string configuration loaded by InitGameConfigWithLocalData. It is kept apart
          /// from Cfg and only its strExtraConf list is used here.
          /// </summary>
          public PBConf stringConfig;
          Dictionary<int, PBBuildingConf> buildingConfDic = new Dictionary<int, PBBuildingConf>();
          Dictionary<int, PBEquipConf> equipConfDic = new Dictionary<int, PBEquipConf>();
          List<PBEquipStarConf> equipStarConfList = new List<PBEquipStarConf>();
          Dictionary<int, PBSoulFragmentConf> soulDic = new Dictionary<int, PBSoulFragmentConf>();
          Dictionary<int, PBGemConf> gemDic = new Dictionary<int, PBGemConf>();
          Dictionary<int, PBGemFragmentConf> gemFragmentDic = new Dictionary<int, PBGemFragmentConf>();
          /// <summary>
          /// The same fragment records as gemFragmentDic, but keyed by the gem they belong to. This
          /// lets GetGemFragmentConfByGemID go from a gem gid to its fragment in one step.
          /// </summary>
          Dictionary<int, PBGemFragmentConf> gemToFragmentDic = new Dictionary<int, PBGemFragmentConf>();
          Dictionary<int, PBTechConf> techDic = new Dictionary<int, PBTechConf>();
          Dictionary<int, PBTaskConf> taskDic = new Dictionary<int, PBTaskConf>();
          Dictionary<int, PBDailyTaskConf> dailyTaskDic = new Dictionary<int, PBDailyTaskConf>();
          Dictionary<int, PBGuideTaskConf> guideTaskDic = new Dictionary<int, PBGuideTaskConf>();
          Dictionary<int, PBSkillConf> skillConfDic = new Dictionary<int, PBSkillConf>();
          /// <summary>
          /// Keyed by the pair (itemGid, goodsLevel), so one item can have one entry per goods
          /// level. KeyValuePair is a struct, so two keys built from the same numbers count as
          /// equal.
          /// </summary>
          Dictionary<KeyValuePair<int, int>, PBStoreConf> storeConfDic = new Dictionary<KeyValuePair<int, int>, PBStoreConf>();
          Dictionary<int, PBItemConf> itemConfDic = new Dictionary<int, PBItemConf>();
          List<PBEnlargeInstanceConf> enlargeInstanceConfList = new List<PBEnlargeInstanceConf>();
          Dictionary<int, PBIconConf> iconConfDic = new Dictionary<int, PBIconConf>();
          Dictionary<int, PBUserLevelConf> userLevelConfDic = new Dictionary<int, PBUserLevelConf>();
          Dictionary<int, PBArtifactConf> artifactConfDict = new Dictionary<int, PBArtifactConf>();
          Dictionary<int, PBHeroSkillConf> heroSkillDic = new Dictionary<int, PBHeroSkillConf>();
          Dictionary<int, PBHeroSkillConf> monsterSkillDic = new Dictionary<int, PBHeroSkillConf>();
          Dictionary<int, PBHeroArtifactConf> heroArtifactDic = new Dictionary<int, PBHeroArtifactConf>();
          Dictionary<int, PBHeroEquipConf> heroEquipDic = new Dictionary<int, PBHeroEquipConf>();
          Dictionary<int, PBHeroLevelConf> heroLevelDic = new Dictionary<int, PBHeroLevelConf>();
          Dictionary<int, PBTavernRewardConf> tavernRewardDic = new Dictionary<int, PBTavernRewardConf>();
          Dictionary<int, PBFlagEffectConf> flagEffectDic = new Dictionary<int, PBFlagEffectConf>();
          Dictionary<int, PBArtifactFragmentConf> artifactFragmentDic = new Dictionary<int, PBArtifactFragmentConf>();
          Dictionary<int, PBTavernConf> tavernConfDic = new Dictionary<int, PBTavernConf>();
          Dictionary<int, PBArenaShopConf> battleShopConfDic = new Dictionary<int, PBArenaShopConf>();
          Dictionary<int, PBAllianceShopConf> allianceShopConfDic = new Dictionary<int, PBAllianceShopConf>();
          Dictionary<int, PBCrusadeShopConf> crusadeShopConfDic = new Dictionary<int, PBCrusadeShopConf>();
          /// <summary>
          /// Kept as an ordered list and read by position in GetCrusadeLevelConf, so the order from
          /// the configuration matters.
          /// </summary>
          List<PBCrusadeLevelConf> crusadeLevelConfs = new List<PBCrusadeLevelConf>();

          Dictionary<int, PBGuideConf> guideConfDic = new Dictionary<int, PBGuideConf>();
          /// <summary>
          /// Keyed by the string guideGid + "+" + step; for example, guide 5 step 2 is stored under
          /// "5+2".
          /// </summary>
          Dictionary<string, PBGuideDetailConf> guideDetailConfDic = new Dictionary<string, PBGuideDetailConf>();
          Dictionary<int, PBAttributeConf> attributeConfDict = new Dictionary<int, PBAttributeConf>();
          Dictionary<int, PBEquipFragmentConf> equipFragmentDic = new Dictionary<int, PBEquipFragmentConf>();
          Dictionary<int, userconfigs.PBMojoPriceConf> mojoPriceDic = new Dictionary<int, userconfigs.PBMojoPriceConf>();
          Dictionary<int, PBScrollConf> scrollConfDic = new Dictionary<int, PBScrollConf>();
          Dictionary<int, PBVipConf> vipConfDic = new Dictionary<int, PBVipConf>();
          /// <summary>
          /// Filled from heroRuneConf entries keyed by gid and read by GetRuneConf.
          /// </summary>
          Dictionary<int, PBHeroRuneConf> heroTeamConfDic = new Dictionary<int, PBHeroRuneConf>();
          Dictionary<int, PBWarriorItemConf> warriorItemConfDic = new Dictionary<int, PBWarriorItemConf>();
          Dictionary<int, PBEvolveConf> warriorEvolveConfDic = new Dictionary<int, PBEvolveConf>();
          Dictionary<int, PBHeroSfConf> warriorSfConfDic = new Dictionary<int, PBHeroSfConf>();
          Dictionary<int, PBSkillLevelCost> skillCostsConfDic = new Dictionary<int, PBSkillLevelCost>();
          Dictionary<int, PBSkillNewLevelCost> skillNewLvCostConfDic = new Dictionary<int, PBSkillNewLevelCost>();
          Dictionary<int, PBRaidTowerConf> raidTowerConfDic = new Dictionary<int, PBRaidTowerConf>();
          Dictionary<int, PBEquipSuitConf> equipSuitConfDic = new Dictionary<int, PBEquipSuitConf>();
          Dictionary<int, PBAllianceLevelConf> allianceLvConfDic = new Dictionary<int, PBAllianceLevelConf>();

          Dictionary<int, PBFormationConf> formationConfDic = new Dictionary<int, PBFormationConf>();
          Dictionary<int, PBFormationFragmentConf> formationFragmentConfDic = new Dictionary<int, PBFormationFragmentConf>();
          
          List<PBArtifactLotteryConf> artifactConfs = new List<PBArtifactLotteryConf>();
          
          /// <summary>
          /// Built from the configuration's newerTaskConf list and keyed by gid.
          /// </summary>
          Dictionary<int, PBNewerTaskConf> serverPartyTaskDic = new Dictionary<int, PBNewerTaskConf>();

          /// <summary>
          /// Returns the live warrior dictionary. Changes a caller makes go straight into the table
          /// that GetWarriorConf reads.
          /// </summary>
          public Dictionary<int, PBWarriorItemConf> GetAllWarriorConfDic()
          {
              return warriorItemConfDic;
          }
          /// <summary>
          /// Loads the full config through the data system registered under 13 and applies it. It
          /// then loads a separate string config and pushes its strExtraConf into the multilanguage
          /// manager.
          /// </summary>
          public void InitGameConfigWithLocalData()
          {
              // The 'as' cast gives null if the registered data system is not a
              // DataSysLocalAccount, and the next line then fails on it.
              var dataSysLocalAccount = (App.Game.DataSysMgr.GetDataSys(13) as DataSysLocalAccount);
              // InitGameConfig also sets Cfg, so this assignment and the one inside it hold the
              // same object.
              Cfg = dataSysLocalAccount.LoadConfigure();
              InitGameConfig(Cfg);

              // Runs after InitGameConfig, which already applied configure.strExtraConf. The
              // strings from this separate load are therefore applied last.
              stringConfig = dataSysLocalAccount.LoadStringExtraConfigure();
              MultilanguageMgr.PerformStringUpdateFromConfig(stringConfig.strExtraConf);
          }

          /// <summary>
          /// Rebuilds all tables from the given configuration. The order matters in a few places:
          /// two data systems are called partway through and see only the tables rebuilt before
          /// them. A null configuration is ignored, and every table keeps what an earlier call
          /// stored.
          /// </summary>
          public void InitGameConfig(PBConf configure)
          {
              if (configure == null)
              {
                  // Returning here leaves Cfg and every dictionary unchanged, rather than clearing
                  // them.
                  return;
              }
              this.Cfg = configure;

              // A separate loader receives the same configuration before any table in this class
              // is rebuilt.
              VALRORIO.Ralrorex.ConfigsLoader configLoader = new VALRORIO.Ralrorex.ConfigsLoader();
              configLoader.Load(configure);
              //Message
              MultilanguageMgr.PerformStringUpdateFromConfig(configure.strExtraConf);

              // Unlike the ToDictionary calls further down, this loop skips any level that is
              // already present, so only the first entry per level is kept and duplicates do not
              // throw. The dictionary is not replaced, so levels stored by an earlier call keep
              // their earlier entries.
              foreach (PBTavernRewardConf conf in configure.tavernRewardConf)
              {
                  if (!tavernRewardDic.ContainsKey(conf.level))
                  {
                      tavernRewardDic.Add(conf.level, conf);
                  }
              }

              // Skips duplicates in the same way as the tavern reward loop, using the (itemGid,
              // goodsLevel) pair. It also adds into the existing dictionary rather than a new one.
              foreach (PBStoreConf conf in configure.storeItems)
              {
                  if (!storeConfDic.ContainsKey(new KeyValuePair<int, int>(conf.itemGid, conf.goodsLevel)))
                  {
                      storeConfDic.Add(new KeyValuePair<int, int>(conf.itemGid, conf.goodsLevel), conf);
                  }
              }

              // From here on, ToDictionary builds a new dictionary for each table and throws
              // ArgumentException if two entries share a key. One repeated gid or level therefore
              // stops the rest of the init and leaves later tables with their old contents.
              this.tavernConfDic = configure.tavernConf.ToDictionary(conf => conf.level);
              this.flagEffectDic = configure.flagConfs.ToDictionary(conf => conf.flagNO);
              this.buildingConfDic = configure.buildingConf.ToDictionary(conf => conf.gId);
              this.equipConfDic = configure.equipConf.ToDictionary(conf => conf.gid);
              // Lists are stored by reference, so this field and Cfg.equipStar point to the same
              // List object.
              this.equipStarConfList = configure.equipStar;
              this.heroSkillDic = configure.heroSkillConf.ToDictionary(conf => conf.gid);
              this.monsterSkillDic = configure.monsterSkillConf.ToDictionary(conf => conf.gid);
              this.heroLevelDic = configure.heroLevelConf.ToDictionary(conf => conf.level);
              this.artifactFragmentDic = configure.artiFragments.ToDictionary(conf => conf.gid);
              this.scrollConfDic = configure.scrolls.ToDictionary(conf => conf.gid);
              this.equipFragmentDic = configure.equipFragmentConfs.ToDictionary(conf => conf.gid);

              this.soulDic = configure.soulFragmentConf.ToDictionary(conf => conf.gid);
              this.gemDic = configure.gemConf.ToDictionary(conf => conf.gid);
              this.gemFragmentDic = configure.gemFragmentConf.ToDictionary(conf => conf.gid);
              // The same source list as the line above, keyed by gemGid this time. Each gem may
              // have at most one fragment entry, or ToDictionary throws.
              this.gemToFragmentDic = configure.gemFragmentConf.ToDictionary(conf => conf.gemGid);

              this.techDic = configure.techConf.ToDictionary(conf => conf.gid);
              this.taskDic = configure.tasks.ToDictionary(conf => conf.gid);
              this.dailyTaskDic = configure.dailyTasks.ToDictionary(conf => conf.gid);
              this.guideTaskDic = configure.guideTasks.ToDictionary(conf => conf.gid);
              this.skillConfDic = configure.skillConf.ToDictionary(conf => conf.gid);
              this.vipConfDic = configure.vipConf.ToDictionary(conf => conf.vipLevel);
              this.battleShopConfDic = configure.arenaShopConfs.ToDictionary(conf => conf.gid);
              //Alliance Shop
              this.allianceShopConfDic = configure.allianceShopConf.ToDictionary(conf => conf.gid);
              // Crusade
              this.crusadeShopConfDic = configure.crusadeShopConf.ToDictionary(conf => conf.gid);
              this.crusadeLevelConfs = configure.crusadeLevelConfs;

              // The shop data system is set up at this point. The arena, alliance and crusade shop
              // tables are already rebuilt; the item, icon and every later table still hold what
              // the previous call stored.
              var ds = App.Game.DataSysMgr.GetDataSys(107) as DataSysShop;
              ds.InitDataSysShopInfo();

              this.itemConfDic = configure.items.ToDictionary(conf => conf.gid);
              // Cfg was set to configure a few lines earlier, so this reads the same object as
              // configure.enlargeInstanceItems.
              this.enlargeInstanceConfList = Cfg.enlargeInstanceItems;
              this.iconConfDic = configure.iconConf.ToDictionary(conf => conf.gid);

              //Instance
              this.InstanceChestConfMgr.Clear();
              configure.starChestConfs.ForEach(e =>
              {
                  this.InstanceChestConfMgr.AddConfig(e);
              });

              // InstanceConfMgr is cleared once and then fed in four passes: normal levels, elite
              // levels, art configs and chapter maps. All four passes land in the same manager.
              this.InstanceConfMgr.Clear();
              configure.instanceNewConf.normalInstances.ForEach(e =>
              {
                  this.InstanceConfMgr.ParseAndAddNormalLevel(e);
              });

              configure.instanceNewConf.eliteInstances.ForEach(e =>
              {
                  this.InstanceConfMgr.ParseAndAddEliteLevel(e);
              });
              configure.instanceNewConf.instanceArts.ForEach(e =>
              {
                  this.InstanceConfMgr.ParseAndAddArtConfig(e);
              });
              configure.instanceChapterMapConfs.ForEach(e =>
              {
                  this.InstanceConfMgr.AddInstanceMapConfig(e);
              });

              //Raid instance
              this.TowerRaidInstanceConfigMgr.Clear();
              // raidTowerConf is used twice: here through the raid manager, and again further down
              // to build raidTowerConfDic for GetRaidTowerConf.
              configure.raidTowerConf.ForEach(e =>
              {
                  this.TowerRaidInstanceConfigMgr.ParseAndAdd(e);
              });

              //Senario
              this.ScenarioConfMgr.ParseConfig(configure.scenarioConfs);
              this.ScenarioConfMgr.ParseComicConf(configure.comicConf);

              //Event instance
              this.EventInstanceConfMgr.InitConfig(configure.raidConfs);

              //Alliance instance
              this.AllianceInstanceConfigMgr.InitConfig(configure.allianceInstanceBaseConf);

              // Keyed by userLevel and read through GetUserLevelConf.
              this.userLevelConfDic = Cfg.levelConf.ToDictionary(conf => conf.userLevel);
              this.artifactConfDict = configure.artifacts.ToDictionary(conf => conf.gid);
              this.attributeConfDict = configure.attributeConfs.ToDictionary(conf => conf.gid);
              this.heroTeamConfDic = configure.heroRuneConf.ToDictionary(conf => conf.gid);
              // Warriors, their evolve data and their sf data all come from the nested
              // newWarriorConf. Warriors are keyed by gid; the other two are keyed by id.
              this.warriorItemConfDic = configure.newWarriorConf.warriors.ToDictionary(conf => conf.gid);
              this.warriorEvolveConfDic = configure.newWarriorConf.evolveConfs.ToDictionary(conf => conf.id);
              this.warriorSfConfDic = configure.newWarriorConf.heroSfConfs.ToDictionary(conf => conf.id);
              this.heroArtifactDic = configure.heroArtifactConf.ToDictionary(conf => conf.gid);
              this.heroEquipDic = configure.heroEquipConfs.ToDictionary(conf => conf.gid);
              this.guideConfDic = configure.guideConfs.ToDictionary(conf => conf.gid);

              this.skillCostsConfDic = configure.skillLevelCosts.ToDictionary(conf => conf.id);
              // Keyed by levelUpType rather than by id, so GetSkillNewLevelCostConf takes a level
              // type.
              this.skillNewLvCostConfDic = configure.skillNewLevelCosts.ToDictionary(conf => conf.levelUpType);

              this.raidTowerConfDic = configure.raidTowerConf.ToDictionary(conf => conf.gid);
              this.equipSuitConfDic = configure.equipSuitConfs.ToDictionary(conf => conf.gid);
              this.serverPartyTaskDic = configure.newerTaskConf.ToDictionary(conf => conf.gid);
              this.allianceLvConfDic = configure.allianceLevelConf.ToDictionary(conf => conf.level);

              this.artifactConfs = configure.artifactLotteryConf;

              this.formationConfDic = configure.formationConf.ToDictionary(conf => conf.gid);
              this.formationFragmentConfDic = configure.formationFragmentConf.ToDictionary(conf => conf.gid);

              // Builds the task list's helper data right after serverPartyTaskDic has been
              // replaced, so that step sees the new server-party tasks.
              DataSysTaskList ds_task = App.Game.DataSysMgr.GetDataSys(16) as DataSysTaskList;
              ds_task.BuildServerPartyTaskHelperData();

              // Runs last, after the task data system call. Like the earlier loops it adds into
              // the existing dictionary and skips keys already present.
              foreach (PBGuideDetailConf conf in configure.guideDetails)
              {
                  string key = conf.guideGid + "+" + conf.step;
                  if (!guideDetailConfDic.ContainsKey(key))
                  {
                      guideDetailConfDic.Add(key, conf);
                  }
              }
          }

          /// <summary>
          /// Packs an id and a level into one long: the id is shifted left 29 bits and the level is
          /// ORed into the low bits. For example, id 2 and level 5 give 1073741824 | 5 =
          /// 1073741829. The two parts stay separate only while level is between 0 and 2^29 − 1. A
          /// negative level is sign-extended when widened and sets all the high bits.
          /// </summary>
          private static long ArtifactLevelConfKey(int id, int level)
          {
              return (long)id << 29 | level;
          }

          /// <summary>
          /// Scans every value and compares guideGid and step, returning the first match or null.
          /// It does not build the "gid+step" key the dictionary is stored under.
          /// </summary>
          public PBGuideDetailConf GetGuideDetailConf(int id, int step)
          {
              foreach (PBGuideDetailConf itemConf in guideDetailConfDic.Values)
              {
                  if (itemConf.guideGid == id && itemConf.step == step)
                  {
                      return itemConf;
                  }
              }

              return null;
          }
          /// <summary>
          /// Returns null rather than throwing when the gid is absent. Most single-key getters
          /// below follow the same rule, whether they use ContainsKey or TryGetValue.
          /// </summary>
          public PBGuideConf GetGuideConf(int id)
          {
              if (guideConfDic.ContainsKey(id))
              {
                  return guideConfDic[id];
              }

              return null;
          }

          public PBTavernConf GetTavernConf(int level)
          {
              if (tavernConfDic.ContainsKey(level))
              {
                  return tavernConfDic[level];
              }
              return null;
          }

          public PBFlagEffectConf GetFlagEffectConf(int flag)
          {
              if (flagEffectDic.ContainsKey(flag))
              {
                  return flagEffectDic[flag];
              }
              return null;
          }


          /// <summary>
          /// Returns the dictionary's live value collection, which reflects the table held when
          /// this is called.
          /// </summary>
          public ICollection<PBFlagEffectConf> GetFlagEffectConfs()
          {
              return flagEffectDic.Values;
          }

          public PBHeroArtifactConf GetHeroArtifactConf(int id)
          {
              if (heroArtifactDic.ContainsKey(id))
              {
                  return heroArtifactDic[id];
              }
              return null;
          }

          public PBEquipFragmentConf GetEquipFragmentConf(int gid)
          {
              if (equipFragmentDic.ContainsKey(gid))
              {
                  return equipFragmentDic[gid];
              }
              return null;
          }

          public PBArtifactFragmentConf GetArtifactFragmentConf(int gid)
          {
              if (artifactFragmentDic.ContainsKey(gid))
              {
                  return artifactFragmentDic[gid];
              }
              return null;
          }

          /// <summary>
          /// Returns the live artifact dictionary, not a copy.
          /// </summary>
          public Dictionary<int, PBArtifactConf> GetAllArifactConfigs()
          {
              return artifactConfDict;
          }
          /// <summary>
          /// Gathers gids of artifacts of the given type whose showLevel is at most level. For
          /// example, with level 10, an artifact with showLevel 8 is included and one with
          /// showLevel 12 is not. An artifact of another type is skipped before its level is
          /// checked. The result follows dictionary enumeration order.
          /// </summary>
          public List<int> GetCanLootArtifactByLevel(PBArtifactConf.PBArtifactType artType, int level)
          {
              List<int> artifacts = new List<int>();
              foreach (PBArtifactConf artifact in artifactConfDict.Values)
              {
                  if ((int)artType != artifact.type)
                      continue;
                  if (artifact.showLevel <= level && !artifacts.Contains(artifact.gid))
                  {
                      artifacts.Add(artifact.gid);
                  }
              }

              return artifacts;
          }

          /// <summary>
          /// Copies the dictionary values into a new list, so the caller may change the list
          /// without touching the table.
          /// </summary>
          public List<PBArtifactConf> GetAllArtifactConf()
          {
              List<PBArtifactConf> artifacts = new List<PBArtifactConf>();
              foreach (PBArtifactConf artifact in artifactConfDict.Values)
              {
                  artifacts.Add(artifact);
              }

              return artifacts;
          }

          /// <summary>
          /// Same filter as the artifact version but without a type check: every scroll with showLv
          /// at most level is returned by gid.
          /// </summary>
          public List<int> GetCanLootScrollByLevel(int level)
          {
              List<int> artifacts = new List<int>();
              foreach (PBScrollConf scroll in scrollConfDic.Values)
              {
                  if (scroll.showLv <= level && !artifacts.Contains(scroll.gid))
                  {
                      artifacts.Add(scroll.gid);
                  }
              }

              return artifacts;
          }
          /// <summary>
          /// Reads the tavern reward table keyed by level, the one filled with first-wins duplicate
          /// handling.
          /// </summary>
          public PBTavernRewardConf GetLotteryRewardConf(int level)
          {
              if (tavernRewardDic.ContainsKey(level))
              {
                  return tavernRewardDic[level];
              }
              return null;
          }

          /// <summary>
          /// Returns every warrior whose recommendArt list contains the artifact gid, in dictionary
          /// order. The result is empty when none match.
          /// </summary>
          public List<PBWarriorItemConf> QueryHerosByArtifact(int artifactGID)
          {
              return warriorItemConfDic.Values.Where(warriorConf => warriorConf.recommendArt.Contains(artifactGID)).ToList();
          }

          public List<PBHeroArtifactConf> QueryHeroArtifactConfByArtifact(int artifactGID)
          {
              return heroArtifactDic.Values.Where(heroArtifact => heroArtifact.itemId == artifactGID).ToList();
          }

          public List<PBHeroEquipConf> QueryHeroEquipConfByEquip(int equipid)
          {
              return heroEquipDic.Values.Where(heroEquip => heroEquip.itemId == equipid).ToList();
          }

          /// <summary>
          /// Collects the itemId of every hero-equip conf whose heroId matches, so one hero can map
          /// to several ids.
          /// </summary>
          public List<int> QueryHeroDestinyByHero(int heroGid)
          {
              return heroEquipDic.Values.Where(equip => equip.heroId == heroGid).Select(equip => equip.itemId).ToList();
          }

          public PBHeroRuneConf GetRuneConf(int id)
          {
              if (heroTeamConfDic.ContainsKey(id))
              {
                  return heroTeamConfDic[id];
              }
              return null;
          }

          /// <summary>
          /// TryGetValue sets conf to null on a miss, so the ternary returns null in both the
          /// missing and found-but-null cases.
          /// </summary>
          public PBWarriorItemConf GetWarriorConf(int gid)
          {
              PBWarriorItemConf conf = null;
              return warriorItemConfDic.TryGetValue(gid, out conf) ? conf : null;
          }

          public PBEvolveConf GetWarriorEvolveConf(int id)
          {
              PBEvolveConf evolveConf = null;
              return warriorEvolveConfDic.TryGetValue(id, out evolveConf) ? evolveConf : null;
          }

          public PBHeroSfConf GetWarriorSfConf(int id)
          {
              PBHeroSfConf heroSfConf = null;
              return warriorSfConfDic.TryGetValue(id, out heroSfConf) ? heroSfConf : null;
          }

          public PBSkillLevelCost GetSkillLevelCostConf(int id)
          {
              PBSkillLevelCost conf = null;
              return skillCostsConfDic.TryGetValue(id, out conf) ? conf : null;
          }
          public PBSkillNewLevelCost GetSkillNewLevelCostConf(int levelType)
          {
              PBSkillNewLevelCost conf = null;
              return skillNewLvCostConfDic.TryGetValue(levelType, out conf) ? conf : null;
          }

          public PBRaidTowerConf GetRaidTowerConf(int gid)
          {
              PBRaidTowerConf conf = null;
              return raidTowerConfDic.TryGetValue(gid, out conf) ? conf : null;
          }

          public PBEquipSuitConf GetEquipSuitConf(int gid)
          {
              PBEquipSuitConf conf = null;
              return equipSuitConfDic.TryGetValue(gid, out conf) ? conf : null;
          }

          public PBAllianceLevelConf GetAllianceLvConf(int level)
          {
              PBAllianceLevelConf conf = null;
              return allianceLvConfDic.TryGetValue(level, out conf) ? conf : null;
          }

          /// <summary>
          /// Copies the alliance level confs into a new list in dictionary enumeration order; no
          /// sorting by level is applied.
          /// </summary>
          public List<PBAllianceLevelConf> GetAllianceLvConfs()
          {
              List<PBAllianceLevelConf> allianceLevelConfs = new List<PBAllianceLevelConf>();
              foreach (var conf in allianceLvConfDic.Values)
              {
                  allianceLevelConfs.Add(conf);
              }
              return allianceLevelConfs;
          }

          public PBFormationConf GetFormationConf(int gid)
          {
              PBFormationConf conf = null;
              return formationConfDic.TryGetValue(gid, out conf) ? conf : null;
          }
          /// <summary>
          /// Returns the live formation dictionary.
          /// </summary>
          public Dictionary<int, PBFormationConf> GetFormationConfDic()
          {
              return formationConfDic;
          }
          public PBFormationFragmentConf GetFormationFragmentConf(int gid)
          {
              PBFormationFragmentConf conf = null;
              return formationFragmentConfDic.TryGetValue(gid, out conf) ? conf : null;
          }

          /// <summary>
          /// Looks the hero's gid up directly in the warrior table. It returns null when no
          /// warrior conf exists for that gid.
          /// </summary>
          public PBWarriorItemConf GetHeroConf(view.PBViewHero hero)
          {
              return GetWarriorConf(hero.gid);
          }

          /// <summary>
          /// Resolves the runtime hero with GetHeroView, then looks its gid up in the warrior
          /// table. Null comes back if either step finds nothing.
          /// </summary>
          public PBWarriorItemConf GetHeroConf(long id)
          {
              view.PBViewHero hero = GetHeroView(id);
              if (hero == null)
              {
                  return null;
              }

              PBWarriorItemConf warriorConf = GetWarriorConf(hero.gid);
              return warriorConf;
          }

          public PBHeroLevelConf GetHeroLevelConf(int level)
          {
              if (heroLevelDic.ContainsKey(level))
              {
                  return heroLevelDic[level];
              }
              return null;
          }

          public PBHeroSkillConf GetHeroSkillConf(int id)
          {
              if (heroSkillDic.ContainsKey(id))
              {
                  return heroSkillDic[id];
              }
              return null;
          }

          public PBHeroSkillConf GetMonsterSkillConf(int id)
          {
              if (monsterSkillDic.ContainsKey(id))
              {
                  return monsterSkillDic[id];
              }
              return null;
          }

          /// <summary>
          /// Reads Cfg directly, so it needs a prior successful init; before that, Cfg is null and
          /// this throws.
          /// </summary>
          public PBUserInitConf GetInitConfig()
          {
              return this.Cfg.initConf;
          }

          /// <summary>
          /// Returns the live icon dictionary that GetAvatarIconName also reads.
          /// </summary>
          public Dictionary<int, PBIconConf> GetIconConfDic()
          {
              return iconConfDic;
          }

          /// <summary>
          /// Returns the live arena shop dictionary; the alliance and crusade versions below do the
          /// same for their tables.
          /// </summary>
          public Dictionary<int, PBArenaShopConf> GetBattleShopDic()
          {
              return battleShopConfDic;
          }

          public Dictionary<int, PBAllianceShopConf> GetAllianceShopDic()
          {
              return allianceShopConfDic;
          }

          public Dictionary<int, PBCrusadeShopConf> GetCrusadeShopDic()
          {
              return crusadeShopConfDic;
          }

          public PBArenaShopConf GetBattleShopItem(int gid)
          {
              if (battleShopConfDic.ContainsKey(gid))
              {
                  return battleShopConfDic[gid];
              }
              return null;
          }

          public PBAllianceShopConf GetAllianceShopItem(int gid)
          {
              if (allianceShopConfDic.ContainsKey(gid))
              {
                  return allianceShopConfDic[gid];
              }
              return null;
          }

          public PBCrusadeShopConf GetCrusadeShopItem(int gid)
          {
              if (crusadeShopConfDic.ContainsKey(gid))
              {
                  return crusadeShopConfDic[gid];
              }
              return null;
          }

          /// <summary>
          /// A zero-based index into the ordered crusade list. Any index outside 0 to Count − 1,
          /// including a negative one, gives null instead of throwing.
          /// </summary>
          public PBCrusadeLevelConf GetCrusadeLevelConf(int index)
          {
              if (index >= 0 && index < crusadeLevelConfs.Count)
              {
                  return crusadeLevelConfs[index];
              }
              return null;
          }

          /// <summary>
          /// Scans the list for the first entry whose cityLevel and levelIndex both match,
          /// returning null if none do.
          /// </summary>
          public PBEnlargeInstanceConf GetEnlargeInstanceConf(int Level, int Progress)
          {
              foreach (PBEnlargeInstanceConf itemConf in enlargeInstanceConfList)
              {
                  if (itemConf.cityLevel == Level && itemConf.levelIndex == Progress)
                  {
                      return itemConf;
                  }
              }
              return null;
          }

          public PBItemConf GetItemConf(int id)
          {
              if (itemConfDic.ContainsKey(id))
              {
                  return itemConfDic[id];
              }
              return null;
          }

          /// <summary>
          /// Builds the composite key from the item id and level. Level defaults to 0, so
          /// GetStoreItemConf(id) finds only the entry stored with goodsLevel 0.
          /// </summary>
          public PBStoreConf GetStoreItemConf(int id, int level = 0)
          {
              var key = new KeyValuePair<int, int>(id, level);
              if (storeConfDic.ContainsKey(key))
              {
                  return storeConfDic[key];
              }
              return null;
          }


          public PBUserLevelConf GetUserLevelConf(int level)
          {
              return userLevelConfDic.ContainsKey(level) ? userLevelConfDic[level] : null;
          }

          public PBTaskConf GetTaskConf(int id)
          {
              if (taskDic.ContainsKey(id))
              {
                  return taskDic[id];
              }
              return null;
          }
          public Dictionary<int, PBNewerTaskConf> GetServerPartyTaskDic()
          {
              return this.serverPartyTaskDic;
          }
          public PBNewerTaskConf GetServerPartyTaskConf(int id)
          {
              if (serverPartyTaskDic.ContainsKey(id))
              {
                  return serverPartyTaskDic[id];
              }
              return null;
          }

          public PBDailyTaskConf GetDailyTaskConf(int id)
          {
              if (dailyTaskDic.ContainsKey(id))
              {
                  return dailyTaskDic[id];
              }
              return null;
          }

          public PBGuideTaskConf GetGuideTaskConf(int id)
          {
              if (guideTaskDic.ContainsKey(id))
              {
                  return guideTaskDic[id];
              }
              return null;
          }

          /// <summary>
          /// Static, so it needs no instance. It asks the warrior data system registered under 200
          /// first, then falls back to HeroToBattleFrameWrapper. Null comes back only if both
          /// return null.
          /// </summary>
          public static view.PBViewHero GetHeroView(long id)
          {
              DataSysWarrior dataSys = App.Game.DataSysMgr.GetDataSys(200) as DataSysWarrior;
              var hero = dataSys.GetHero(id);
              if (hero == null)
              {
                  hero = HeroToBattleFrameWrapper.GetHero(id);
              }
              return hero;
          }

          /// <summary>
          /// Resolves the hero with the same two-step lookup as GetHeroView. It then builds a
          /// HeroInfo from the hero's gid, level, upgrade, star and mastery level, and asks the
          /// lead-soldier configs which warriors it leads.
          /// </summary>
          public config.PBWarriorItemConf[] GetLeadSoldiers(long id)
          {
              DataSysWarrior dataSys = App.Game.DataSysMgr.GetDataSys(200) as DataSysWarrior;
              var hero = dataSys.GetHero(id);
              if (hero == null)
              {
                  hero = HeroToBattleFrameWrapper.GetHero(id);
              }

              if (hero == null)
              {
                  return null;
              }


              VALRORIO.Data.HeroInfo info = new VALRORIO.Data.HeroInfo(hero.gid, hero.level, hero.upgrade, hero.star, hero.masteryLevel);
              // Tags the request with the hero's runtime id before the lead-soldier query.
              info.source = id;
              VALRORIO.Data.WarriorInfo[] warriors = SyveRix.HeroLeadSoldierConfigs.Instance.LeadSoldiers(info, hero.soldierLevel, true);
              // A null answer from the lead-soldier query is passed on as null. Otherwise the
              // result has one slot per returned warrior.
              if (warriors != null)
              {
                  PBWarriorItemConf[] warriorConfs = new PBWarriorItemConf[warriors.Length];
                  for (int i = 0; i < warriorConfs.Length; i++)
                  {
                      // Each warrior's Type is used as a warrior gid. A Type missing from the
                      // table leaves a null slot in the result instead of shrinking the array.
                      warriorConfs[i] = GetWarriorConf(warriors[i].Type);
                  }

                  return warriorConfs;
              }
              return null;
          }

          public Dictionary<int, PBBuildingConf> GetBuildingConfDic()
          {
              return buildingConfDic;
          }

          public PBBuildingConf GetBuildingConf(int id)
          {
              if (buildingConfDic.ContainsKey(id))
              {
                  return buildingConfDic[id];
              }
              return null;
          }

          /// <summary>
          /// Reads building 10000002 through the global ConfigureMgr instance and returns
          /// productionPerHour from the first goldenMineConf entry whose level equals Lv. It
          /// returns 0 when no level matches, and it needs that building to be present in the
          /// table.
          /// </summary>
          public int GetProductionPerHour(int Lv)
          {
              PBBuildingConf conf = App.Game.ConfigureMgr.GetBuildingConf(10000002);
              foreach (PBGoldenMineConf c in conf.goldenMineConf)
              {
                  if (c.level == Lv)
                  {
                      return c.productionPerHour;
                  }
              }
              return 0;
          }
          /// <summary>
          /// Same lookup as GetProductionPerHour, but returns the storage field; 0 when no level
          /// matches.
          /// </summary>
          public int GetStorage(int Lv)
          {
              PBBuildingConf conf = App.Game.ConfigureMgr.GetBuildingConf(10000002);
              foreach (PBGoldenMineConf c in conf.goldenMineConf)
              {
                  if (c.level == Lv)
                  {
                      return c.storage;
                  }
              }
              return 0;
          }
          public PBEquipConf GetEquipConf(int id)
          {
              if (equipConfDic.ContainsKey(id))
              {
                  return equipConfDic[id];
              }
              return null;
          }
          public PBHeroEquipConf GetHeroEquipConf(int gid)
          {
              if (heroEquipDic.ContainsKey(gid))
              {
                  return heroEquipDic[gid];
              }
              return null;
          }
          /// <summary>
          /// Collects every star entry whose gid equals the equip id, in list order. It returns an
          /// empty list, never null, when there are none.
          /// </summary>
          public List<PBEquipStarConf> GetEquipStarConf(int equipId)
          {
              List<PBEquipStarConf> stars = new List<PBEquipStarConf>();
              equipStarConfList.ForEach(conf =>
                  {
                      if (conf.gid == equipId)
                      {
                          stars.Add(conf);
                      }
                  });
              return stars;
          }

          public PBGemConf GetGemConf(int id)
          {
              if (gemDic.ContainsKey(id))
              {
                  return gemDic[id];
              }
              return null;
          }

          public PBGemFragmentConf GetGemFragmentConf(int id)
          {
              if (gemFragmentDic.ContainsKey(id))
              {
                  return gemFragmentDic[id];
              }
              return null;
          }

          /// <summary>
          /// Uses the gem-keyed fragment table, so the argument is a gem gid, not a fragment gid.
          /// </summary>
          public PBGemFragmentConf GetGemFragmentConfByGemID(int gemGid)
          {
              if (gemToFragmentDic.ContainsKey(gemGid))
              {
                  return gemToFragmentDic[gemGid];
              }
              return null;
          }

          public PBSoulFragmentConf GetSoulConf(int id)
          {
              if (soulDic.ContainsKey(id))
              {
                  return soulDic[id];
              }
              return null;
          }

          public Dictionary<int, PBSoulFragmentConf> GetSoulDic()
          {
              return soulDic;
          }

          public PBSkillConf GetSkillConf(int id)
          {
              if (skillConfDic.ContainsKey(id))
              {
                  return skillConfDic[id];
              }
              return null;
          }

          public Dictionary<int, PBVipConf> GetVipDic()
          {
              return vipConfDic;
          }

          public PBVipConf GetVipConf(int Level)
          {
              if (vipConfDic.ContainsKey(Level))
              {
                  return vipConfDic[Level];
              }
              return null;
          }

          public PBArtifactConf GetArtifactConf(int id)
          {
              PBArtifactConf conf = null;
              if (artifactConfDict.TryGetValue(id, out conf))
              {
                  return conf;
              }
              return null;
          }

          public PBScrollConf GetScrollConf(int id)
          {
              PBScrollConf conf = null;
              return scrollConfDic.TryGetValue(id, out conf) ? conf : null;
          }

          /// <summary>
          /// Returns the iconId string for the index, or null when the index is not in the icon
          /// table.
          /// </summary>
          public string GetAvatarIconName(int iconIndex)
          {
              string iconName = null;
              PBIconConf iconConf;
              if (iconConfDic.TryGetValue(iconIndex, out iconConf))
              {
                  iconName = iconConf.iconId;
              }
              return iconName;
          }

          /// <summary>
          /// Finds the building by id, then returns the first countConf entry whose userLevel
          /// matches. Null comes back if either the building or the level is missing. The
          /// population, upgrade, castle wall and golden mine getters below work the same way on
          /// their own lists.
          /// </summary>
          public PBBuildingCountConf GetBuildingCountConf(int id, int UserLevel)
          {
              if (buildingConfDic.ContainsKey(id))
              {
                  foreach (PBBuildingCountConf countConf in buildingConfDic[id].countConf)
                  {
                      if (countConf.userLevel == UserLevel) return countConf;
                  }
              }
              return null;
          }

          public PBBuildingPopulationConf GetBuildingPopulationConf(int id, int level)
          {
              if (buildingConfDic.ContainsKey(id))
              {
                  foreach (PBBuildingPopulationConf populationConf in buildingConfDic[id].poplationConf)
                  {
                      if (populationConf.level == level) return populationConf;
                  }
              }
              return null;
          }

          public PBBuildingUpgradeConf GetBuildingUpgradeConf(int id, int level)
          {
              if (buildingConfDic.ContainsKey(id))
              {
                  foreach (PBBuildingUpgradeConf upgradeConf in buildingConfDic[id].upgradeConf)
                  {
                      if (upgradeConf.level == level) return upgradeConf;
                  }
              }
              return null;
          }

          public PBCastleWallConf GetCastleWallConf(int id, int level)
          {
              if (buildingConfDic.ContainsKey(id))
              {
                  foreach (PBCastleWallConf castleWall in buildingConfDic[id].wallConf)
                  {
                      if (castleWall.level == level) return castleWall;
                  }
              }
              return null;
          }

          /// <summary>
          /// Returns the count of the cost entry whose type is 98000001. If several entries have
          /// that type, the last one wins because the loop does not stop. A null conf, or no
          /// matching entry, gives 0.
          /// </summary>
          public int GetCostGold(PBBuildingUpgradeConf Conf)
          {
              if (Conf == null)
              {
                  return 0;
              }
              int gold = 0;
              foreach (PBConfReward reward in Conf.cost)
              {
                  if (reward.type == 98000001)
                  {
                      gold = reward.count;
                  }
              }
              return gold;
          }
          /// <summary>
          /// Same scan as GetCostGold, but for cost type 98000002; the last match wins and 0 means
          /// none or a null conf.
          /// </summary>
          public int GetCostMojo(PBBuildingUpgradeConf Conf)
          {
              if (Conf == null)
              {
                  return 0;
              }
              int mojo = 0;
              foreach (PBConfReward reward in Conf.cost)
              {
                  if (reward.type == 98000002)
                  {
                      mojo = reward.count;
                  }
              }
              return mojo;
          }

          /// <summary>
          /// Returns the last cost entry with a positive count, whatever its type. Entries with a
          /// count of 0 or less are skipped, and null comes back if there are none or the conf is
          /// null.
          /// </summary>
          public PBConfReward GetReward(PBBuildingUpgradeConf Conf)
          {
              if (Conf == null)
              {
                  return null;
              }
              PBConfReward reward = null;
              foreach (PBConfReward r in Conf.cost)
              {
                  if (r.count > 0)
                  {
                      reward = r;
                  }
              }
              return reward;
          }

          public PBTechConf GetTechConf(int Id)
          {
              if (techDic.ContainsKey(Id))
              {
                  return techDic[Id];
              }
              return null;
          }


          /// <summary>
          /// Returns the list stored from artifactLotteryConf by reference.
          /// </summary>
          public List<PBArtifactLotteryConf> GetArtifactLotteryConfs()
          {
              return this.artifactConfs;
          }

          /// <summary>
          /// The production-conf overload of GetCostGold. It uses the same type 98000001 and the
          /// same last-match-wins scan.
          /// </summary>
          public int GetCostGold(PBBuildingProductionConf Conf)
          {
              if (Conf == null)
              {
                  return 0;
              }
              int gold = 0;
              foreach (PBConfReward reward in Conf.cost)
              {
                  if (reward.type == 98000001)
                  {
                      gold = reward.count;
                  }
              }
              return gold;
          }

          public PBGoldenMineConf GetGoldenMineConf(int id, int level)
          {
              if (buildingConfDic.ContainsKey(id))
              {
                  foreach (PBGoldenMineConf goldMine in buildingConfDic[id].goldenMineConf)
                  {
                      if (goldMine.level == level) return goldMine;
                  }
              }
              return null;
          }

          /// <summary>
          /// Needs both productionLevel and productionId to match within the building's production
          /// list. The first entry that matches both is returned.
          /// </summary>
          public PBBuildingProductionConf GetBuildingProductionConf(int id, int ProductionLevel, int ProductionId)
          {
              if (buildingConfDic.ContainsKey(id))
              {
                  foreach (PBBuildingProductionConf productionConf in buildingConfDic[id].productionConf)
                  {
                      if (productionConf.productionLevel == ProductionLevel
                          && productionConf.productionId == ProductionId)
                          return productionConf;
                  }
              }
              return null;
          }

          public PBAttributeConf GetAttributeConf(int gid)
          {
              PBAttributeConf conf = null;
              return attributeConfDict.TryGetValue(gid, out conf) ? conf : null;
          }

          /// <summary>
          /// A linear scan that returns the first attribute conf, in dictionary order, whose attr
          /// string equals the argument, or null.
          /// </summary>
          public PBAttributeConf GetAttributeConf(string attr)
          {
              return attributeConfDict.Values.FirstOrDefault(e => e.attr == attr);
          }

          public PBAttributeConf GetAttributeConf(PBAbilityType type)
          {
              // Turns the enum value into its member name and compares that with attr. For
              // example, a member named X matches an entry whose attr is "X". The AbilityType
              // overload below does the same for its own enum.
              return attributeConfDict.Values.FirstOrDefault(e => e.attr == Enum.GetName(typeof(PBAbilityType), type));
          }

          public PBAttributeConf GetAttributeConf(AbilityType type)
          {
              return attributeConfDict.Values.FirstOrDefault(e => e.attr == Enum.GetName(typeof(AbilityType), type));
          }

          /// <summary>
          /// Copies count, type and level into a new view reward; null in gives null out.
          /// </summary>
          public view.PBViewReward ConvertToViewReward(PBConfReward reward)
          {
              if (reward == null)
              {
                  return null;
              }
              return new view.PBViewReward()
              {
                  count = reward.count,
                  type = reward.type,
                  level = reward.level
              };
          }

          /// <summary>
          /// Builds a new list with one view reward per entry, copying count, type and level. A
          /// null list gives null, and an empty list gives an empty list.
          /// </summary>
          public List<view.PBViewReward> ConvertToViewReward(List<PBConfReward> rewards)
          {
              if (rewards == null)
              {
                  return null;
              }
              List<view.PBViewReward> ret = new List<view.PBViewReward>();
              foreach (PBConfReward reward in rewards)
              {
                  view.PBViewReward viewReward = new view.PBViewReward();
                  viewReward.count = reward.count;
                  viewReward.type = reward.type;
                  viewReward.level = reward.level;

                  ret.Add(viewReward);
              }


              return ret;
          }

          /// <summary>
          /// Maps a level to a zero-based position in Cfg.heroDestinyConf. Level 3 reads index 2,
          /// and any level below 1 is clamped to 1, so 0 or -5 both read index 0. There is no upper
          /// bound check, so a level beyond the list length throws ArgumentOutOfRangeException.
          /// </summary>
          public PBHeroDestinyConf GetDestinyConf(int level)
          {
              List<PBHeroDestinyConf> confs = App.Game.ConfigureMgr.Cfg.heroDestinyConf;
              int safeIndex = level;
              if (safeIndex < 1) safeIndex = 1;

              return confs[safeIndex - 1];
          }

          public PBArtifactStarAttributeConf GetArtifactStarAttr(int gid)
          {
              // List.Find returns the first entry with the given gid, or null; the suit-based
              // lookup below works the same way on suitIndex.
              return Cfg.artStarAttributes.Find(e => { return e.gid == gid; });
          }

          public PBArtifactStarAttributeConf GetArtifactStarAttrBySuit(int suit)
          {
              return Cfg.artStarAttributes.Find(e => { return e.suitIndex == suit; });
          }

          public List<PBArtifactStarAttributeConf> GetArtifactStarAttrsBySuit(int suit)
          {
              // FindAll returns a new list, so sorting it does not reorder Cfg.artStarAttributes.
              // The entries are then ordered by starLevel through CompareChain, in the direction
              // its false arguments select.
              List<PBArtifactStarAttributeConf> attrs = App.Game.ConfigureMgr.Cfg.artStarAttributes.FindAll(e => { return e.suitIndex == suit; });
              attrs.Sort(new CompareChain<PBArtifactStarAttributeConf>(false).Add(dt => dt.starLevel,false));
              
              return attrs;
          }

          public PBMistyIntanceLevelConf GetMistyInstLevelConf(int gid)
          {
              // First misty level conf with the given gid, or null; GetMistyInstBaseConf does the
              // same on mistyBaseConf.
              return Cfg.mistyLevelConf.Find(e => { return e.gid == gid; });
          }

          public PBMistyIntanceBaseConf GetMistyInstBaseConf(int gid)
          {
              return Cfg.mistyBaseConf.Find(e => { return e.gid == gid; });
          }

          /// <summary>
          /// Goes through GetDestinyConf, so it clamps and bounds-checks the level the same way.
          /// The null check gives 0 only when the list slot itself holds null.
          /// </summary>
          public int GetDestinyQuality(int level)
          {
              PBHeroDestinyConf conf = GetDestinyConf(level);

              return conf == null ? 0 : conf.quality;
          }

          public void Start()
          {

          }

          public void Shutdown()
          {

          }
      }

  }
