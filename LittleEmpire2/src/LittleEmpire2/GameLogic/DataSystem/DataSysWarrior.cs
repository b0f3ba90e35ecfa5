/*
 * Holds the player's heroes, soul fragments, army soldier data and the ordered list of carried
 * hero ids, and derives experience, recruit hints and power values from them. Heroes come from two
 * sources: heroDic, filled through AddHero, UpdateHero and UpdateHeros, and the hero list on the
 * user data system, which most query methods read directly. Carried heroes and carried runes are
 * stored per user by appending the user id to a fixed key, the heroes through PlayerPrefs and the
 * runes through StateStorage. Experience gain walks level by level using per-level thresholds from
 * the hero level config, capped at the user's level.
 */
using UnityEngine;
using System.Collections.Generic;
using view;
using config;
using System;
using VALRORIO;
using VALRORIO.Data;
using System.Linq;
using LittleEmpire2.GameLogic.Storage;

namespace LittleEmpire2.GameLogic.DataSystem
{
	public class DataSysWarrior : DataSys
	{
        public const int XiaoXiaoLargenSkillGid=40000223;
        public const float XiaoXiaoLargenScale = 1.3f;
        public const int JianShengWuDiZhanGid=40000010;
        public const int JianShengWuDiZhanGid2 = 40000124;
        public const int PandaQiuZhuangShanDianGid = 40000522;
        public const int TongKuNvWangGid=40000564;


		/// <summary>
		/// Keyed by hero id; lookups such as GetHero and GetHeroBySoulID scan this map, not the
		/// user's hero list.
		/// </summary>
		private Dictionary<long,PBViewHero> heroDic=new Dictionary<long, PBViewHero>();	
		/// <summary>
		/// Keyed by fragment gid, so a second fragment with the same gid replaces the first.
		/// </summary>
		private Dictionary<int,PBViewSoulFragment> soulDic = new Dictionary<int, PBViewSoulFragment>();

		/// <summary>
		/// Starts as an empty army, but SetArmy can replace it with null, which the soldier getters
		/// check for.
		/// </summary>
		private PBViewArmy Army = new PBViewArmy ();

        /// <summary>
        /// Ordered carried hero ids; the extension methods keep the user's own hero at index 0 and
        /// save after each change.
        /// </summary>
        public List<long> CarryedHeros = new List<long>();
        /// <summary>
        /// Key prefixes; the current user id is appended so each account on a device keeps its own
        /// saved selection.
        /// </summary>
        private const string CarriedHerosTag = "CarryedHerosIds";
        private const string CarriedRunesTag = "CarriedRuneIds";
        private const string CarriedSkillsTag = "CarriedSkillIs";

		public DataSysWarrior(int id):base(id){

		}

        /// <summary>
        /// Clears the user's rune key before writing, so the stored array fully replaces any
        /// earlier one.
        /// </summary>
        public void SaveCarriedRunes(List<int> layouts)
        {
            var s = App.Game.DataSysMgr.GetDataSys(DataSysMgr.User) as DataSysUser;
            string tag = CarriedRunesTag + s.ViewUser.userInfo.id.ToString();
            StateStorage.ClearData(tag);
            StateStorage.SaveData<int[]>(tag, layouts.ToArray());
        }

        public void SaveCarriedHerosToDisk()
        {
            // Builds a comma-joined id string, e.g. [101, 205] becomes "101,205"; an empty list is
            // saved as an empty string.
            string sCarriedData = string.Empty;

            for (int i = 0; i < CarryedHeros.Count; ++i)
            {
                sCarriedData += CarryedHeros[i].ToString();

                if (i < CarryedHeros.Count - 1)
                {
                    sCarriedData += ",";
                }
            }

            var s = App.Game.DataSysMgr.GetDataSys(DataSysMgr.User) as DataSysUser;
            PlayerPrefs.SetString(CarriedHerosTag + s.ViewUser.userInfo.id.ToString(), sCarriedData);
            // Flushes PlayerPrefs at once so the selection is written out rather than only at
            // application exit.
            PlayerPrefs.Save();
        }

