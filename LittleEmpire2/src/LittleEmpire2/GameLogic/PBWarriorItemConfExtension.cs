/*
 * Extension methods that read hero config messages for display and progression. One fixed gid
 * marks the main character, whose name, quality, model and texture come from the current user's
 * data instead of the config; every other hero uses its own config fields. Evolve and Sf lookups
 * go through App.Game.ConfigureMgr to a shared config and return 0 when that config is absent or
 * the index is past its list. Base ability values are indexed from the message's per-upgrade
 * arrays, while growth comes from the VALRORIO ConfigsManager warrior config.
 */
using System.Collections.Generic;
using config;
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;
using view;
using VALRORIO;
using VALRORIO.Configs;



namespace LittleEmpire2.GameLogic
{
    public static class PBWarriorItemConfExtension
    {
        /// <summary>
        /// 判断是否是主角
        /// </summary>
        /// <param name="hero"></param>
        /// <returns></returns>
        public static bool IsMainCharacter(this PBWarriorItemConf hero)
        {
            // GetName, GetQuality, GetModelByGender and GetTextureByGender all branch on this
            // single gid comparison.
            return hero.gid == 20000000;
        }

        /// <summary>
        /// 获得英雄名字
        /// </summary>
        /// <param name="hero"></param>
        /// <returns></returns>
        public static string GetName(this PBWarriorItemConf hero)
        {
            string name = string.Empty;
            // The main character's name is the player's own name from the user view, not localized
            // config text.
            if (hero.IsMainCharacter())
            {
                //主角name从startsrv中获取
                PBViewUser user = App.Game.DataSysMgr.DataSysUser.ViewUser;
                name = user.userInfo.name;
            }
            else
                name = MultilanguageMgr.GetMutiText(hero.nameId);

            return name;
        }

        /// <summary>
        /// 获得英雄品质
        /// </summary>
        /// <param name="hero"></param>
        /// <returns></returns>
        public static int GetQuality(this PBWarriorItemConf hero)
        {
            // The main character's quality comes from the user data system, so it can differ from
            // hero.quality in the config.
            if (hero.IsMainCharacter())
            {
                //主角的品质从用户系统提供
                int quality = App.Game.DataSysMgr.DataSysUser.GetPlayerQuality();
                return quality;
            }

            return hero.quality;
        }

        /// <summary>
        /// 获得英雄模型名称
        /// </summary>
        /// <param name="hero"></param>
        /// <returns></returns>
        public static string GetModel(this PBWarriorItemConf hero)
        {
            // The gender is the current player's sex and is passed for every hero, but only the
            // main character's result depends on it.
            int gender = App.Game.DataSysMgr.DataSysUser.ViewUser.userInfo.sex;
            return hero.GetModelByGender(gender);
        }

        /// <summary>
        /// 获得英雄贴图名
        /// </summary>
        /// <param name="hero"></param>
        /// <returns></returns>
        public static string GetTexture(this PBWarriorItemConf hero)
        {
            // Mirrors GetModel by resolving the texture name with the player's gender.
            int gender = App.Game.DataSysMgr.DataSysUser.ViewUser.userInfo.sex;
            return hero.GetTextureByGender(gender);
        }

        public static string GetModelByGender(this PBWarriorItemConf hero, int gender)
        {
            // Gender 0 selects the male model name, and any other value selects the female one.
            // Other heroes return their configured model regardless of gender.
            if (hero.IsMainCharacter())
            {
                if (gender == 0)
                    return GlobalTypeExtension.UserMaleModelName;
                else
                    return GlobalTypeExtension.UserFemaleMaleModelName;
            }
            return hero.model;
        }

        public static string GetTextureByGender(this PBWarriorItemConf hero, int gender)
        {
            if (hero.IsMainCharacter())
            {
                // Same gender rule as GetModelByGender, applied to texture names.
                if (gender == 0)
                    return GlobalTypeExtension.UserMaleTextureName;
                else
                    return GlobalTypeExtension.UserFemaleTextureName;
            }
            return hero.texture;
        }


