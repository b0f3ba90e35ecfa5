/*
 * Adds hero helpers to PBViewHero that answer from the hero record, from its warrior config via
 * GetConf, or, for the main character (gid 20000000), from the logged-in user's data. Icon, XP,
 * level span and destiny level each branch on IsMainCharacter first. The carried-hero helpers send
 * a can-fight request through Http_HeroManagemnet_Sender. In the response callback they persist
 * DataSysWarrior's carried list and then call onSaved. For the main character or a full carried
 * list, no request is sent and onSaved runs at once.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using view;
using config;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.HttpMsgSender;

namespace LittleEmpire2.GameLogic.DataSystem.Extension
{
    public static class PBViewHeroExtension
    {
		public static string GetHeroIconName(this PBViewHero hero)
        {
            string iconName = string.Empty;

			if (IsMainCharacter(hero))
            {
                iconName = UIUtils.GetUserHeroIconName(GetSex(hero));
            }
            else
            {
                iconName = hero.GetConf().icon;
            }

            return iconName;
        }

        public static int GetXP(this PBViewHero hero)
        {
            if (IsMainCharacter(hero))
                return App.Game.DataSysMgr.DataSysUser.ViewUser.xp;

            return hero.xp;
        }

        public static int GetNextLVXP(this PBViewHero hero)
        {
            if (IsMainCharacter(hero))
            {
                PBViewUser view = App.Game.DataSysMgr.DataSysUser.ViewUser;
                // The span of the user's current level is this level's table entry minus the
                // previous level's; level 0 has no predecessor and uses its own entry. E.g.
                // entries 300 for level 3 and 500 for level 4 give 200 for a level-4 user.
                int userNextLvXp = view.level == 0 ? App.Game.ConfigureMgr.GetUserLevelConf(view.level).xp : App.Game.ConfigureMgr.GetUserLevelConf(view.level).xp - App.Game.ConfigureMgr.GetUserLevelConf(view.level - 1).xp;

                return userNextLvXp;
            }

            PBHeroLevelConf confCur = App.Game.ConfigureMgr.GetHeroLevelConf(hero.level);
            PBHeroLevelConf confPrev = App.Game.ConfigureMgr.GetHeroLevelConf(hero.level - 1);

            // Heroes use the same difference, scaled by the hero's expFactor and truncated to int;
            // with no previous entry, the current entry is scaled alone. E.g. entries 1000 and 600
            // with expFactor 1.5 give (1000 - 600) * 1.5 = 600.
            int heroNextLvXp = (int)(confPrev == null ? (confCur.xp * hero.GetConf().expFactor) : ((confCur.xp - confPrev.xp) * hero.GetConf().expFactor));

            return heroNextLvXp;
        }

        public static string GetName(this PBViewHero hero)
        {
            return hero.GetConf().GetName();
        }

        public static int GetSex(this PBViewHero hero)
        {
            // Reads the user's sex whatever hero is passed, so every hero returns the same value.
            return App.Game.DataSysMgr.DataSysUser.ViewUser.userInfo.sex;
        }

        public static bool IsMainCharacter(this PBViewHero hero)
        {
            // Equals GlobalType.HeroStart, the first id of the hero range.
            return hero.gid == 20000000;
        }

        /// <summary>
        /// 判断英雄是否处于PVP状态，在战斗中则该英雄被锁
        /// </summary>
        public static bool IsInBattleState(this PBViewHero hero)
        {
            // Only the PVP battle state counts; any other battleState value returns false.
            return hero.battleState == (int)EnumBattleState.PVP;
        }

        public static bool IsCarriedHero(this PBViewHero hero)
        {
            DataSysWarrior heroData = App.Game.DataSysMgr.GetDataSys((int)DataSysType.DataSysWarrior) as DataSysWarrior;
            return heroData.IsWarriorCarriedHeros(hero.id);
        }

        public static void SaveCarriedHeros(this PBViewHero hero, List<long> ids, Action onSaved)
        {
            Debug.Log("--->>>> SaveCarriedHeros");
            ids.ForEach((item) => { Debug.Log("---> id: " + item); });

            DataSysWarrior warriorData = App.Game.DataSysMgr.GetDataSys((int)DataSysType.DataSysWarrior) as DataSysWarrior;
            // Both conditions are checked before sending. When the hero is the main character or
            // the carried list is full, no request goes out and onSaved runs at once.
            if (!IsMainCharacter(hero) && !warriorData.IsCarriedHerosFull())
            {
                Http_HeroManagemnet_Sender.SendPBHerosCanFightMessage(ids, (msgReq, msgRsp) =>
                {
                    // On a failed response, the local list is left as it is and onSaved is not
                    // called.
                    if (!msgRsp.heroCanFight.commonResponse.success)
                        return;
                    // Two ids mean a swap: the first is removed from the carried list and the
                    // second is added, in that order. A single id is added only if it is not
                    // already carried. Any other count changes nothing locally but still rewrites
                    // the copy on disk.
                    if (ids.Count == 2)
                    {
                        warriorData.RemoveWarriorFromCarriedHeros(ids[0]);
                        warriorData.AddWarriorToCarriedHeros(ids[1]);
                    }
                    if (ids.Count == 1 && !warriorData.IsWarriorCarriedHeros(ids[0]))
                    {
                        warriorData.AddWarriorToCarriedHeros(ids[0]);
                    }

                    warriorData.SaveCarriedHerosToDisk();

                    if (onSaved != null)
                    {
                        onSaved();
                    }
                });
            }
            else
            {
                if (onSaved != null)
                {
                    onSaved();
                }
            }
           
        }
        public static void SaveCarriedHero(this PBViewHero hero, Action onSaved)
        {
            DataSysWarrior warriorData = App.Game.DataSysMgr.GetDataSys((int)DataSysType.DataSysWarrior) as DataSysWarrior;
            if (!IsMainCharacter(hero) && !warriorData.IsCarriedHerosFull())
            {
               // The response is not inspected: the callback writes the carried list as it stands
               // to disk and then calls onSaved.
               Http_HeroManagemnet_Sender.SendPBHeroCanFightMessage(hero.id, delegate(rpc.PBBaseMessage msgReq, rpc.PBBaseMessage msgRsp)
                {
                    warriorData.SaveCarriedHerosToDisk();

                    if (onSaved != null)
                    {
                        onSaved();
                    }
                });
            }
            else
            {
                if (onSaved != null)
                {
                    onSaved();
                }
            }
        }

        public static int GetQuality(this PBViewHero hero)
        {
            return hero.GetConf().GetQuality();
        }

        public static PBWarriorItemConf GetConf(this PBViewHero hero)
        {
            return App.Game.ConfigureMgr.GetWarriorConf(hero.gid);
        }

        public static int GetMainUpgrade(this PBViewHero hero)
        {
            // Buckets the upgrade count: 0 gives 0, 1 to 3 give 1, 4 to 7 give 2, and 8 or more
            // give 3; e.g. upgrade 5 gives 2. A negative value is not 0 and is at most 3, so it
            // gives 1.
            if (hero.upgrade == 0)
            {
                return 0;
            }
            else if (hero.upgrade <= 3)
            {
                return 1;
            }
            else if (hero.upgrade <= 7)
            {
                return 2;
            }
            else
            {
                return 3;
            }
        }

        public static int GetMinEquipStarLevel(this PBViewHero hero)
        {
            // Starts high so that the first slot's star replaces it. An empty or unknown slot
            // counts as 0, and the loop stops once the minimum reaches 0. E.g. stars 3, 5, 2, 4, 6
            // give 2.
            int starLevel = 1000 * 1000;
            DataSysItem itemData = App.Game.DataSysMgr.GetDataSys((int)DataSysType.DataSysItem) as DataSysItem;
            long[] equipIds = new long[] { hero.weaponId, hero.clothId, hero.armetId, hero.decorationLeftId, hero.decorationRightId};
            foreach (var item in equipIds)
            {
                PBViewEquip equip = itemData.GetEquip(item);
                int starL = (equip == null) ? 0 : equip.star;
                starLevel = Mathf.Min(starL, starLevel);
                if (starLevel == 0)
                {
                    break;
                }
            }
            return starLevel;
        }

        public static int GetDestinyLevel(this PBViewHero hero)
        {
            // Only the main character has a destiny level; every other hero reports 0.
            if (IsMainCharacter(hero))
                return App.Game.DataSysMgr.DataSysUser.ViewUser.destiny.level;

            return 0;
        }

    }
}