        public List<int> LoadCarriedRunes()
        {
            var runes = new List<int>();
            var s = App.Game.DataSysMgr.GetDataSys(DataSysMgr.User) as DataSysUser;
            string tag = CarriedRunesTag + s.ViewUser.userInfo.id.ToString();
            // With no saved key the method returns an empty list rather than null.
            if (StateStorage.HasKey(tag))
            {
                var cacheRunes = StateStorage.LoadData<int[]>(tag);
                for(int i = 0; i<cacheRunes.Length; i++)
                {
                    runes.Add(cacheRunes[i]);
                }
            }

            return runes;
        }

        public void LoadCarriedHerosFormDisk()
        {
            DataSysUser viewUserInfo = App.Game.DataSysMgr.DataSysUser;
            // Rebuilds CarryedHeros from every hero whose battleState is 1, then writes that list
            // back under the user's key.
            List<long> canFightHeros = GetCanFightHeros();

            CarryedHeros.Clear();

            string sCarriedData = PlayerPrefs.GetString(CarriedHerosTag + viewUserInfo.ViewUser.userInfo.id.ToString());

            CarryedHeros.AddRange(canFightHeros);
            SaveCarriedHerosToDisk();
        }

        public void AddHeroExp(PBViewHero hero, int exp)
        {
            DataSysUser viewUserInfo = App.Game.DataSysMgr.GetDataSys(DataSysMgr.User) as DataSysUser;

            // Spends exp level by level. Example: level 2 with xp 50, 200 needed per level, user
            // level 5, exp 300: 50+300 reaches 200, so level becomes 3, exp drops to 150 and xp
            // resets to 0; next pass 0+150 is below the threshold, so xp becomes 150.
            while (exp > 0)
            {
                var xp = GetHeroExpByLv(hero.level);

                if (hero.xp + exp >= xp)
                {
                    // At the user's level cap the hero is pinned at the full threshold and all
                    // remaining exp is discarded; IsHeroFullExp tests for exactly this state.
                    if (hero.level >= viewUserInfo.ViewUser.level)
                    {
                        hero.level = viewUserInfo.ViewUser.level;
                        hero.xp = xp;
                        exp = 0;
                    }
                    else
                    {
                        hero.level += 1;
                        exp -= xp - hero.xp;
                        hero.xp = 0;
                    }
                }
                else
                {
                    hero.xp += exp;
                    exp = 0;
                }
            }
        }

        public int GetHeroExpByLv(int lv)
        {
            // Config xp values are cumulative, so the cost of a level is the difference from the
            // previous level, e.g. 300 minus 100 gives 200.
            var curLv = App.Game.ConfigureMgr.GetHeroLevelConf(lv);
            var preLv = App.Game.ConfigureMgr.GetHeroLevelConf(lv - 1);

            // With no previous level config the current level's own xp is used; a missing current
            // level returns int.MaxValue.
            if (preLv == null)
            {
                return curLv != null ? curLv.xp : int.MaxValue;
            }
            else if (curLv == null)
            {
                return int.MaxValue;
            }

            return curLv.xp - preLv.xp;
        }

        public bool IsHeroFullExp(PBViewHero hero)
        {
            DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysMgr.User) as DataSysUser;

            // True only when the hero sits at the user's level with xp equal to that level's
            // threshold, the state AddHeroExp leaves at the cap.
            return (hero.level == user.ViewUser.level)
                && (GetHeroExpByLv(hero.level) == hero.xp);
        }

        public bool IsHeroFullExp(long heroId)
        {
            var hero = GetHero(heroId);
            return IsHeroFullExp(hero);
        }