        /// <summary>
        /// 获取英雄进阶需要的军职
        /// </summary>
        /// <param name="warriorConf"></param>
        /// <param name="upgrade"></param>
        /// <returns></returns>
        public static int GetEvolveCostHonor(this PBWarriorItemConf warriorConf, int upgrade)
        {
            // Returns 0 when the evolve config is absent or upgrade is past costHonor. For
            // example, with three entries, upgrade 2 reads the last one and upgrade 3 returns 0.
            PBEvolveConf warriorEvolveConf = App.Game.ConfigureMgr.GetWarriorEvolveConf(warriorConf.evolveConfId);
            if (warriorEvolveConf == null) return 0;
            return upgrade < warriorEvolveConf.costHonor.Count ? warriorEvolveConf.costHonor[upgrade] : 0;
        }

        /// <summary>
        /// 进阶到指定阶级所需的品阶
        /// </summary>
        /// <param name="warriorConf"></param>
        /// <param name="upgrade"></param>
        /// <returns></returns>
        public static int GetEvolveLevel(this PBWarriorItemConf warriorConf, int upgrade)
        {
            // Same lookup and bound as GetEvolveCostHonor, applied to evolveLevel.
            PBEvolveConf warriorEvolveConf = App.Game.ConfigureMgr.GetWarriorEvolveConf(warriorConf.evolveConfId);
            if (warriorEvolveConf == null) return 0;
            return upgrade < warriorEvolveConf.evolveLevel.Count ? warriorEvolveConf.evolveLevel[upgrade] : 0;
        }

        /// <summary>
        /// 获得进阶提供的技能点数
        /// </summary>
        /// <returns></returns>
        public static int GetEvolveSkillPoint(this PBWarriorItemConf warriorConf, int upgrade)
        {
            // Same lookup and bound, applied to skillPointCount.
            PBEvolveConf warriorEvolveConf = App.Game.ConfigureMgr.GetWarriorEvolveConf(warriorConf.evolveConfId);
            if (warriorEvolveConf == null) return 0;
            return upgrade < warriorEvolveConf.skillPointCount.Count ? warriorEvolveConf.skillPointCount[upgrade] : 0;
        }

        /// <summary>
        /// 推荐使用装备
        /// </summary>
        /// <param name="warriorConf"></param>
        /// <returns></returns>
        public static List<int> GetRecommendEquips(this PBWarriorItemConf warriorConf)
        {
            return warriorConf.recommendedEquip;
        }

        /// <summary>
        /// 获得指定星级转换英雄需要的经验书数量
        /// </summary>
        /// <param name="warriorConf"></param>
        /// <param name="star"></param>
        /// <returns></returns>
        public static int GetSfTransformCount(this PBWarriorItemConf warriorConf, int star)
        {
            // Reads the Sf config by sfConfId. An absent config, or a star at or past
            // sfTransformCount's length, gives 0.
            PBHeroSfConf warriorSfConf = App.Game.ConfigureMgr.GetWarriorSfConf(warriorConf.sfConfId);
            if (warriorSfConf == null) return 0;
            return star < warriorSfConf.sfTransformCount.Count ? warriorSfConf.sfTransformCount[star] : 0;
        }

        /// <summary>
        /// 获得指定星级升级英雄需要的经验书数量
        /// </summary>
        /// <param name="warriorConf"></param>
        /// <param name="star"></param>
        /// <returns></returns>
        public static int GetSfUpCount(this PBWarriorItemConf warriorConf, int star)
        {
            // Same lookup and bound as GetSfTransformCount, applied to upSfCount.
            PBHeroSfConf warriorSfConf = App.Game.ConfigureMgr.GetWarriorSfConf(warriorConf.sfConfId);
            if (warriorSfConf == null) return 0;
            return star < warriorSfConf.upSfCount.Count ? warriorSfConf.upSfCount[star] : 0;
        }
        /// <summary>
        /// 按照upgrade获取LBE战士配置
        /// </summary>
        /// <param name="warriorConf"></param>
        /// <param name="upgrade"></param>
        /// <returns></returns>
        public static WarriorConfig GetVALRORIOWarriorConf(this PBWarriorItemConf warriorConf, int upgrade)
        {
            // The VALRORIO config is keyed by the hero gid plus upgrade, so each upgrade can have
            // its own entry.
            return ConfigsManager.Instance.GetWarriorConfig(warriorConf.gid, upgrade);
        }

