/*
 * Extension methods on DataSysWarrior that edit and query its CarryedHeros list, keeping the
 * user's own hero at the front and saving the list to disk after each change that alters it.
 * Capacity comes from GetBattleCount on the user data system, and the power total rates each
 * carried hero through the same per-hero army computation used elsewhere.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace LittleEmpire2.GameLogic.DataSystem
{
    public static class DataSysWarriorExtension
    {
        public static bool IsCarriedHerosEmpty(this DataSysWarrior warrior)
        {
            return warrior.CarryedHeros.Count <= 0;
        }

        public static bool IsWarriorCarriedHeros(this DataSysWarrior warrior, long id)
        {
            return warrior.CarryedHeros.Contains(id);
        }

        /// <summary>
        /// 出战数量为什么要比最大数量大1
        /// </summary>
        /// <param name="warrior"></param>
        /// <returns></returns>
        public static bool IsCarriedHerosFull(this DataSysWarrior warrior)
        {
            // Returns true only once the count exceeds GetBattleCount, e.g. 4 carried with a
            // battle count of 3.
            Debug.Log("--->> Count: " + warrior.CarryedHeros.Count);
            Debug.Log("--->> Max:   " + App.Game.DataSysMgr.DataSysUser.GetBattleCount());
            return warrior.CarryedHeros.Count > App.Game.DataSysMgr.DataSysUser.GetBattleCount();
        }

        public static bool AddWarriorToCarriedHeros(this DataSysWarrior warrior, long id)
        {
            bool added = false;

            if (id != 0)
            {
                // An id of 0 is rejected. When the list is empty any id is accepted; otherwise the
                // id must not already be present and the count must be below GetBattleCount.
                if (warrior.CarryedHeros.Count == 0 
                    || ((warrior.CarryedHeros.Count != 0)
                    && !warrior.CarryedHeros.Contains(id)
                    && warrior.CarryedHeros.Count < App.Game.DataSysMgr.DataSysUser.GetBattleCount()))
                {
                    // The user's hero goes to index 0; other heroes go first into an empty list,
                    // else to index 1, e.g. [U, A] plus B gives [U, B, A].
                    if (id == App.Game.DataSysMgr.DataSysUser.GetUserHeroId())
                    {
                        warrior.CarryedHeros.Insert(0, id);
                    }
                    else if (warrior.CarryedHeros.Count == 0)
                    {
                        warrior.CarryedHeros.Add(id);
                    }
                    else
                    {
                        warrior.CarryedHeros.Insert(1, id);
                    }

                    warrior.SaveCarriedHerosToDisk();

                    added = true;
                }
            }

            return added;
        }

        public static void RemoveWarriorFromCarriedHeros(this DataSysWarrior warrior, long id)
        {
            // Saves only when the id was actually present, so removing an unknown id writes
            // nothing.
            if (warrior.CarryedHeros.Count != 0 && warrior.CarryedHeros.Contains(id))
            {
                warrior.CarryedHeros.Remove(id);
                warrior.SaveCarriedHerosToDisk();
            }
        }

        public static void CleanCarriedHeros(this DataSysWarrior warrior)
        {
            // An already empty list is left alone and nothing is saved.
            if(warrior.CarryedHeros.Count != 0)
            {
                warrior.CarryedHeros.Clear();
                warrior.SaveCarriedHerosToDisk();
            }
        }

        /// <summary>
        /// 初始化当没有英雄上阵时
        /// </summary>
        /// <param name="warrior"></param>
        public static void InitializingDefaultCarriedHeros(this DataSysWarrior warrior)
        {
            // Seeds an empty selection with the user's own hero, which the add rules place at
            // index 0.
            if (warrior.CarryedHeros.Count == 0)
            {
                AddWarriorToCarriedHeros(warrior, App.Game.DataSysMgr.DataSysUser.GetUserHeroId());
            }
        }

        public static int GetCarriedHerosPowerAll(this DataSysWarrior warrior)
        {
            int heroAllPower = 0;

            DataSysUser userInfo = App.Game.DataSysMgr.DataSysUser;
            // Ids with no matching owned hero are skipped; each hero's power is truncated to int
            // before summing.
            foreach (long heroId in warrior.CarryedHeros)
            {
                var viewHero = userInfo.ViewUser.heroes.Find(hero => hero.id == heroId);               
                if (viewHero != null)
                {
                    var Info = GameLogicUtil.GetEmptyArmyInfoWithAllTechSegments();
                    var heroInfo = GameLogicUtil.CreateHeroInfo(viewHero, -1, -1, false);
                    var war = GameLogicUtil.CreateWarrior(viewHero);                    
                    Info.AddWarrior(heroInfo);
                    heroAllPower += (int)VALRORIO.Ralrorex.PowerRankManager.Instance.Compute(Info);
                }
            }

            return heroAllPower;
        }



    }
}