        /// <summary>
        /// skillId,skilllv 返回
        /// </summary>
        public int[] GetHeroSpells(PBViewHero hero)
        {
            // skillinfo is read in groups of three: index 0 is the skill id and index 2 is an
            // upgrade bound; a skill is kept while the hero's upgrade is at most that bound, and
            // each kept skill is followed by a level of 0.
            List<int> gids = new List<int>();
            PBHeroSkillConf skillConf = App.Game.ConfigureMgr.GetHeroSkillConf(hero.gid);
            for (int i = 0; i < skillConf.skillinfo.Count; i += 3)
            {
                if (hero.upgrade <= skillConf.skillinfo[i + 2])
                {
                    gids.Add(skillConf.skillinfo[i]);
                    gids.Add(0); //level
                }
            }
            return gids.ToArray();
        }

        //增加武将
        public void AddHero(PBViewHero hero)
		{
			// Duplicate ids are logged and ignored, so the first hero added for an id stays in the
			// map.
			if(!heroDic.ContainsKey(hero.id))
			{
                heroDic.Add(hero.id, hero);
			}
			else
			{
				Debug.LogError("the add hero is already in ,the heroid is : "+hero.id);
			}
		}

		public int[] GetAllOnHomeHeroGid()
		{
            // Collects distinct gids of heroes in heroDic whose heroState is 0.
            List<int> list = new List<int>();
			foreach(PBViewHero hero in heroDic.Values)
			{
				if(hero.heroState==0)
				{
				    if(!list.Contains(hero.gid))
                    {
                        list.Add(hero.gid);
                    }
				}
			}
			return list.ToArray();
		}

		//移出武将
		public void RemoveHero(long heroID)
		{
			// Logs an error when the id is absent; the overload taking a hero ignores an absent id
			// silently.
			if(heroDic.ContainsKey(heroID))
			{
				heroDic.Remove(heroID);
			}
			else
			{
				Debug.LogError("the remove hero is not in ,the heroid is : "+heroID);
			}
		}
		
		public void RemoveHero(PBViewHero hero)
		{
			if(heroDic.ContainsKey(hero.id))
			{
				heroDic.Remove(hero.id);
			}
		}
		//更新武将
		public void UpdateHero(PBViewHero hero)
		{
			// Replaces the stored hero with the new instance, or adds it when its id is not yet
			// known.
			if(heroDic.ContainsKey(hero.id))
			{
				PBViewHero lhero = heroDic[hero.id];
				heroDic[hero.id] = hero;
			}
			else
			{
				AddHero(hero);
			}
		}

		//根据id获取武将
		public PBViewHero GetHero(long heroID)
		{
			// Returns null when no hero in heroDic has this id.
			foreach(PBViewHero hero in heroDic.Values)
			{
				if(hero.id==heroID)
				{
					return hero;
				}
			}
			return null;
		}
        //根据gid获取武将
        public PBViewHero GetHeroWithSameGid(int gid)
        {
            // Searches the user's hero list, not heroDic, and returns the first hero with the gid
            // or null.
            DataSysUser viewUser = App.Game.DataSysMgr.GetDataSys(DataSysMgr.User) as DataSysUser;

            foreach(PBViewHero heros in viewUser.ViewUser.heroes)
            {
                if (heros.gid == gid)
                {
                    return heros;
                }
            }

            return null;

        }
		//武将排序器
		private int DefaultComparator(PBViewHero lhs,PBViewHero rhs)
		{
			// Orders heroes by ascending pos value.
			if(lhs.pos==rhs.pos)
			{
				return 0;
			}
			else if(lhs.pos>rhs.pos)
			{
				return 1;
			}
			
			return -1;
		}

        public Dictionary<long, PBViewHero> GetHeroDic()
        {
            Dictionary<long, PBViewHero> dic = new Dictionary<long, PBViewHero>();

            // Dictionary.Add throws if the user's hero list holds two heroes with the same id.
            DataSysUser viewUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysMgr.User);

            foreach (PBViewHero hero in viewUser.ViewUser.heroes)
            {
                dic.Add(hero.id, hero);
            }

