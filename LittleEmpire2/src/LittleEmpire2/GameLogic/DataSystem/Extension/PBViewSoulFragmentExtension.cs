/*
 * Answers questions about a soul fragment stack from the soul config: its quality, the hero it
 * recruits, and whether that hero is owned, affordable or neither. It also adds two PBViewHero
 * helpers that pick a hero's skill by slot. They take the main character's skills from the user
 * data and every other hero's from its skill1Gid to skill3Gid fields.
 */
using System;
using System.Collections.Generic;
using view;
using config;

namespace LittleEmpire2.GameLogic.DataSystem.Extension
{
    public static class PBViewSoulFragmentExtension
    {
        public static int GetQuality(this PBViewSoulFragment fragment)
        {
            return App.Game.ConfigureMgr.GetSoulConf(fragment.gid).quality;
        }

        public static int GetRecruitHeroGid(this PBViewSoulFragment fragment)
        {
            return App.Game.ConfigureMgr.GetSoulConf(fragment.gid).recruitHeroId;
        }

        /// <summary>
        /// 获取英雄的招募状态： 0--可以招募但材料不足  1--已招募 2--可以招募
        /// </summary>
        public static int GetSoulRecruitState(this PBViewSoulFragment fragment)
        {
            DataSysWarrior _warriorData = App.Game.DataSysMgr.GetDataSys((int)DataSysType.DataSysWarrior) as DataSysWarrior;
            Dictionary<long, PBViewHero> _viewDict = _warriorData.GetHeroDic();
            // Collects the distinct gids of all owned heroes; several heroes with one gid add it
            // once, since only presence matters.
            List<int> _curHeroGids = new List<int>();
            foreach (var item in _viewDict.Keys)
            {
                if (!_curHeroGids.Contains(_viewDict[item].gid))
                {
                    _curHeroGids.Add(_viewDict[item].gid);
                }
            }

            int heroGid = App.Game.ConfigureMgr.GetSoulConf(fragment.gid).recruitHeroId;
            // Ownership is checked first, so an owned hero gives 1 even when enough fragments are
            // held. Otherwise a count at or above recruitCost gives 2, e.g. cost 50 and count 50,
            // while count 49 gives 0.
            if (_curHeroGids.Contains(heroGid))
            {
                //已经有了
                return 1;

            }
            else if (App.Game.ConfigureMgr.GetSoulConf(fragment.gid).recruitCost <= fragment.count)
            {
                //可以招募
                return 2;
            }
            else
            {
                return 0;
            }
        }

        public static PBSkillConf GetSkill(this PBViewHero viewHero, int pos)
        {
            if (PBViewHeroExtension.IsMainCharacter(viewHero))
            {
                DataSysUser userData = App.Game.DataSysMgr.DataSysUser;
                //主角技能需要动态判断
                PBViewSkill viewSkill = userData.GetMainCharSkillByPos(pos);
                if (viewSkill != null)
                {
                    PBSkillConf skill = App.Game.ConfigureMgr.GetSkillConf(viewSkill.gid);
                    return skill;
                }

                return null;
            }
            // Slots 1 and 2 map to skill1Gid and skill2Gid; any other pos, including 0 or 4, falls
            // through to skill3Gid.
            PBSkillConf _skill = App.Game.ConfigureMgr.GetSkillConf((pos == 1) ? viewHero.skill1Gid : ((pos == 2) ? viewHero.skill2Gid : viewHero.skill3Gid));
            return _skill;
        }

        public static int GetSkillGid(this PBViewHero viewHero, int pos)
        {
            if (PBViewHeroExtension.IsMainCharacter(viewHero))
            {
                DataSysUser userData = App.Game.DataSysMgr.DataSysUser;
                //主角技能需要动态判断
                PBViewSkill viewSkill = userData.GetMainCharSkillByPos(pos);
                // With no main-character skill in that slot the result is 0, the case in which
                // GetSkill returns null.
                return viewSkill != null ? viewSkill.gid : 0;
            }
            return (pos == 1) ? viewHero.skill1Gid : ((pos == 2) ? viewHero.skill2Gid : viewHero.skill3Gid);
        }
    }
}