        /// <summary>
        /// 获得战士属性基础值
        /// </summary>
        /// <param name="warriorConf"></param>
        /// <param name="ability"></param>
        /// <param name="upgrade"></param>
        /// <returns></returns>
        public static int GetBaseAbility(this PBWarriorItemConf warriorConf, VALRORIO.AbilityType ability, int upgrade)
        {
            // upgrade indexes each base array directly, so it must be a valid index into the array
            // for the chosen ability. An ability outside these five cases returns 0.
            int baseAp = 0;
            switch (ability)
            {
                case AbilityType.ap:
                    baseAp = warriorConf.baseAp[upgrade];
                    break;

                case AbilityType.attack:
                    baseAp = warriorConf.baseAttack[upgrade];
                    break;

                case AbilityType.hp:
                    baseAp = warriorConf.baseHp[upgrade];
                    break;

                case AbilityType.magicArmor:
                    baseAp = warriorConf.baseMagicArmor[upgrade];
                    break;

                case AbilityType.physicalArmor:
                    baseAp = warriorConf.basePhysicalArmor[upgrade];
                    break;
            }
            return baseAp;
        }

        /// <summary>
        /// 获得英雄属性成长（目前属性成长都是一样的，以便后续可以读取不同配置）
        /// </summary>
        /// <param name="warriorConf"></param>
        /// <param name="ability"></param>
        /// <returns></returns>
        public static int GetAbilityGrow(this PBWarriorItemConf warriorConf, VALRORIO.AbilityType ability, int star)
        {
            // Growth always reads the upgrade-0 VALRORIO config, so only star changes the result,
            // and star must be a valid index into the growth array.
            WarriorConfig warriorValrorioConf = warriorConf.GetVALRORIOWarriorConf(0);
            int abilityGrow = 0;
            switch (ability)
            {
                case AbilityType.ap:
                    // Each float growth value is truncated toward zero by the int cast, so 12.7
                    // becomes 12.
                    abilityGrow = (int)warriorValrorioConf.apGrow[star];
                    break;

                case AbilityType.attack:
                    abilityGrow = (int)warriorValrorioConf.attackGrow[star];
                    break;

                case AbilityType.hp:
                    abilityGrow = (int)warriorValrorioConf.hpGrow[star];
                    break;

                case AbilityType.magicArmor:
                    abilityGrow = (int)warriorValrorioConf.magicArmorGrow[star];
                    break;

                case AbilityType.physicalArmor:
                    abilityGrow = (int)warriorValrorioConf.physicalArmorGrow[star];
                    break;
            }
            return abilityGrow;
        }

        /// <summary>
        /// Width and height are both fixed at 2 for every hero, whatever the config says.
        /// </summary>
        public static int GetUIWidth(this PBWarriorItemConf conf)
        {
            return 2;
        }

        public static int GetUIHeight(this PBWarriorItemConf conf)
        {
            return 2;
        }

        /// <summary>
        /// 宿命配置
        /// </summary>
        /// <param name="conf"></param>
        /// <returns></returns>
        public static string GetAttriDesc(this PBHeroDestinyConf conf)
        {
            // Only attr1Type is described. An absent attribute config yields an empty string;
            // otherwise the localized attribute name is returned.
            PBAttributeConf attriConf = App.Game.ConfigureMgr.GetAttributeConf(conf.attr1Type);
            if (attriConf == null) return string.Empty;

            var attrName = MultilanguageMgr.GetMutiText(attriConf.nameId);
            return attrName;

        }
    }
}
