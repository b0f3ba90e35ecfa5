using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using view;
using config;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using SyveRix;
using VALRORIO;
using LittleEmpire2.Base.Util;
using UnityEngine;
using userconfigs;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
namespace LittleEmpire2.GameLogic
{
    //处理游戏逻辑中需要共用的方法

    static class GameLogicUtil
    {
        public const int RandomHeroSound = -1;

        public delegate bool CheckState(int st);

        static List<int> needGemList = new List<int>();
        static List<int> needGemFragmentList = new List<int>();
        static List<int> needEquipTypeList = new List<int>();
        static bool haveEmptyArtifact = false;

        public static void BuildNeedItemLists()
        {
            needGemList.Clear();
            needGemFragmentList.Clear();
            needEquipTypeList.Clear();

            haveEmptyArtifact = false;

            DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;

            foreach (var heroId in dataSysWarrior.CarryedHeros)
            {
                PBViewHero viewHero = dataSysUser.ViewUser.heroes.Find((PBViewHero e) => e.id == heroId);
                if (viewHero != null)
                {
                    if (viewHero.artifactId == 0)
                    {
                        haveEmptyArtifact = true;
                    }

                    if (viewHero.weaponId == 0)
                    {
                        if (!needEquipTypeList.Contains((int)EquipType.Weapon))
                        {
                            needEquipTypeList.Add((int)EquipType.Weapon);
                        }
                    }
                    else
                    {
                        BuildGemNeedMapForThisEquip(dataSysUser.ViewUser.equips.Find((PBViewEquip e) => e.id == viewHero.weaponId));
                    }

                    if (viewHero.armetId == 0)
                    {
                        if (!needEquipTypeList.Contains((int)EquipType.Armet))
                        {
                            needEquipTypeList.Add((int)EquipType.Armet);
                        }
                    }
                    else
                    {
                        BuildGemNeedMapForThisEquip(dataSysUser.ViewUser.equips.Find((PBViewEquip e) => e.id == viewHero.armetId));
                    }

                    if (viewHero.clothId == 0)
                    {
                        if (!needEquipTypeList.Contains((int)EquipType.Cloth))
                        {
                            needEquipTypeList.Add((int)EquipType.Cloth);
                        }
                    }
                    else
                    {
                        BuildGemNeedMapForThisEquip(dataSysUser.ViewUser.equips.Find((PBViewEquip e) => e.id == viewHero.clothId));
                    }

                    if (viewHero.decorationLeftId == 0)
                    {
                        if (!needEquipTypeList.Contains((int)EquipType.Offhand))
                        {
                            needEquipTypeList.Add((int)EquipType.Offhand);
                        }
                    }
                    else
                    {
                        BuildGemNeedMapForThisEquip(dataSysUser.ViewUser.equips.Find((PBViewEquip e) => e.id == viewHero.decorationLeftId));
                    }

                    if (viewHero.decorationRightId == 0)
                    {
                        if (!needEquipTypeList.Contains((int)EquipType.Offhand))
                        {
                            needEquipTypeList.Add((int)EquipType.Offhand);
                        }
                    }
                    else
                    {
                        BuildGemNeedMapForThisEquip(dataSysUser.ViewUser.equips.Find((PBViewEquip e) => e.id == viewHero.decorationRightId));
                    }
                }
            }
        }

        public static void BuildGemNeedMapForThisEquip(PBViewEquip viewEquip)
        {
        }

        public static bool IsSuitEffectActived(List<int> waredGids, int equipGid)
        {
            PBEquipConf equipConf = App.Game.ConfigureMgr.GetEquipConf(equipGid);
            if (equipConf.suitId == 0)
            {
                return false;
            }

            PBEquipSuitConf suitConf = App.Game.ConfigureMgr.GetEquipSuitConf(equipConf.suitId);

            var res = waredGids.FindAll((int e) => App.Game.ConfigureMgr.GetEquipConf(e).suitId == equipConf.suitId);

            return res.Count >= suitConf.GetSuitMinActivedNum();
        }

        public static bool IsSuitEffectActived(PBViewHero Hero, int equipGid)
        {
            PBEquipConf equipConf = App.Game.ConfigureMgr.GetEquipConf(equipGid);
            if (equipConf.suitId == 0)
            {
                return false;
            }

            PBEquipSuitConf suitConf = App.Game.ConfigureMgr.GetEquipSuitConf(equipConf.suitId);

            List<int> res = GetHeroWaredSuits(Hero, equipConf.suitId);

            return res.Count >= suitConf.GetSuitMinActivedNum();
        }

        public static List<int> GetHeroWaredSuits(PBViewHero Hero, int suitId)
        {
            List<int> equipGids = GetAllEquipGids(Hero);

            List<int> suitGids = new List<int>();
            foreach (var equipGid in equipGids)
            {
                if (suitGids.Contains(equipGid))
                {
                    continue;
                }

                if (App.Game.ConfigureMgr.GetEquipConf(equipGid).suitId == suitId)
                {
                    suitGids.Add(equipGid);
                }
            }

            return suitGids;
        }

        /// <summary>
        /// 获取英雄所有装备GID.
        /// </summary>
        public static List<int> GetAllEquipGids(PBViewHero Hero)
        {
            List<int> res = new List<int>();
            DataSysItem dataSysItem = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM) as DataSysItem;
            for (int i = 0; i < 5; i++)
            {
                long EquipId = GetEquipId(Hero, i);
                if (EquipId != -1)
                {
                    PBViewEquip equip = dataSysItem.GetEquip(EquipId);
                    if (equip != null)
                    {
                        res.Add(equip.gid);
                    }
                }
            }

            return res;
        }

        public static long GetEquipId(PBViewHero Hero, int Index)
        {
            long Id = -1;
            switch (Index)
            {
                case 0: Id = Hero.weaponId; break;
                case 1: Id = Hero.clothId; break;
                case 2: Id = Hero.armetId; break;
                case 3: Id = Hero.decorationLeftId; break;
                case 4: Id = Hero.decorationRightId; break;
            }
            return Id;
        }

        public static bool NeedThisItemRightNow(int gid)
        {
            if (((GlobalType)gid).IsGem())
            {
                return needGemList.Contains(gid);
            }
            else if (((GlobalType)gid).IsGemFragment())
            {
                return needGemFragmentList.Contains(gid);
            }
            else if (((GlobalType)gid).IsEquip())
            {
                PBEquipConf equipConf = App.Game.ConfigureMgr.GetEquipConf(gid);
                return needEquipTypeList.Contains(equipConf.type);
            }
            else if (((GlobalType)gid).IsArtifactFragment())
            {
                PBArtifactFragmentConf artifactFramentConf = App.Game.ConfigureMgr.GetArtifactFragmentConf(gid);

                GlobalType syncArtifactGid = (GlobalType)artifactFramentConf.synthesisArtifactGid;
                if (syncArtifactGid.IsScroll())
                {
                    return haveEmptyArtifact;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }

        public static bool IsHeroCanMasterLevelUp(long heroId)
        {
            DataSysUser dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);

            PBViewItem it = dataSysUser.ViewUser.items.Find(e => { return App.Game.ConfigureMgr.GetItemConf(e.gid).type == (int)ItemType.masterScroll; });
            if (it == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static bool IsHeroCanLevelUpSoldier(long heroId)
        {
            DataSysUser dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);

            PBViewHero heroView = dataSysUser.ViewUser.heroes.Find(e => { return e.id == heroId; });
            if (heroView == null)
            {
                return false;
            }

            bool res = false;
            var items = HeroLeadSoldierConfigs.Instance.GetItems(heroView.gid, heroView.upgrade);
            res = items != null && items.Length > 0 && heroView.soldierLevel < heroView.level;

            return res;
        }

        public static bool IsHeroCanBreakOut(long heroId)
        {
            DataSysUser dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);

            PBViewHero heroView = dataSysUser.ViewUser.heroes.Find(e => { return e.id == heroId; });
            if (heroView == null)
            {
                return false;
            }

            PBWarriorItemConf heroConf = App.Game.ConfigureMgr.GetWarriorConf(heroView.gid);

            int needCount = heroConf.GetSfUpCount(heroView.star);

            PBViewSoulFragment soul = dataSysUser.ViewUser.soulFragments.Find(e => { return App.Game.ConfigureMgr.GetSoulConf(e.gid).recruitHeroId == heroView.gid; });

            if (soul == null)
            {
                return false;
            }

            if (heroView.star > 7)
            {
                return false;
            }

            return needCount <= soul.count;
        }

        private static bool CanEquipStrangthen(long equipId)
        {
            if (equipId == 0)
            {
                return false;
            }

            DataSysUser dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            PBViewEquip viewEquip = dataSysUser.ViewUser.equips.Find(e => { return e.id == equipId; });
            if (viewEquip == null)
            {
                return false;
            }

            return viewEquip.level < dataSysUser.ViewUser.level;
        }

        /// <summary>
        /// 是否有装备可强化.
        /// </summary>
        public static bool IsHeroHaveEquipCanStrengthen(long heroId)
        {
            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            PBViewHero viewHero = dataSysWarrior.GetHero(heroId);
            if (viewHero == null)
            {
                return false;
            }

            //Check equip
            //武器
            if (CanEquipStrangthen(viewHero.weaponId))
            {
                return true;
            }

            //衣服
            if (CanEquipStrangthen(viewHero.clothId))
            {
                return true;
            }

            //头盔
            if (CanEquipStrangthen(viewHero.armetId))
            {
                return true;
            }

            //右副手
            if (CanEquipStrangthen(viewHero.decorationRightId))
            {
                return true;
            }

            //左副手
            if (CanEquipStrangthen(viewHero.decorationLeftId))
            {
                return true;
            }

            return false;
        }

        public static bool IsHeroCanHaveMoreExp(long heroId)
        {
            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            PBViewHero viewHero = dataSysWarrior.GetHero(heroId);

            if (viewHero == null)
            {
                return false;
            }

            DataSysUser dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            if (viewHero.level < dataSysUser.ViewUser.level)
            {
                return HaveExpItemInBag();
            }
            else
            {
                return false;
            }
        }

        public static bool HaveExpItemInBag()
        {
            DataSysUser dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            if (dataSysUser.ViewUser.items.Find(e => { return App.Game.ConfigureMgr.GetItemConf(e.gid).type == (int)ItemType.heroExp; }) != null)
            {
                return true;
            }

            return false;
        }

        public static bool IsHeroHaveWearArtifact()
        {
            DataSysUser dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            return dataSysUser.HaveUnEquipedArtifact();
        }

        public static bool HaveHeroIndicatorOn()
        {
            bool indicatorOn = false;

            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            var heroes = dataSysWarrior.GetHeroDic();
            foreach (PBViewHero viewHero in heroes.Values)
            {
                indicatorOn = GetHeroIndicatorFlag(viewHero);
                if (indicatorOn)
                {
                    break;
                }
            }

            if (!indicatorOn)
            {
                if (CanSummonSouls() || HaveBlankSlotForHero())
                {
                    indicatorOn = true;
                }
            }

            return indicatorOn;
        }

        public static bool HaveTaskIndictor()
        {
            bool indicatorOn = false;
            if (App.Game.DataSysMgr.DataSysUser.ViewUser.level < App.Game.ConfigureMgr.Cfg.globalConf.taskOpenLevel)
            {
                return indicatorOn;
            }

            DataSysTaskList dataSysTaskList = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_TASKLIST) as DataSysTaskList;
            foreach (TaskInfo taskInfo in dataSysTaskList.TaskDic.Values)
            {
                if (taskInfo.TaskType == 1 && taskInfo.Task.status == 1)
                {
                    indicatorOn = true;
                }
            }

            return indicatorOn;
        }