            return dic;
        }

        public List<long> GetCanFightHeros()
        {
            Dictionary<long, PBViewHero> dic = new Dictionary<long, PBViewHero>();

            DataSysUser viewUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysMgr.User);

            foreach (PBViewHero hero in viewUser.ViewUser.heroes)
            {
                // Only heroes with battleState 1 are kept; the ids are returned as a new list.
                if (hero.battleState == 1)
                {
                    dic.Add(hero.id, hero);
                }                
            }

            var canFightHeros = dic.Keys.ToList();

            return canFightHeros;
        }

		//得到排序后的武将
        public Dictionary<long, PBViewHero> GetHeroPosSortedDic()
		{
            Dictionary<long, PBViewHero> dic = new Dictionary<long, PBViewHero>();
			DataSysUser viewUser =(DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysMgr.User);
			// Sorts the user's shared hero list in place, so every later reader of that list sees
			// the pos order too.
			viewUser.ViewUser.heroes.Sort(DefaultComparator);
			foreach(PBViewHero hero in viewUser.ViewUser.heroes)
			{
				dic.Add(hero.id,hero);
			}
			return dic;
		}
//=============================================================
		///武将缘分
//=============================================================

		public void AddSoul(PBViewSoulFragment soul)
		{
            // Adds a new fragment or overwrites the stored one with the same gid.
            if (!soulDic.ContainsKey(soul.gid))
            {
                soulDic.Add(soul.gid, soul);
            }
            else
            {
                soulDic[soul.gid] = soul;
            }
		}
		
		public void RemoveSoul(int soulID)
		{
			if(soulDic.ContainsKey(soulID))
			{
				soulDic.Remove(soulID);
			}
		}
		
		public void RemoveSoul(PBViewSoulFragment soul)
		{
            if (soulDic.ContainsKey(soul.gid))
            {
                soulDic.Remove(soul.gid);
            }
		}

		public void UpdateSoul(PBViewSoulFragment soul)
		{
            if (soulDic.ContainsKey(soul.gid))
            {
                soulDic[soul.gid] = soul;
            }
            else
            {
                AddSoul(soul);
            }
		}
		
		public PBViewSoulFragment GetSoul(int soulID)
		{
			if(soulDic.ContainsKey(soulID)){
				return soulDic[soulID];
			}
			
			return null;
		}

        public Dictionary<int, PBViewSoulFragment> GetSoulDic()
		{
            Dictionary<int, PBViewSoulFragment> dic = new Dictionary<int, PBViewSoulFragment>();
			DataSysUser viewUser =(DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysMgr.User);
			foreach(PBViewSoulFragment soul in viewUser.ViewUser.soulFragments)
			{
                dic.Add(soul.gid, soul);
			}
			return dic;
		}

		public PBViewHero GetHeroBySoulID(int soulID)
		{
			// Returns the first hero in heroDic whose config sfId equals soulID, or null.
			foreach(PBViewHero hero in heroDic.Values)
			{
				PBWarriorItemConf  heroConf= App.Game.ConfigureMgr.GetHeroConf(hero);
				if(heroConf.sfId==soulID)
				{
					return hero;
				}	
			}
			return null;
		}

		public void UpdateHeros(List<PBViewHero> heros)
		{
			// Clears first so heroDic mirrors the given list; a duplicate id in the list is logged
			// and only its first entry kept.
			this.heroDic.Clear();

			foreach(PBViewHero hero in heros)
			{
				this.AddHero(hero);
			}
		}

		public void UpdateSouls(List<PBViewSoulFragment> souls)
		{
			this.soulDic.Clear();

			foreach(PBViewSoulFragment soul in souls)
			{
				this.AddSoul(soul);
			}
		}

        /// <summary>
        /// 要显示招募可以的的红点
        /// </summary>
        public bool NeedShowRedMarkSoul()
        {
            // True when any fragment with a config has count at least its recruitCost and the user
            // owns no hero with the config's recruitHeroId; fragments without config are skipped.
            DataSysUser viewUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysMgr.User);

            foreach (PBViewSoulFragment soul in viewUser.ViewUser.soulFragments)
            {
                PBSoulFragmentConf conf = App.Game.ConfigureMgr.GetSoulConf(soul.gid);

                if (conf == null)
                {
                    continue;
                }
                if (soul.count >= conf.recruitCost)//满足数量
                {
                    if (viewUser.ViewUser.heroes.FindIndex(hero => hero.gid == conf.recruitHeroId) == -1)//没有该英雄
                    {
                        return true;
                    }
                }
       
            }
            return false;
        }
		public void SetArmy(PBViewArmy army){
			this.Army = army;
		}
		public int GetSoldierProductLevel(int Type){
			// Returns 0 when there is no army or no entry for the type; if several entries share
			// the type, the last one wins.
			int Level = 0;
			if (Army == null) {
				return Level;
				}
			if (Army.soldierLevel.Count == 0) {
				return Level;
				}
			foreach (PBViewArmy.PBViewArmySoldierLevel arm in Army.soldierLevel) {
				if(arm.type == Type)
						Level = arm.level;
				}
				return Level;
		}
		public int GetSoldierCount(int Type){
			// Same lookup as the level getter: 0 by default, last matching entry wins.
			int count = 0;
			if (Army == null) {
				return count;
				}
			foreach (PBViewArmy.PBViewArmySoldierCount Soldier in Army.soldiers) {
				if(Soldier.type == Type)
					count = Soldier.count;
				}
			return count;
		}


        #region 战斗力计算
        //检查神器是否激活
        public bool IsActiveCompositeId(PBViewHero Hero, int cId)
        {
            // Active only when the user's artifact referenced by the hero's artifactId exists and
            // its gid matches the itemId of the artifact config cId.
            bool isActive = false;
            PBHeroArtifactConf heroComItem = App.Game.ConfigureMgr.GetHeroArtifactConf(cId);
            DataSysUser user = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysMgr.User);
            PBViewHeroArtifact ins = user.GetArtifactByID(Hero.artifactId);
            if (ins != null && ins.gid == heroComItem.itemId)
            {
                isActive = true;
            }
            return isActive;

        }

        /// <summary>
        /// 无尽竞技场 总战力
        /// </summary>
        /// <returns></returns>
        public int GetPvPHerosPowerAll()
		{
			// Each layout hero is matched to an owned hero by gid, rated alone in an empty army
			// with all tech segments, truncated to int and summed, e.g. 10.7 and 20.6 give 30.
			int heroAllPower = 0;

            DataSysUser userInfo = App.Game.DataSysMgr.DataSysUser;
            foreach (PBViewHeroSimple heroSimple in userInfo.ViewUser.layoutHeros)
			{
                PBViewHero viewHero = userInfo.ViewUser.heroes.Find(hero => hero.gid == heroSimple.gid);
                if (viewHero != null)
                {
                    var Info = GameLogicUtil.GetEmptyArmyInfoWithAllTechSegments();
                    var heroInfo = GameLogicUtil.CreateHeroInfo(viewHero, -1, -1, true);
                    Info.AddWarrior(heroInfo);
                    heroAllPower += (int)VALRORIO.Ralrorex.PowerRankManager.Instance.Compute(Info);
                }
			}

			return heroAllPower;
		}

        /// <summary>
        /// 计算武将战力，用于增加几率概率
        /// </summary>
        /// <param name="viewHero"></param>
        /// <returns></returns>
        public static float GetHeroPower(PBViewHero viewHero)
        {
            // Returns 0 for a null hero; unlike the PvP total, the value is not truncated and
            // CreateHeroInfo is called with false as its last argument.
            float power = 0;
            if (viewHero != null)
            {
                var Info = GameLogicUtil.GetEmptyArmyInfoWithAllTechSegments();
                var heroInfo = GameLogicUtil.CreateHeroInfo(viewHero, -1, -1, false);
                Info.AddWarrior(heroInfo);
                power = VALRORIO.Ralrorex.PowerRankManager.Instance.Compute(Info);
            }
            return power;
        }


        #endregion


    }
}