        public static bool HaveBackPackIndictor()
        {
            return MainUIFrame.haveNewItemInBag;
        }

        //当前作战位置是否有空余
        public static bool HaveBlankSlotForHero()
        {
            DataSysUser dataSysUser = App.Game.DataSysMgr.DataSysUser;

            //作战位置有空余
            int allCount = dataSysUser.GetBattleCount();
            int currentCount = dataSysUser.GetCurrentBattleCount();

            return allCount > currentCount && dataSysUser.ViewUser.heroes.Count > currentCount;
        }

        public static bool GetHeroIndicatorFlag(this PBViewHero Hero)
        {
            DataSysUser user = App.Game.DataSysMgr.DataSysUser;
            bool indicatorOn = false;

            if (!Hero.IsCarriedHero()) return false;

            int level = Hero.level;
            int openLv = App.Game.ConfigureMgr.Cfg.globalConf.grabOpenLevel;
            if (level >= openLv && Hero.artifactId == 0 && user.HaveUnEquipedArtifact())
            {
                indicatorOn = true;
            }

            bool val = Hero.IsMainCharacter() && IsMainCharCanFateUP();
            bool soldierUp = user.GetHeroLevelUpStatus(Hero.gid);
            bool artifactUp = Hero.artifactGid != 0 ? HaveLvUpArtifact(user.GetArtifactByID(Hero.artifactId)) : false;
            if (indicatorOn || val || HeroHaveUnEquipedEquip(Hero) || user.HaveEmptySkillSlot() 
                || (IsHeroCanEvolve(Hero.id) && !soldierUp) || IsHeroCanBreakOut(Hero.id)
                || artifactUp)
            {
                indicatorOn = true;
            }

            return indicatorOn;
        }

        public static bool IsMainCharCanFateUP()
        {
            PBViewUser viewUser = App.Game.DataSysMgr.DataSysUser.ViewUser;

            int needUserLevel = App.Game.ConfigureMgr.Cfg.globalConf.destinyLevel;
            if (viewUser.level < needUserLevel)
            {
                return false;
            }

            List<PBHeroDestinyConf> desCfg = App.Game.ConfigureMgr.Cfg.heroDestinyConf;
            int curDestinyLv = viewUser.destiny.level;

            if (curDestinyLv >= 0 && curDestinyLv < desCfg.Count)
            {
                PBHeroDestinyConf conf = desCfg[curDestinyLv];
                int needStar = conf.needStar;
                int needGold = conf.needGold;
                int ownBattleStar = viewUser.destiny.battleStar;
                int ownGold = viewUser.gold;

                if (ownBattleStar >= needStar && ownGold >= needGold)
                {
                    return true;
                }
            }

            return false;
        }

        public static bool IsHeroSoldierUpgradable(PBViewHero Hero)
        {
            bool res = false;

            if (Hero != null && Hero.gid != 0)
            {
                var items = HeroLeadSoldierConfigs.Instance.GetItems(Hero.gid, Hero.upgrade);
                res = items != null && items.Length > 0 && Hero.soldierLevel < Hero.level;
            }

            return res;
        }

        public static bool IsHeroBreakable(PBViewHero hero)
        {

            DataSysWarrior dysWarrior = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            PBWarriorItemConf mHeroConf = App.Game.ConfigureMgr.GetWarriorConf(hero.gid);

            int ownSoulFrag = 0;
            int needSoulFrag = 0;
            if (dysWarrior.GetSoul(mHeroConf.sfId) != null)
            {
                ownSoulFrag = dysWarrior.GetSoul(mHeroConf.sfId).count;
            }
            needSoulFrag = mHeroConf.GetSfUpCount(hero.star);
            if (ownSoulFrag >= needSoulFrag)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //是否有英雄可以召唤
        public static bool CanSummonSouls()
        {
            bool res = false;

            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            var soulDic = App.Game.ConfigureMgr.GetSoulDic();
            foreach (int soulId in soulDic.Keys)
            {
                PBViewSoulFragment soul = dataSysWarrior.GetSoul(soulId);
                if (soul == null)
                {
                    continue;
                }
                PBSoulFragmentConf soulConf = soulDic[soulId];
                int heroGid = soulConf.recruitHeroId;

                //已经拥有这个英雄了
                int findHeroGid = Radical.FindIndex(dataSysWarrior.GetHeroDic(), hero => hero.Value.gid == heroGid);
                if (findHeroGid != -1)
                {
                    continue;
                }
                if (soul != null && soul.count >= soulConf.recruitCost)
                {
                    res = true;
                    break;
                }
            }
            return res;
        }

        public static bool IsHeroHaveEquipIsStatus(PBViewHero viewHero, CheckState check)
        {
            if (viewHero == null)
            {
                return false;
            }
            bool res = false;

            DataSysItem dataSysItem = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
            long[] equip_id_list = new long[]{
                viewHero.armetId, viewHero.weaponId, viewHero.decorationLeftId,
                viewHero.decorationRightId, viewHero.clothId
        };
            foreach (long equipId in equip_id_list)
            {
                if (equipId <= 0)
                {
                    continue;
                }

                PBViewEquip equip = dataSysItem.GetEquip(equipId);
                int state = UIUtils.GetEquipState(equip);
                if (check(state))
                {
                    res = true;
                    break;
                }
            }

            return res;
        }

        public static bool IsHeroHaveEquipCanUpgrade(long heroId)
        {
            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            PBViewHero viewHero = dataSysWarrior.GetHero(heroId);

            return IsHeroHaveEquipIsStatus(viewHero, st => { return st == 2; });
        }

        public static string GetHeroEvolveHonorStr(long heroId)
        {
            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            DataSysItem dataSysItem = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM) as DataSysItem;
            PBViewHero heroView = dataSysWarrior.GetHero(heroId);
            PBWarriorItemConf heroConf = App.Game.ConfigureMgr.GetWarriorConf(heroView.gid);

            return string.Format("{0}/{1}", dataSysItem.GetCurHonorCount(), heroConf.GetEvolveCostHonor(heroView.upgrade));
        }

        public static float GetHeroEvolveHonorRatio(long heroId)
        {
            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            DataSysItem dataSysItem = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM) as DataSysItem;
            PBViewHero heroView = dataSysWarrior.GetHero(heroId);
            PBWarriorItemConf heroConf = App.Game.ConfigureMgr.GetWarriorConf(heroView.gid);

            return (float)dataSysItem.GetItemCount(GlobalType.SpriteStone) / heroConf.GetEvolveCostHonor(heroView.upgrade);
        }

        public static bool IsHeroCanEvolve(long heroId)
        {
            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            DataSysItem dataSysItem = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM) as DataSysItem;
            PBViewHero heroView = dataSysWarrior.GetHero(heroId);
            if (heroView == null)
            {
                return false;
            }

            float ownHonor = dataSysItem.GetCurHonorCount();
            PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(heroView.gid);
            if (warriorConf == null)
            {
                return false;
            }

            float needHonor = warriorConf.GetEvolveCostHonor(heroView.upgrade);

            if (ownHonor < needHonor)
            {
                return false;
            }

            if (heroView.level < warriorConf.GetEvolveLevel(heroView.upgrade))
            {
                return false;
            }

            return true;
        }

        public static bool IsHeroHaveSkillCanLevelUp(long heroId)
        {
            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            PBViewHero viewHero = dataSysWarrior.GetHero(heroId);
            if (viewHero == null)
            {
                return false;
            }
            int remainingSkillPoints = viewHero.skillPoint;
            return remainingSkillPoints > 0;
        }

        private static int GetSkillPriority(int HeroGid, int SkillGid)
        {
            int Priority = 0;
            PBHeroSkillConf conf = App.Game.ConfigureMgr.GetHeroSkillConf(HeroGid);
            for (int i = 0; i < conf.skillinfo.Count; i += 3)
            {
                if (SkillGid == conf.skillinfo[i])
                {
                    Priority = conf.skillinfo[i + 1];
                    break;
                }
            }
            return Priority;
        }

        public class SkillPriorityData
        {
            public int priority;
            public int gid;
            public int level;

            public SkillPriorityData(int _priority, int _gid, int _level)
            {
                priority = _priority;
                gid = _gid;
                level = _level;
            }
        }

        static int SkillPriorityComparator(SkillPriorityData lhs, SkillPriorityData rhs)
        {
            int res = 0;
            if (lhs.priority == rhs.priority)
            {
                res = 0;
            }
            else if (lhs.priority < rhs.priority)
            {
                res = 1;
            }
            else if (lhs.priority > rhs.priority)
            {
                res = -1;
            }
            return res;
        }

        public static VALRORIO.Data.HeroInfo CreateHeroInfo(PBViewHero hero, int left = -1, int top = -1, bool forcepvp = false)
        {
            DataSysUser dataSysUser = App.Game.DataSysMgr.DataSysUser;

            VALRORIO.Data.HeroInfo heroInfo;
            if (left == -1)
            {
                heroInfo = new VALRORIO.Data.HeroInfo(hero.gid, hero.level, hero.upgrade, hero.star, hero.masteryLevel);
            }
            else
            {
                heroInfo = new VALRORIO.Data.HeroInfo(hero.gid, hero.level, hero.upgrade, hero.star, hero.masteryLevel, hero.GetMinEquipStarLevel(), hero.GetDestinyLevel(), left, top);
            }

            DataSysItem dataSysItem = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM) as DataSysItem;
            PBViewEquip equipView;

            List<int> equipsInfo = new List<int>();
            List<int> artifactInfo = new List<int>();
            List<int> spellsInfo = new List<int>();
            List<SkillPriorityData> activeSkillPriority = new List<SkillPriorityData>();
            List<int> formationInfo = new List<int>();

            //英雄数据
            if (hero.IsMainCharacter())
            {
                heroInfo.destinyLevel = dataSysUser.ViewUser.destiny.level;

                //主角的技能从玩家身上查找
                for (int i = (int)SkillPos.bronze; i <= (int)SkillPos.diamond; i++)
                {
                    PBViewSkill skill = dataSysUser.GetMainCharSkillByPos(i,forcepvp);
                    if (skill != null)
                    {
                        activeSkillPriority.Add(new SkillPriorityData(0, skill.gid, skill.level) );
                    }
                }
            }
            else
            {
                if (hero.skill1Gid != 0 && hero.skill1Level != -1)
                {
                    int Priority = GetSkillPriority(hero.gid, hero.skill1Gid);
                    activeSkillPriority.Add(new SkillPriorityData(Priority, hero.skill1Gid, hero.skill1Level));
                }

                if (hero.skill2Gid != 0 && hero.skill2Level != -1)
                {
                    int Priority = GetSkillPriority(hero.gid, hero.skill2Gid);
                    activeSkillPriority.Add(new SkillPriorityData(Priority, hero.skill2Gid, hero.skill2Level));
                }

                if (hero.skill3Gid != 0 && hero.skill3Level != -1)
                {
                    int Priority = GetSkillPriority(hero.gid, hero.skill3Gid);
                    activeSkillPriority.Add(new SkillPriorityData(Priority, hero.skill3Gid, hero.skill3Level));
                }

                if (hero.skill4Gid != 0 && hero.skill4Level != -1)
                {
                    int Priority = GetSkillPriority(hero.gid, hero.skill4Gid);
                    activeSkillPriority.Add(new SkillPriorityData(Priority, hero.skill4Gid, hero.skill4Level));
                }

                activeSkillPriority.Sort(SkillPriorityComparator);
            }

            for (int i = 0; i < activeSkillPriority.Count; i++)
            {
                if (activeSkillPriority[i].gid == (int)SkillPos.none)
                {
                    continue;
                }

                spellsInfo.Add(activeSkillPriority[i].gid);
                spellsInfo.Add(activeSkillPriority[i].level);
            }

            //英雄装备数据
            long[] equipsId = new long[]{
                hero.weaponId, hero.armetId, hero.clothId, hero.decorationLeftId, hero.decorationRightId
            };
            foreach (long eId in equipsId)
            {
                if (eId != 0)
                {
                    equipView = dataSysItem.GetEquip(eId);
                    if (equipView == null)
                    {
                        continue;
                    }
                    equipsInfo.Add(equipView.gid);
                    equipsInfo.Add(equipView.level);
                    equipsInfo.Add(equipView.star);
                    equipsInfo.Add(equipView.legend);
                }
            }

            PBViewHeroArtifact artifactView;
            if (hero.artifactId > 0)
            {
                artifactView = dataSysUser.GetArtifactByID(hero.artifactId);
                if (artifactView != null)
                {
                    artifactInfo.Add(artifactView.gid);
                    artifactInfo.Add(artifactView.level);
                    artifactInfo.AddRange(artifactView.starAttribute);
                }
            }

            //队列数据
            if (hero.formationGid > 0)
            {
                PBViewUserFormation viewFomation = dataSysUser.GetViewFormatin(hero.formationGid);
                formationInfo.Add(viewFomation.gid);
                formationInfo.Add(viewFomation.level);

                for (int k = 0; k < viewFomation.heroInfo.Count; k += 2)
                {
                    PBViewHero viewHero = dataSysUser.GetViewHeroByGid(viewFomation.heroInfo[k + 1]);
                    if (viewHero == null)
                    {
                        continue;
                    }

                    formationInfo.Add(viewHero.gid);
                    formationInfo.Add(viewHero.level);
                    formationInfo.Add(viewHero.upgrade);
                    formationInfo.Add(viewHero.star);
                }

            }

            heroInfo.SpellsInfo = spellsInfo.ToArray();
            heroInfo.EquipsInfo = equipsInfo.ToArray();
            heroInfo.ArtifactInfo = artifactInfo.ToArray();
            heroInfo.FormationInfo = formationInfo.ToArray();

            return heroInfo;
        }

        public static VALRORIO.Ability[] GetHeroAbilitys(PBViewHero heroView)
        {
            Warrior warrior = CreateWarrior(heroView);

            return warrior.Abilities;
        }

        public static Warrior CreateWarrior(PBViewHero hero)
        {
            VALRORIO.Data.HeroInfo heroInfo = CreateHeroInfo(hero);
            return CreateWarrior(heroInfo);
        }

        public static Warrior CreateWarrior(VALRORIO.Data.HeroInfo heroInfo)
        {
            VALRORIO.Data.ArmyInfo armyInfo = GetEmptyArmyInfoWithAllTechSegments();
            return VALRORIO.Utils.ArmyHelper.CreateSingle(heroInfo, armyInfo);
        }

        public static Warrior[] CreateWarriors(VALRORIO.Data.WarriorInfo[] infos)
        {
            VALRORIO.Data.ArmyInfo armyInfo = GetEmptyArmyInfoWithAllTechSegments();
            foreach (var warriorInfo in infos)
            {
                armyInfo.AddWarrior(warriorInfo);
            }

            return VALRORIO.Utils.ArmyHelper.CreateAll(armyInfo);

        }

        public static Warrior[] CreateWarriors(PBViewHero[] heroViews)
        {
            VALRORIO.Data.ArmyInfo armyInfo = GetEmptyArmyInfoWithAllTechSegments();
            foreach (var heroView in heroViews)
            {
                armyInfo.AddWarrior(CreateHeroInfo(heroView));
            }

            return VALRORIO.Utils.ArmyHelper.CreateAll(armyInfo);
        }

        //计算某个英雄的生命值
        public static int GetHeroMaxHp(PBViewHero hero)
        {
            Ability[] abilitys = GetHeroAbilitys(hero);
            int index = Radical.FindIndex(abilitys, e => e.type == AbilityType.hp);
            if (index == -1)
            {
                return 0;
            }

            return (int)abilitys[index].value;
        }

        public static int GetHeroMaxHp(VALRORIO.Data.HeroInfo heroInfo)
        {
            Warrior warrior = CreateWarrior(heroInfo);

            Ability[] abilitys = warrior.Abilities;

            int index = Radical.FindIndex(abilitys, e => e.type == AbilityType.hp);
            if (index == -1)
            {
                return 0;
            }

            return (int)abilitys[index].value;
        }

        public static int ReCalculatePower()
        {
            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;

            VALRORIO.Data.ArmyInfo armyInfo = GetEmptyArmyInfoWithAllTechSegments();

            foreach (var heroId in dataSysWarrior.CarryedHeros)
            {
                PBViewHero viewHero = dataSysUser.ViewUser.heroes.Find(e => e.id == heroId);
                if (viewHero == null)
                {
                    continue;
                }

                VALRORIO.Data.HeroInfo heroInfo = CreateHeroInfo(viewHero);

                armyInfo.AddWarrior(heroInfo);

            }


            return (int)VALRORIO.Ralrorex.PowerRankManager.Instance.Compute(armyInfo);
        }

        public static bool IsEquipBelongsToTheSameUpgradeTree(int aGid, int bGid)
        {
            if (aGid == bGid)
            {
                return true;
            }

            PBEquipConf aConf = App.Game.ConfigureMgr.GetEquipConf(aGid);
            PBEquipConf bConf = App.Game.ConfigureMgr.GetEquipConf(bGid);

            if (aConf == null || bConf == null)
            {
                return false;
            }

            if (aConf.type != bConf.type)
            {
                return false;
            }

            if (!SysUtil.IsIntListTheSame(aConf.heroTypeList, bConf.heroTypeList))
            {
                return false;
            }

            return true;
        }

        //A装备是否比B优秀(品质高于B)
        public static bool IsAEquipBatterThanB(int aGid, int bGid)
        {
            if (aGid == bGid)
            {
                return false;
            }

            PBEquipConf aConf = App.Game.ConfigureMgr.GetEquipConf(aGid);
            PBEquipConf bConf = App.Game.ConfigureMgr.GetEquipConf(bGid);

            if (aConf == null || bConf == null)
            {
                return false;
            }

            if (aConf.quality != bConf.quality)
            {
                return aConf.quality > bConf.quality;
            }

            return false;
        }

        public static int GetAllActivityIndicatorCount()
        {
            int Count = 0;
            List<PBActivityConf> actConfs = new List<PBActivityConf>();
            DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            foreach (var conf in dataSysUser.ActivityConfs)
            {
                if (conf != null && IsSpecialActivity(conf.type) && !ContainsConf(actConfs, conf))
                {
                    actConfs.Add(conf);
                }
                else
                {

                }
            }

            foreach (var conf in actConfs)
            {
                bool bInd = GetActivityIndicator(conf.type);
                if (bInd)
                {
                    Count += 1;
                }
            }

            return Count;
        }

        static bool showShooterIndicatorIfConfigured = true;
        public static bool GetShooterIndicator()
        {
            bool indicatorOn = false;
            DataSysUser dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            //"射手指示符"
            PBActivityConf conf = dataSysUser.GetActivityConf((int)1100);
            if (conf != null)
            {
                int index = 0;
                PBViewUserActivity act = dataSysUser.GetActivity((int)1100);
                if (act != null)
                {
                    index = act.value1;
                }

                if (index < conf.rules.Count)
                {
                    if (showShooterIndicatorIfConfigured)
                    {
                        indicatorOn = true;
                    }
                    else
                    {
                        if (index < conf.rules.Count)
                        {
                            int MojoCount = 0;
                            int.TryParse(conf.rules[index].value1, out MojoCount);
                            indicatorOn = MojoCount <= dataSysUser.ViewUser.mojo;
                        }
                    }
                }
            }
            return indicatorOn;
        }

        public static void ResetShooterIndicator()
        {
            showShooterIndicatorIfConfigured = true;
        }

        public static void ClearFirstTimeShooterIndicator()
        {
            showShooterIndicatorIfConfigured = false;
        }

        public static bool GetActivityIndicator(int activityType)
        {
            switch (activityType)
            {
                //等级达人
                case (int)1010:
                    bool isFind = false;
                    DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
                    PBActivityConf actConf = dataSysUser.GetActivityConf(activityType);
                    PBViewUserActivity act = dataSysUser.GetActivity(activityType);
                    if (actConf != null)
                    {
                        foreach (var rule in actConf.rules)
                        {
                            int needLevel = int.Parse(rule.value2);
                            int ruleType = int.Parse(rule.value1);

                            if (act == null)
                            {
                                isFind = false;
                                break;
                            }
                            else if (act != null && ruleType == (int)RuleType.level
                                && dataSysUser.ViewUser.level + 1 >= needLevel)
                            {
                                if (act.data.entry.Count == 0)
                                {
                                    isFind = true;
                                    break;
                                }
                                else if (act.data.entry.Count > 0 && act.data.entry[0].valueIntArray.Count == 8)
                                {
                                    isFind = false;
                                    break;
                                }
                                //'等级奖励领取状态'类型 数据格式（领取过的等级1，等级2，等级3，等级4，等级5，等级6，等级7，等级8）
                                else if (act.data.entry.Count > 0 && !act.data.entry[0].valueIntArray.Contains(needLevel - 1))
                                {
                                    isFind = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (isFind)
                    {
                        return isFind;
                    }
                    PBViewUserActivity DailyBonusAct = dataSysUser.GetActivity((int)ActType.DailyBonusAct);
                    if (DailyBonusAct == null)
                    {
                        return false;
                    }
                    int DailyBonusIndex = DailyBonusAct.data.entry.FindIndex(e => e.valueInt == 1);
                    return DailyBonusIndex != -1;
                //新手签到指示器
                case (int)1003:
                    return GetNewLevelIndicator();
                //新手登陆指示器
                case (int)1002:
                    return GetNewLoginIndicator();
                case (int)ActType.ShooterAct:
                    return GetShooterIndicator();
                case (int)ActType.SCAct:
                    return GetMojoIndicator(activityType);
                case (int)ActType.TVAct:
                    return GetActivity1035Indicator(activityType);
                //加入官方指示器指示器
                case (int)ActType.JDAct:
                    return GetJDIndictor(activityType);
                case (int)ActType.VipSignInAct:
                    return GetVipSignInIndicator();
                //礼包兑换
                case 1041:
                    return GetExchangeGiftIndictor(activityType);
                //每日充值达人
                case (int)ActType.RechargeInGiftAct:
                    return GetRecharingBonusIndictor(activityType);
                //服务器邀请码
                case 1044:
                    return GetInviteCodeIndictor(activityType);
                //微信
                case 1043:
                    return GetWechatIndicator();
                case 1048:
                    return GetWishIndicator();
            }
            return false;
        }

        public static bool GetWishIndicator()
        {
            bool result = false;
            DataSysUser user = App.Game.DataSysMgr.DataSysUser;
            if (user.ViewUser.wishShopItems.wishItem == null || user.ViewUser.wishShopItems.wishItem.Count == 0
                || user.ViewUser.wishShopItems.canGetWishItem)
                result = true;
            return result;
        }

        public static bool GetWechatIndicator()
        {
            DataSysUser user = App.Game.DataSysMgr.DataSysUser;
            PBActivityConf conf = user.GetActivityConf((int)ActType.WechatAct);
            if (conf == null)
                return false;

            PBViewUserActivity activity = user.GetActivity((int)ActType.WechatAct);

            if (activity == null || activity.data.entry == null || activity.data.entry.Count <= 0)
                return false;

            PBViewUserActivity.PBUserExtendData.PBUserActivityEntry entry = activity.data.entry[0];

            for (int i = 0; i < conf.rules.Count; ++i)
            {
                PBActivityRuleConf rule = conf.rules[i];
                int ruleid = (int)rule.id;
                int index = entry.valueIntArray.FindIndex(e => e == ruleid);
                if (index != -1)
                {
                    int val = int.Parse(rule.value2);
                    if (entry.valueIntArray[index + 1] >= val)
                    {
                        if (entry.valueIntArray[index +3] == 0 && !user.HideCanShareWechatIndicator)
                        {
                            return true;

                        }

                        if (entry.valueIntArray[index + 2] != 0)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public static bool GetVipLoginIndictor(int activityType)
        {
            bool result = false;
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            PBViewUserActivity act = user.GetActivity(activityType);
            PBActivityConf conf = user.GetActivityConf(activityType);
            foreach (PBActivityRuleConf rule in conf.rules)
            {
                int val = int.Parse(rule.value1);
                if (val == user.ViewUser.vip.vipLevel + 1)
                {
                    if (act != null && act.value1 == 1)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        public static bool GetRecharingBonusIndictor(int activityType)
        {
            bool result = false;
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            PBViewUserActivity act = user.GetActivity(activityType);
            PBActivityConf conf = user.GetActivityConf(activityType);
            foreach (PBActivityRuleConf rule in conf.rules)
            {
                int val = int.Parse(rule.value1);
                int rewardStatus = 0;
                int rechargeVIP = 0;
                if (act != null)
                {
                    rewardStatus = act.value1;
                    rechargeVIP = act.value2;
                }
                if(rechargeVIP == val)
                {
                    if(((rewardStatus >> val)&1) == 0)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        public static bool GetInviteCodeIndictor(int activityType)
        {
            bool result = false;
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            PBViewUserActivity act = user.GetActivity(activityType);
            PBActivityConf conf = user.GetActivityConf(activityType);
            foreach (PBActivityRuleConf rule in conf.rules)
            {
                if(act != null)
                {
                    foreach (var entry in act.data.entry)
                    {
                        if (entry.key == rule.id.ToString() && entry.valueInt == 0)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        public static bool GetExchangeGiftIndictor(int activityType)
        {
            bool result = false;
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            PBViewUserActivity act = user.GetActivity(activityType);
            PBActivityConf conf = user.GetActivityConf(activityType);
            int status = 0;
            foreach (PBActivityRuleConf rule in conf.rules)
            {
                List<int> values = SysUtil.StringToIntList(rule.value1);
                int satisfiedCount = 0;
                for (int i = 0; i < values.Count; i += 3)
                {
                    if (GetItemCount((GlobalType)values[i]) < values[i + 2])
                    {
                        satisfiedCount = 0;
                    }
                    else
                    {
                        satisfiedCount++;
                    }
                }
                if (satisfiedCount == values.Count / 3)
                {
                    result = true;
                    if (act != null && act.data != null && act.data.entry.Count != 0)
                    {
                        int curExchangeNum = int.Parse(rule.value2);
                        for (int i = 0; i < act.data.entry.Count; i++)
                        {
                            if (int.Parse(act.data.entry[i].key) == rule.id)
                            {
                                int haveExchangeNum = act.data.entry[i].valueIntArray[0];
                                if (haveExchangeNum == curExchangeNum)
                                {
                                    result = false;
                                }
                            }
                        }
                    }
                    if (result == true)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        public static bool GetJDIndictor(int activityType)
        {
            bool result = false;
            int status = 0;
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            PBViewUserActivity act = user.GetActivity(activityType);
            PBActivityConf conf = user.GetActivityConf(activityType);
            if (act != null && act.data != null && act.data.entry.Count != 0)
            {
                for (int i = 0; i < act.data.entry.Count; i++)
                {
                    int[] ids = act.data.entry[i].valueIntArray.ToArray();
                    string cdkey = act.data.entry[i].valueString;
                    string key = "card_" + conf.rules[i].id.ToString();
                    int index = 0;
                    for (int j = 0; j < ids.Length; j += 2)
                    {
                        if (ids[j] == conf.rules[index].id)
                        {
                            if (ids[j + 1] == 0)
                            {
                                status = (int)GetState.did_not_got;
                            }
                            else
                            {
                                status = (int)GetState.got;
                                break;
                            }
                        }
                        index++;
                    }

                    if (!string.IsNullOrEmpty(conf.rules[i].value3) && !string.IsNullOrEmpty(cdkey) && act.data.entry[i].key == key)
                    {
                        status = (act.data.entry[i].valueInt == 0) ? (int)GetState.did_not_got : (int)GetState.got;
                        if (status == (int)GetState.got)
                        {
                            break;
                        }
                    }
                }
                if (status == (int)GetState.got)
                {
                    result = true;
                }
            }
            return result;
        }

        public static bool GetMojoIndicator(int ActivityType)
        {
            bool indicatorOn = false;
            DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            PBViewUserActivity act = dataSysUser.GetActivity(ActivityType);
            PBActivityConf conf = dataSysUser.GetActivityConf(ActivityType);
            int status = (int)GetState.not_complete;
            foreach (PBActivityRuleConf rule in conf.rules)
            {
                int needScore = 0;
                if (!int.TryParse(rule.value2, out needScore))
                {
                    needScore = 0;
                }
                if (act != null)
                {
                    if (act.actitityType != (int)ActType.TVAct)
                    {
                        if (act.value1 != 0 && act.value1 >= needScore)
                        {
                            status = (int)GetState.complete;
                        }
                    }
                    //　1035 "电视台" 领奖完成状态特殊判断一下
                    else
                    {
                        if (act.value2 != 0 && act.value2 >= needScore)
                        {
                            status = (int)GetState.complete;
                        }
                    }
                    if (act.data != null && act.data.entry.Count > 0 && act.data.entry[0] != null)
                    {
                        int[] entrys = act.data.entry[0].valueIntArray.ToArray();
                        for (int i = 0; i < entrys.Length; i += 2)
                        {
                            if (entrys[i] == rule.id)
                            {
                                if (entrys[i + 1] == 0)
                                {
                                    status = (int)GetState.did_not_got;
                                }
                                break;
                            }
                        }
                    }
                    if (status == (int)GetState.complete)
                    {
                        indicatorOn = true;
                        break;
                    }
                }
            }
            return indicatorOn;
        }

        public static bool GetActivity1035Indicator(int ActivityType)
        {
            bool indicatorOn = false;
            DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            PBViewUserActivity act = dataSysUser.GetActivity(ActivityType);
            PBActivityConf conf = dataSysUser.GetActivityConf(ActivityType);
            int status = (int)GetState.not_complete;
            foreach (PBActivityRuleConf rule in conf.rules)
            {
                int needScore = 0;
                if (!int.TryParse(rule.value1, out needScore))
                {
                    needScore = 0;
                }
                if (act != null)
                {
                    //　1035 "电视台" 领奖完成状态特殊判断一下
                    if (act.value2 != 0 && act.value2 >= needScore)
                    {
                        status = (int)GetState.complete;
                    }
                    if (act.data != null && act.data.entry.Count > 0 && act.data.entry[0] != null)
                    {
                        int[] entrys = act.data.entry[0].valueIntArray.ToArray();
                        for (int i = 0; i < entrys.Length; i += 2)
                        {
                            if (entrys[i] == rule.id)
                            {
                                if (entrys[i + 1] == 0)
                                {
                                    status = (int)GetState.did_not_got;
                                }
                                break;
                            }
                        }
                    }
                    if (act.data != null && act.data.entry.Count == 0)
                    {
                        status = (int)GetState.not_complete;
                    }
                    if (status == (int)GetState.complete)
                    {
                        indicatorOn = true;
                        break;
                    }
                }
            }
            return indicatorOn;
        }

        //校验手机绑定状态
        public static bool GetActivity1042MobilePhoneStatus()
        {
            DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;

            PBActivityConf actConf = dataSysUser.GetActivityConf((int)ActType.MobilePhoneBindingAct);
            PBViewUserActivity act = dataSysUser.GetActivity((int)ActType.MobilePhoneBindingAct);
            bool result = false;

            if (actConf != null)
            {
                foreach (PBActivityRuleConf rule in actConf.rules)
                {
                    if(!string.IsNullOrEmpty(rule.value1)
                        && Convert.ToInt32(rule.value1) != 0
                        && Convert.ToInt32(rule.value2) == (int)REGULATION.NOT_REWARD
                        && dataSysUser.ViewUserMobileBundle.phoneStatus == (int)BindingStatus.ENTERED)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        public static bool IsSpecialActivity(int type)
        {
            bool      res = false;

            if (type != (int)ActType.VipLoginAct &&
                type != (int)ActType.NewerRechargeAct &&
                type != 1023 &&
                type != (int)ActType.MobilePhoneBindingAct)
            {
                res = true;
            }

            return res;
        }

        public static bool GetSignInIndicator()
        {
            bool indicatorOn = false;
            DataSysUser dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            PBViewUserActivity sign = dataSysUser.GetActivity((int)1023);
            PBActivityConf signConf = dataSysUser.GetActivityConf((int)1023);
            if (signConf != null)
            {
                int i = 0;
                foreach (PBActivityRuleConf conf in signConf.rules)
                {
                    int day = int.Parse(conf.value1);
                    if (sign == null)
                    {
                        indicatorOn = true;
                        break;
                    }
                    else if (i == sign.value1)
                    {
                        int status = sign.value2;
                        if (status == (int)SIGNTYPE.CAN_SIGN)
                        {
                            indicatorOn = true;
                            break;
                        }
                        else if (status == (int)SIGNTYPE.CAN_REPAIR_SIGN && dataSysUser.ViewUser.vip.vipLevel >= int.Parse(conf.value2) - 1)
                        {
                            indicatorOn = true;
                            break;
                        }
                    }
                    i++;
                }
            }
            return indicatorOn;
        }

        public static bool GetVipSignInIndicator()
        {
            bool indicatorOn = false;
            DataSysUser dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            PBViewUserActivity sign = dataSysUser.GetActivity((int)ActType.VipSignInAct);
            if (sign != null && sign.value1 == (int)STATUS.NEED_SEL)
            {
                indicatorOn = true;
            }

            return indicatorOn;
        }

        public static int GetVipSignInCurLevelIndex()
        {
            int index = -1;
            DataSysUser dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            PBActivityConf vipSiginfConf = dataSysUser.GetActivityConf((int)ActType.VipSignInAct);
            if (vipSiginfConf == null)
            {
                return index;
            }
            PBViewUserActivity sign = dataSysUser.GetActivity((int)ActType.VipSignInAct);
            for (int i = 0; i < vipSiginfConf.rules.Count; i++)
            {
                int val = int.Parse(vipSiginfConf.rules[i].value1);
                if (val == dataSysUser.ViewUser.vip.vipLevel + 1)
                {
                    if (sign != null && sign.value1 == 1)
                    {
                        index = i;
                        break;
                    }
                }
            }
            return index;
        }

        public static bool GetNewLoginIndicator()
        {
            bool indicatorOn = false;
            DataSysUser dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            PBActivityConf LoginConf = dataSysUser.GetActivityConf((int)ActType.NewerLoginAct);
            PBViewUserActivity newGift = dataSysUser.GetActivity((int)ActType.NewerLoginAct);
            if (LoginConf != null)
            {
                foreach (PBActivityRuleConf rule in LoginConf.rules)
                {
                    int day = int.Parse(rule.value1);
                    if (newGift == null)
                    {
                        indicatorOn = true;
                        break;
                    }
                    else if (newGift != null && newGift.value1 >= day)
                    {
                        if (newGift.data.entry.Count == 0)
                        {
                            indicatorOn = true;
                            break;
                        }
                        else if (newGift.data.entry.Count > 0 && !newGift.data.entry[0].valueIntArray.Contains(day))
                        {
                            indicatorOn = true;
                            break;
                        }
                    }
                }
            }
            return indicatorOn;
        }

        public static bool GetNewLevelIndicator()
        {
            bool indicatorOn = false;
            DataSysUser dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            PBActivityConf levelConf = dataSysUser.GetActivityConf((int)ActType.NewerLevelAct);
            PBViewUserActivity experience = dataSysUser.GetActivity((int)ActType.NewerLevelAct);
            if (levelConf != null)
            {
                foreach (PBActivityRuleConf rule in levelConf.rules)
                {
                    int levelStage = int.Parse(rule.value1);
                    if (experience == null && dataSysUser.ViewUser.level + 1 >= levelStage)
                    {
                        indicatorOn = true;
                        break;
                    }
                    else if (experience != null && dataSysUser.ViewUser.level + 1 >= levelStage)
                    {
                        if (experience.data.entry.Count == 0)
                        {
                            indicatorOn = true;
                            break;
                        }
                        else if (experience.data.entry.Count > 0 && !experience.data.entry[0].valueIntArray.Contains(levelStage - 1))
                        {
                            indicatorOn = true;
                            break;
                        }
                    }
                }
            }
            return indicatorOn;
        }

        public static bool GetActiveNewbieGift()
        {
            DataSysUser dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);

            PBActivityConf actConf = dataSysUser.GetActivityConf((int)ActType.LevelContinue);
            PBViewUserActivity act = dataSysUser.GetActivity((int)ActType.LevelContinue);
            bool result = false;

            if (actConf != null)
            {
                foreach (PBActivityRuleConf rule in actConf.rules)
                {
                    int needLevel = int.Parse(rule.value1);
                    if (act == null && dataSysUser.ViewUser.level + 1 >= needLevel)
                    {
                        result = true;
                        break;
                    }
                    else if (act != null && dataSysUser.ViewUser.level + 1 >= needLevel)
                    {
                        if (act.data.entry.Count == 0)
                        {
                            result = true;
                            break;
                        }
                        else if (act.data.entry.Count > 0 && !act.data.entry[0].valueIntArray.Contains(needLevel - 1))
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }

            return result;
        }

        public static bool ContainsConf(List<PBActivityConf> ActivityConfs, PBActivityConf Conf)
        {
            bool res = false;
            if (Conf == null || ActivityConfs == null)
            {
                return res;
            }

            foreach (var conf in ActivityConfs)
            {
                if (conf.type == Conf.type)
                {
                    res = true;
                }
            }

            return res;
        }


        static string lastHeroSound = null;


        public static void PlayHeroSound(int gid, int soundId, bool stopLast = false)
        {
            if (stopLast)
            {
                if (lastHeroSound != null)
                {
                    App.SoundMgr.Stop(lastHeroSound);
                }
            }

            PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(gid);
            if (warriorConf.voice.Count <= 0)
            {
                return;
            }

            if (soundId >= warriorConf.voice.Count)
            {
                return;
            }

            if (soundId == RandomHeroSound)
            {
                System.Random r = new System.Random();
                soundId = r.Next(warriorConf.voice.Count);
            }


            string heroSoundPath = warriorConf.voice[soundId];
            if (heroSoundPath != null && heroSoundPath != String.Empty)
            {
                lastHeroSound = heroSoundPath;
                App.SoundMgr.Play(heroSoundPath);
            }
        }

        public static bool CanThisArtifactBeSynthesis(int artifactGid)
        {
            if (((GlobalType)artifactGid).IsScroll())
            {
                return CanThisScrollOrDingBeSynthesis(artifactGid);
            }

            DataSysUser dataSysUser = App.Game.DataSysMgr.DataSysUser;
            PBArtifactConf artifactConf = App.Game.ConfigureMgr.GetArtifactConf(artifactGid);
            Dictionary<int, int> syncItemList = new Dictionary<int, int>();
            foreach (PBArtifactSynthesisConf item in artifactConf.synConf)
            {
                int count = dataSysUser.ViewUser.heroArtFragments.Where((art) => art.gid == item.gid).Sum((art) => art.count);
                if (count < item.count)
                {
                    return false;
                }
            }

            return true;
        }

        public static bool CanThisScrollOrDingBeSynthesis(int artifactGid)
        {
            List<int> gradientGids = new List<int>();

            if (((GlobalType)artifactGid).IsScroll())
            {
                PBScrollConf scrollConf = App.Game.ConfigureMgr.GetScrollConf(artifactGid);
                foreach (PBScrollConf.PBScrollConfSynthesisConf item in scrollConf.synthesisMaterialMap)
                {
                    gradientGids.Add(item.gid);
                }
            }
            else
            {
                PBArtifactConf artifactConf = App.Game.ConfigureMgr.GetArtifactConf(artifactGid);
                foreach (PBArtifactSynthesisConf item in artifactConf.synConf)
                {
                    gradientGids.Add(item.gid);
                }
            }

            DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            foreach (int gid in gradientGids)
            {
                int index = dataSysUser.ViewUser.heroArtFragments.FindIndex((fragment) => fragment.gid == gid);
                if (index == -1)
                {
                    return false;
                }
            }

            return true;
        }

        public static bool HaveScrollFragmentForArtifact(PBArtifactConf conf)
        {
            bool result = true;

            DataSysUser user = App.Game.DataSysMgr.DataSysUser;

            //进阶卷轴
            PBArtifactSynthesisConf scrollSynConf = conf.synConf.Find((mat) => DataSysUser.IsScorll(mat.gid));
            if (scrollSynConf != null)
            {
                int index = user.ViewUser.scrolls.FindIndex((scroll) => scroll.gid == scrollSynConf.gid);
                if (index == -1)
                {
                    result = false;

                    //碎片
                    PBScrollConf scrollConf = App.Game.ConfigureMgr.GetScrollConf(scrollSynConf.gid);
                    foreach (PBScrollConf.PBScrollConfSynthesisConf item in scrollConf.synthesisMaterialMap)
                    {
                        PBViewArtifactFragment fragment = user.ViewUser.heroArtFragments.Find((scrollFragment) => App.Game.ConfigureMgr.GetArtifactFragmentConf(scrollFragment.gid).synthesisArtifactGid == scrollSynConf.gid);
                        if (fragment != null)
                        {
                            result = true;
                        }
                    }
                }
            }

            return result;
        }

        public static VALRORIO.Data.ArmyInfo GetEmptyArmyInfoWithAllTechSegments()
        {
            VALRORIO.Data.TechInfo techInfo = new VALRORIO.Data.TechInfo();

            DataSysBuildings dataSysBuildings = App.Game.DataSysMgr.GetDataSys((int)(DataSysID.DS_BUILDINGS)) as DataSysBuildings;
            foreach (var buildingItem in dataSysBuildings.BuildList)
            {
                PBBuildingConf buildingConf = App.Game.ConfigureMgr.GetBuildingConf(buildingItem.type);
                if (buildingConf != null && buildingConf.decoBattleConfs.Count > buildingItem.level)
                {
                    PBBuildingDecoBattleConf techConf = buildingConf.decoBattleConfs[buildingItem.level];
                    for (int i = 0; i < techConf.abilities.Count; ++i)
                    {
                        if (techConf.abilityValues[i] != 0.0f)
                        {
                            techInfo.Delta(VALRORIO.Data.TechTarget.Hero, (VALRORIO.AbilityType)System.Enum.Parse(typeof(VALRORIO.AbilityType), techConf.abilities[i].ToString()), techConf.abilityValues[i]);
                        }
                    }
                }
            }
            DataSysRune dataSysRune = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_RUNE) as DataSysRune;
            dataSysRune.ReBuildRuneQualityMap();
            dataSysRune.RefreshCarruedRuneByViewUser();                 //如果当前携带的符文有没有 装上 放进来

            foreach (var rune in dataSysRune.EquipedRune)
            {
                techInfo.Set(VALRORIO.Data.TechTarget.Rune, rune, dataSysRune.GetCurrentRuneQuality(rune));
            }

            VALRORIO.Data.TechSegment techSeg = new VALRORIO.Data.TechSegment(techInfo);

            return new VALRORIO.Data.ArmyInfo() { TechSegments = new VALRORIO.Data.TechSegment[] { techSeg } };
        }

        public static void SetArmyInfoWithAllTechSegments(ref VALRORIO.Data.ArmyInfo armyInfo)
        {
            VALRORIO.Data.TechInfo techInfo = new VALRORIO.Data.TechInfo();

            DataSysBuildings dataSysBuildings = App.Game.DataSysMgr.GetDataSys((int)(DataSysID.DS_BUILDINGS)) as DataSysBuildings;
            foreach (var buildingItem in dataSysBuildings.BuildList)
            {
                PBBuildingConf buildingConf = App.Game.ConfigureMgr.GetBuildingConf(buildingItem.type);
                if (buildingConf != null && buildingConf.decoBattleConfs.Count > buildingItem.level)
                {
                    PBBuildingDecoBattleConf techConf = buildingConf.decoBattleConfs[buildingItem.level];
                    for (int i = 0; i < techConf.abilities.Count; ++i)
                    {
                        if (techConf.abilityValues[i] != 0.0f)
                        {
                            techInfo.Delta(VALRORIO.Data.TechTarget.Hero, (VALRORIO.AbilityType)System.Enum.Parse(typeof(VALRORIO.AbilityType), techConf.abilities[i].ToString()), techConf.abilityValues[i]);
                        }
                    }
                }
            }
            DataSysRune dataSysRune = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_RUNE) as DataSysRune;
            dataSysRune.ReBuildRuneQualityMap();
            dataSysRune.RefreshCarruedRuneByViewUser();                 //如果当前携带的符文有没有 装上 放进来

            foreach (var rune in dataSysRune.EquipedRune)
            {
                techInfo.Set(VALRORIO.Data.TechTarget.Rune, rune, dataSysRune.GetCurrentRuneQuality(rune));
            }

            VALRORIO.Data.TechSegment techSeg = new VALRORIO.Data.TechSegment(techInfo);

            armyInfo.TechSegments = new VALRORIO.Data.TechSegment[] { techSeg };
        }

        public static string GetRewardTitle(PBActivityConf Conf)
        {
            string RewardStr = string.Empty;
            PBActivityConf.PBEntry Entry = Conf.l10nTitleMap.Find(e => e.key == "en" || e.key == string.Empty);
            if (Entry != null)
            {
                RewardStr = Entry.value;
            }

            foreach (var e in Conf.l10nTitleMap)
            {
                if (GetLanguageIDByStr(e.key) == MultilanguageMgr.CurrentLanguageID)
                {
                    RewardStr = e.value;
                }
            }

            return RewardStr;
        }

        public static string GetRewardDesc(PBActivityConf Conf)
        {
            string RewardStr = string.Empty;

            PBActivityConf.PBEntry Entry = Conf.l10nDescMap.Find(e => e.key == "en" || e.key == string.Empty);
            if (Entry != null)
            {
                RewardStr = Entry.value;
            }

            foreach (var e in Conf.l10nDescMap)
            {
                if (GetLanguageIDByStr(e.key) == MultilanguageMgr.CurrentLanguageID)
                {
                    RewardStr = e.value;
                }
            }

            return RewardStr.Replace("\\n", "\n");
        }

        public static string GetRewardRuleDesc(PBActivityRuleConf RConf)
        {
            string RewardStr = string.Empty;

            PBActivityConf.PBEntry Entry = RConf.packageMessage.l10nName.Find(e => e.key == "en" || e.key == string.Empty);
            if (Entry != null)
            {
                RewardStr = Entry.value;
            }

            foreach (var e in RConf.packageMessage.l10nName)
            {
                if (GetLanguageIDByStr(e.key) == MultilanguageMgr.CurrentLanguageID)
                {
                    RewardStr = e.value;
                }
            }

            return RewardStr.Replace("\\n", "\n");
        }

        public static string GetExtraConfTitle(PBActivityRuleExtraConf extraConf)
        {
            string RewardStr = string.Empty;

            foreach (var e in extraConf.l10nTitle)
            {
                if (GetLanguageIDByStr(e.key) == MultilanguageMgr.CurrentLanguageID)
                {
                    RewardStr = e.value;
                }
            }

            return RewardStr.Replace("\\n", "\n");
        }

        public static string GetExtraConfDesc(PBActivityRuleExtraConf extraConf)
        {
            string RewardStr = string.Empty;

            foreach (var e in extraConf.l10nContent)
            {
                if (GetLanguageIDByStr(e.key) == MultilanguageMgr.CurrentLanguageID)
                {
                    RewardStr = e.value;
                }
            }

            return RewardStr.Replace("\\n", "\n");
        }

        public static MultilanguageMgr.LanguageID GetLanguageIDByStr(string Str)
        {
            switch (Str)
            {
                case "zh_cn":   return MultilanguageMgr.LanguageID.zh_CN;
                case "zh_tw":   return MultilanguageMgr.LanguageID.zh_TW;
                case "en":      return MultilanguageMgr.LanguageID.en_US;
                case "ru":      return MultilanguageMgr.LanguageID.ru;
                case "th":      return MultilanguageMgr.LanguageID.th;
                case "fr":      return MultilanguageMgr.LanguageID.fr;
                case "ger":     return MultilanguageMgr.LanguageID.ger;
                case "kor":     return MultilanguageMgr.LanguageID.kor;
            }

            return MultilanguageMgr.LanguageID.en_US;
        }

        public static bool HaveUnEquipedEquip(int slotPos)
        {
            int type = 0;
            switch (slotPos)
            {
                case 0: type = (int)EquipType.Weapon; break;
                case 1: type = (int)EquipType.Cloth; break;
                case 2: type = (int)EquipType.Armet; break;
                case 3: type = (int)EquipType.Offhand; break;
                case 4: type = (int)EquipType.Offhand; break;
            }
            PBViewUser self = App.Game.DataSysMgr.DataSysUser.ViewUser;
            var index = self.equips.FindIndex(e => e.GetConfEquipType() == type && e.heroId <= 0);
            return index != -1;
        }

        public static int GetUnEquipedEquipIndex(PBViewEquip equip)
        {
            int type = equip.GetConfEquipType();
            int index = 0;
            switch (type)
            {
                case 1: index = 0; break;
                case 2: index = 1; break;
                case 3: index = 2; break;
                case 4: index = 3; break;
            }
            return index;
        }

        public static bool GetUnEquipedEquipByPos(PBViewHero hero, int slotPos)
        {
            int type = 0;
            bool bFind = false;
            var itemSys = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM) as DataSysItem;
            PBViewEquip equip = itemSys.GetEquip(GameLogicUtil.GetEquipId(hero, slotPos));
            switch (slotPos)
            {
                case 0: type = (int)EquipType.Weapon; break;
                case 1: type = (int)EquipType.Cloth; break;
                case 2: type = (int)EquipType.Armet; break;
                case 3: type = (int)EquipType.Offhand; break;
                case 4: type = (int)EquipType.Offhand; break;
            }
            PBViewUser self = App.Game.DataSysMgr.DataSysUser.ViewUser;
            var list = self.equips.FindAll(e => e.GetConfEquipType() == type && e.heroId <= 0 && equip != null && e.GetEquipQuality() > equip.GetEquipQuality() && hero.GetConf().recommendedEquip.Find(equipStarType=>equipStarType==e.GetConfStarType()) != 0);
            return list.Count != 0;
        }

        public static bool HeroHaveUnEquipedEquip(PBViewHero hero)
        {
            if (!hero.IsInBattleState())
            {
                return false;
            }
            //检查各个位置.

            //武器
            if (hero.weaponId <= 0 && HaveUnEquipedEquip(0) || GetUnEquipedEquipByPos(hero, 0))
            {
                return true;
            }

            //衣服
            if (hero.clothId <= 0 && HaveUnEquipedEquip(1) || GetUnEquipedEquipByPos(hero, 1))
            {
                return true;
            }

            //头盔
            if (hero.armetId <= 0 && HaveUnEquipedEquip(2) || GetUnEquipedEquipByPos(hero, 2))
            {
                return true;
            }

            //左副手
            if (hero.decorationLeftId <= 0 && HaveUnEquipedEquip(3) || GetUnEquipedEquipByPos(hero, 3))
            {
                return true;
            }

            //右副手
            if (hero.decorationRightId <= 0 && HaveUnEquipedEquip(4) || GetUnEquipedEquipByPos(hero, 4))
            {
                return true;
            }

            return false;
        }

        public static bool HaveLvUpArtifact(PBViewHeroArtifact artifactView)
        {
            DataSysUser user = App.Game.DataSysMgr.DataSysUser;

            bool result = true;
            List<int> usedMatList = new List<int>();
            if (artifactView.GetConf() == null || artifactView.GetConf().starConf == null || artifactView.GetConf().starConf.Count == 0)
            {
                result = false;
            }
            else
            {
                PBArtifactStarLevelUpConf conf = artifactView.GetConf().starConf[artifactView.starLevel];
                for (int i = 0; i < conf.materials.Count; i += 2)
                {
                    int costgid = conf.materials[i];
                    int count = conf.materials[i + 1];
                    int own = GetArtifactLvUpMaterialCount(costgid);

                    int usedIndex = usedMatList.FindLastIndex((e) => e == costgid);
                    if (usedIndex == -1)
                    {
                        usedMatList.Add(costgid);
                        usedMatList.Add(own - count);
                        usedMatList.Add((own >= count) == true ? 1 : 0);
                    }
                    else
                    {
                        own = usedMatList[usedIndex + 1];
                        usedMatList.Add(costgid);
                        usedMatList.Add(own - count);
                        usedMatList.Add((own >= count) == true ? 1 : 0);
                    }

                    if (own < count)
                    {
                        result = false;
                    }
                }
            }
            return result;
        }

        public static int GetArtifactLvUpMaterialCount(int gid)
        {
            DataSysUser user = App.Game.DataSysMgr.DataSysUser;
            int own;
            if (DataSysUser.IsEquip(gid))
            {
                own = user.ViewUser.equips.Count((e) => e.gid == gid && e.heroId <= 0);
            }
            else if (DataSysUser.IsArtifact(gid))
            {
                own = user.GetUnoccupiedArtifactCount(gid);
            }
            else
            {
                own = user.GetItemCount(gid);
            }

            return own;
        }

        public static void UpdateGoogleUI()
        {
            if (App.Game.GUIFrameMgr.IsActive(QuickLoginFrame.Instance.ID))
            {
                QuickLoginFrame.Instance.UpdateGoogleUI();
            }

            if (App.Game.GUIFrameMgr.IsActive(MainUIFrame.Instance.ID))
            {
                MainUIFrame.Instance.UpdateMainUIValue();
            }

            if (App.Game.GUIFrameMgr.IsActive(PlayerInfoFrame.Instance.ID))
            {
                PlayerInfoFrame.Instance.Refresh();
            }

            if (App.Game.GUIFrameMgr.IsActive(TowerRaidUIFrame.Instance.ID))
            {
                TowerRaidUIFrame.Instance.UpdateGoogleBtn();
            }
        }

        public static int GetLittleRank(int Score)
        {
            int Index = 0;
            foreach (var Dig in App.Game.ConfigureMgr.Cfg.danGradingConf)
            {
                if (Dig.score > Score)
                {
                    return Index;
                }
                else
                {
                    Index++;
                }
            }
            Index -= 1;
            if (Index < 0)
            {
                Index = 0;
            }
            return Index;
        }

        public static int GetItemCount(GlobalType type)
        {
            DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            DataSysItem dataSysItem = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM) as DataSysItem;
            int count = 0;
            if(type.IsItem())
            {
                count = dataSysItem.GetItemCount(type);
            }
            else if(type.IsArtifactFragment())
            {
                PBViewArtifactFragment findItem = dataSysUser.ViewUser.heroArtFragments.Find(e => e.gid == (int)type);
                count = findItem == null ? 0 : findItem.count;
            }
            else if(type.IsArtifact())
            {
                PBViewHeroArtifact findItem = dataSysUser.ViewUser.artifacts.Find(e => e.gid == (int)type);
                count = findItem == null ? 0 : 1;
            }
            else if (type.IsScroll())
            {
                PBViewHeroArtifact findItem = dataSysUser.ViewUser.scrolls.Find(e => e.gid == (int)type);
                count = findItem == null ? 0 : 1;
            }
            else if(type.IsGem())
            {
                PBViewGem findItem = dataSysUser.ViewUser.gem.Find(e => e.gid == (int)type);
                count = findItem == null ? 0 : findItem.count;
            }
            else if(type.IsGemFragment())
            {
                PBViewGemFragment findItem = dataSysUser.ViewUser.gemFragment.Find(e => e.gid == (int)type);
                count = findItem == null ? 0 : findItem.count;
            }
            else if(type.IsFormationFragment())
            {
                PBViewUserFormationFragment findItem = dataSysUser.ViewUser.formationFragment.Find(e => e.gid == (int)type);
                count = findItem == null ? 0 : findItem.count;
            }
            else if (type.IsHeroSoul())
            {
                PBViewSoulFragment findItem = dataSysUser.ViewUser.soulFragments.Find(e => e.gid == (int)type);
                count = findItem == null ? 0 : findItem.count;
            }
            else if(type.IsFormation())
            {
                PBViewUserFormationMaterials findItem = dataSysUser.ViewUser.formationMaterials.Find(e => e.gid == (int)type);
                return findItem == null ? 0 : findItem.count;
            }
            else
            {
                if(type == GlobalType.Gold)
                {
                    count = dataSysUser.ViewUser.gold;
                }
                else if(type == GlobalType.PlayerXP)
                {
                    count = dataSysUser.ViewUser.xp;
                }
                else if(type == GlobalType.CrusadeCoin)
                {
                    count = dataSysUser.ViewUser.crusadeCoin;
                }
                else if(type == GlobalType.Mojo || type == GlobalType.BindMojo)
                {
                    count = dataSysUser.ViewUser.mojo;
                }
                else if(type == GlobalType.HeroMedal)
                {
                    
                }
                else if(type == GlobalType.ArenaScore)
                {
                    
                }
                else if(type == GlobalType.RandomReward)
                {
                    
                }
                else if(type == GlobalType.AllianceCoin)
                {
                    
                }
            }
            return count;
        }

        public static bool IsEquipDestinyAvailable(PBViewEquip equipView, int heroGid)
        {
            bool res = false;

            List<PBHeroEquipConf> conf = App.Game.ConfigureMgr.QueryHeroEquipConfByEquip(equipView.gid);
            PBHeroEquipConf heroEquipConf = conf.Find(e => e.heroId == heroGid);
            if (heroEquipConf != null)
            {
                if (equipView.star >= heroEquipConf.needStarLv)
                {
                    res = true;
                }
            }

            return res;
        }

        public static string GetUserIconStr(string strName)
        {
            int index;
            string str = String.Empty;
            if (int.TryParse(strName, out index))
            {
                str = App.Game.ConfigureMgr.GetAvatarIconName(index);
            }
            else
            {
                str = strName;
            }
            return str;
        }

        public static string GetCrossPvpNotifyText(PBViewForwardBattleNotification Noti)
        {
            string NotifyTx = MultilanguageMgr.GetMutiText(Noti.textId);
            for (int idx = 0; idx < Noti.textParams.Count; ++idx)
            {
                if (idx < Noti.patternIndex)
                {
                    NotifyTx = NotifyTx.Replace("{" + idx.ToString() + "}", MultilanguageMgr.GetMutiText(Noti.textParams[idx]));
                }
                else
                {
                    NotifyTx = NotifyTx.Replace("{" + idx.ToString() + "}", Noti.textParams[idx]);
                }
            }

            return NotifyTx;
        }

        public static string GetEquippedFormationHeroName(int formationGid)
        {
            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            Dictionary<long, PBViewHero> heros = dataSysWarrior.GetHeroDic();
            string name = string.Empty;

            foreach (PBViewHero hero in heros.Values)
            {
                if (formationGid == hero.formationGid)
                {

                    name = hero.GetName();
                    break;
                }
            }

            return name;
        }

        public static int GetFormationIdFromHeroId(int heroId, int formationId)
        {
            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            Dictionary<long, PBViewHero> heros = dataSysWarrior.GetHeroDic();

            foreach (PBViewHero hero in heros.Values)
            {

                if(formationId == hero.formationGid && heroId == hero.id)
                {
                        return hero.formationGid;
                }
            }

            return 0;
        }

        public static bool HaveMoreFormations(long heroId)
        {
            bool result = false;
            DataSysUser Users = App.Game.DataSysMgr.DataSysUser;
            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;

            for (int i = 0; i < dataSysWarrior.CarryedHeros.Count; i++)
            {
                PBViewHero viewHero = dataSysWarrior.GetHero(dataSysWarrior.CarryedHeros[i]);
                int formationId = viewHero.formationGid;

                if(formationId != 0 && heroId == dataSysWarrior.CarryedHeros[i])
                {
                    for (int j = 0; j < Users.ViewUser.formation.Count; j++)
                    {
                        if (Users.ViewUser.formation[j].gid > formationId)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }

            return result;
        }

        public static bool HaveNewFormations()
        {
            DataSysUser Users = App.Game.DataSysMgr.DataSysUser;
            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;

            return Users.ViewUser.formation.Count >= dataSysWarrior.CarryedHeros.Count;
        }

        public static int GetHeroEquippedFormationId(int heroGid)
        {
            DataSysUser user = App.Game.DataSysMgr.DataSysUser;
            int formationid = 0;

            for (int i = 0; i < user.ViewUser.formation.Count; i++)
            {
                for (int j = 0; j < user.ViewUser.formation[i].heroInfo.Count; j += 2)
                {
                    PBViewHero viewHero = user.GetViewHeroByGid(user.ViewUser.formation[i].heroInfo[j + 1]);
                    if (viewHero != null && heroGid == user.ViewUser.formation[i].heroInfo[j + 1])
                    {
                        formationid = user.ViewUser.formation[i].gid;
                        return formationid;
                    }
                }
            }

            return formationid;
        }

        public static int GetHeroAbilityValueByType(PBViewHero hero,string type)
        {
            float value = 0;
            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;

            Warrior warrior = CreateWarrior(hero);
            VALRORIO.Data.ArmyInfo armyInfo = GetEmptyArmyInfoWithAllTechSegments();
            VALRORIO.Data.HeroInfo heroInfo = CreateHeroInfo(hero);
            armyInfo.AddWarrior(heroInfo);
            Ability[] abilitys = warrior.Abilities;
            for (int i = 0; i < abilitys.Length; i++)
            {
                if(type == Enum.GetName(typeof(PBAbilityType),abilitys[i].type))
                {
                    value = abilitys[i].value;
                }
            }

            return (int)value;
        }

        public static bool IsHeroInFormation(PBViewHero hero, int heroId, int formationId)
        {
            DataSysUser Users = App.Game.DataSysMgr.DataSysUser;
            DataSysItem dataSys = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM) as DataSysItem;
            bool result = false;

            for (int i = 0; i < Users.ViewUser.formation.Count; i++)
            {
                if (hero.formationGid == Users.ViewUser.formation[i].gid && hero.formationGid == formationId)
                {
                    PBViewUserFormation formation = dataSys.GetFormation(hero.formationGid);
                    if (formation != null && formation.heroInfo.Contains(heroId))
                    {
                        result = true;
                        return result;
                    }
                }
                else
                {
                    PBViewUserFormation formation = dataSys.GetFormation(formationId);
                    if(formation != null && formation.heroInfo.Contains(heroId))
                    {
                        result = true;
                        return result;
                    }
                }
            }

            return result;
        }

        //跳转应用内付商店
        public static void GotoReviewPage()
        {
            var marketingDesc = new ZenmeRa.Plugins.MarketingDesc();
            marketingDesc.Editor_URL = "http://www.studio.example/";
            marketingDesc.UWP_PackageFamilyName = string.Empty;
            marketingDesc.UWP_AppID = string.Empty;
            marketingDesc.iOS_AppID = "YOUR_IOS_APP_ID";
            marketingDesc.Android_MarketingStore = ZenmeRa.Plugins.MarketingStores.GooglePlay; //use "GooglePlay" Android marketing store
            marketingDesc.Android_GooglePlay_BundleID = "YOUR_ANDROID_BUNDLE_ID";
            marketingDesc.Android_Amazon_BundleID = string.Empty;

            ZenmeRa.Plugins.MarketingManager.OpenStoreForReview(marketingDesc);
        }

        /// <summary>
        /// 插件记录页面统计时间. 用来上报给Firbase.
        /// </summary>
        /// <param name="isEnter">是否为进入界面. (进入还是离开界面)</param>
        public static void LogScreen(UnityEngine.GameObject go, string name, bool isEnter = true)
        {
#if UNITY_EDITOR
#else
            ZenmeRa.Plugins.MarketingManager.LogScreen(go, name, isEnter);
#endif
        }

    }

}
