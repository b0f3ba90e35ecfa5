/*
 * Extension methods for a hero artifact view (PBViewHeroArtifact) and its PBArtifactConf row,
 * supplying the UI with names, icons, quality, experience thresholds, passive-skill text and
 * attribute values. When GlobalType.IsScroll accepts the gid, the name, icon, quality, show-level
 * and info helpers read the scroll table instead; the remaining helpers go through GetConf to the
 * artifact table. The experience helpers build on one another: GetConfLevelUpEXP picks a threshold
 * array by quality and indexes it by level, and the view methods call it for the current level and
 * the level below. The suit index shared by the view's chosen star attributes is folded into the
 * displayed name.
 */
using System;
using UnityEngine;
using config;
using LittleEmpire2.GameLogic.UI.Utils;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.Conf.Extension;
using view;

namespace LittleEmpire2.GameLogic.DataSystem.Extension
{
    public static class PBViewHeroArtifactExtension
    {
        public const int ArtifactTypeAdvanced = 3; // 进阶材料
        public const int ArtifactTypeMaterial = 2; // 炼器材料
        public const int ArtifactTypeIngot = 1;

        /// <summary>
        /// Sentinel for the level parameter of GetConfPassiveSkillTitleString; it makes that method
        /// return the bare skill name with no level.
        /// </summary>
        public const int NOTSHOWLEVEL = -4;

        /// <summary>
        /// Default sentinel for the level parameters below, meaning "use the artifact's current
        /// level". Any other value except NOTSHOWLEVEL leaves lv at 0, which is displayed as level
        /// 1.
        /// </summary>
        private const int MaxArtifactLevel = -3;
        private static Color[] QualityColors = new Color[5]
		{
			new Color(),
			new Color( 1, 1, 1 ),						//white,
			new Color( 111f/255, 225f/255, 93f/255 ),	//green,
			new Color( 40f/255, 169f/255, 225f/255 ),	//blue,
			new Color( 188f/255, 43f/255, 1 )			//purple,
		};

        /**
         * 获取Artifact基础表。
         */
        public static PBArtifactConf GetConf(this PBViewHeroArtifact artifact)
        {
            return App.Game.ConfigureMgr.GetArtifactConf(artifact.gid);
        }

        /**
         * 获取中文名，美术字体名。
         */
        public static string GetConfName(this PBViewHeroArtifact artifact)
        {
			// Scrolls use their own table and never get the star or suit suffix.
			if( ((GlobalType) artifact.gid).IsScroll() ) {
				string gameScrollNameTxtID = App.Game.ConfigureMgr.GetScrollConf(artifact.gid).nameId;
				return	MultilanguageMgr.GetMutiText(gameScrollNameTxtID);
			}

            string gameArtifactNameTxtID = App.Game.ConfigureMgr.GetArtifactConf(artifact.gid).nameId;
            string result = MultilanguageMgr.GetMutiText(gameArtifactNameTxtID);

            // Example: star 2 with no suit gives "Name+2"; with a suit it gives "Name·SuitName+2".
            if (artifact.starLevel <= 0)
            {
                return result;
            }
            else
            {
                if (artifact.GetSuit() == 0)
                {
                    return string.Format("{0}+{1}", result, artifact.starLevel);
                }
                else
                {
                    return string.Format("{0}·{1}+{2}", result, artifact.GetSuitName(), artifact.starLevel);
                }
            }
        }

        // 获得套装加成的级别
        public static int GetSuit(this PBViewHeroArtifact view)
        {
            int suit = 0;
            int suitCount = 0;

            var PBArtifactStarAttributeConfs = view.starAttribute;
            // Star attributes with suitIndex 0 are skipped. Two different non-zero indices cancel
            // the bonus, and at least two attributes sharing one index are needed. Example:
            // [0,3,3] gives 3, while [3,0] and [3,4] give 0.
            foreach (var starConfID in PBArtifactStarAttributeConfs)
            {
                var starConf = App.Game.ConfigureMgr.GetArtifactStarAttr(starConfID);
                if (starConf.suitIndex != 0)
                {
                    if (suit != 0 && suit != starConf.suitIndex) // 套装出现了多样的话就不能触发套装加成了
                    {
                        suit = 0;
                        break;
                    }
                    suit = starConf.suitIndex;
                    suitCount++;
                }
            }
            return suitCount > 1 ? suit : 0;
        }

        public static string GetSuitName(this PBViewHeroArtifact view)
        {
            // Applies the same conflict rule as GetSuit but not the count rule, so a single suited
            // attribute still yields a name. GetConfName calls this only after GetSuit returns
            // non-zero.
            string name = string.Empty;
            int suit = 0;

            var PBArtifactStarAttributeConfs = view.starAttribute;
            foreach (var starConfID in PBArtifactStarAttributeConfs)
			{
				var starConf = App.Game.ConfigureMgr.GetArtifactStarAttr(starConfID);
                if (starConf.suitIndex != 0)
                {
                    if (suit != 0 && suit != starConf.suitIndex) // 套装出现了多样的话就不能触发套装加成了
                    {
                        suit = 0;
                        name = string.Empty;
                        break;
                    }
                    suit = starConf.suitIndex;
                    name = MultilanguageMgr.GetMutiText(starConf.nameId);
                }
            }
            return name;
        }

        /**
         * 获取Icon图标名称。
         */
        public static string GetConfIconName(this PBViewHeroArtifact artifact)
        {
			if( ((GlobalType) artifact.gid).IsScroll() ) {
				return	 App.Game.ConfigureMgr.GetScrollConf(artifact.gid).icon;
			}

			PBArtifactConf conf = App.Game.ConfigureMgr.GetArtifactConf( artifact.gid );
			return		conf.icon;
        }

        /// <summary>
        /// 获得宝物图标品质对应的颜色值
        /// </summary>
        /// <param name="artifact"></param>
        /// <returns></returns>
        public static Color GetConfQualityColor(this PBViewHeroArtifact artifact)
        {
            // The colour comes from the artifact row's quality through the UIUtils hero-quality
            // colours; the gid is not checked for a scroll here.
            return artifact.GetConf().GetConfQualityColor();
        }

        /**
         * 获取Quality品质。
         */
        public static int GetConfQuality(this PBViewHeroArtifact artifact)
        {
            int result = 0;

            // The only scroll-aware helper that tests for a missing row: a null row in either
            // table leaves the result at 0.
            if(((GlobalType) artifact.gid).IsScroll())
            {
                var conf = App.Game.ConfigureMgr.GetScrollConf(artifact.gid);
                if(conf != null)
                {
                    result = conf.quality;
                }
            }
            else
            {
                var conf = App.Game.ConfigureMgr.GetArtifactConf(artifact.gid);
                if(conf != null)
                {
                    result = conf.quality;
                }
            }
            return result;
        }

        private static int GetConfAbsorbXP(this PBViewHeroArtifact artifact)
        {
            return artifact.GetConf().absorbXp;
        }

        public static int GetAbsorbTotalXP(this PBViewHeroArtifact artifact)
        {
            // Total experience the artifact gives when absorbed: its own xp (0 when the field was
            // not set), plus the row's absorbXp, plus the threshold of the level below. Example:
            // xp 30, absorbXp 100 and a level-1 threshold of 200 at level 2 give 330.
            return (artifact.xpSpecified ? artifact.xp : 0) + artifact.GetConfAbsorbXP() + artifact.GetConfPreviousLevelUpXp();
        }

        public static int GetConfShowLevel(this PBViewHeroArtifact artifact)
        {
            return ((GlobalType)artifact.gid).IsScroll() ? App.Game.ConfigureMgr.GetScrollConf(artifact.gid).showLv : artifact.GetConf().showLevel;
        }

        public static List<PBArtifactSynthesisConf> GetConfSynthesisFragments(this PBViewHeroArtifact artifact)
        {
            return artifact.GetConf().synConf;
        }

        public static string GetConfInfo(this PBViewHeroArtifact artifact)
        {
            return ((GlobalType)artifact.gid).IsScroll() ? App.Game.ConfigureMgr.GetScrollConf(artifact.gid).info : artifact.GetConf().info;
        }

        public static int GetMaxLevel(this PBViewHeroArtifact artifact)
        {
            return artifact.GetConf().GetMaxLevel();
        }

        public static int GetLevel(this PBViewHeroArtifact artifact)
        {
            return artifact.level;
        }

        public static bool IsHighestLevel(this PBViewHeroArtifact artifact)
        {
            // Levels are zero-based, so with maxLevel 10, level 9 already counts as highest.
            return artifact.level + 1 >= artifact.GetConf().GetMaxLevel();
        }

        /**
		 * 获取上级升级所需经验值，不包含底级。
		 */
        public static int GetConfPreviousLevelUpXp(this PBViewHeroArtifact artifact)
        {
            int previousLevelUpXp = 0;

            // Level 0 has no level below it, so its previous threshold is 0.
            if (artifact.level > 0)
            {
                previousLevelUpXp = artifact.GetConf().GetConfLevelUpEXP(artifact.level - 1);
            }

            return previousLevelUpXp;
        }

        public static int GetConfLevelUpXp(this PBViewHeroArtifact artifact)
        {
            return artifact.GetConf().GetConfLevelUpEXP(artifact.level);
        }

        public static int GetConfLevelUpSectionXP(this PBViewHeroArtifact artifact)
        {
            // Experience span of the current level. Example: thresholds of 500 at the current
            // level and 200 at the previous one give 300.
            return artifact.GetConfLevelUpXp() - artifact.GetConfPreviousLevelUpXp();
        }

        public static int GetConfPassiveSkillGid(this PBViewHeroArtifact artifact)
        {
            return artifact.GetConf().passiveSkillId;
        }

        public static List<int> GetConfMakeUpArtifacts(this PBViewHeroArtifact artifact)
        {
            var conf = App.Game.ConfigureMgr.GetArtifactConf(artifact.gid);
            return conf.makeUpArts;
        }

        public static int GetConfType(this PBViewHeroArtifact artifact)
        {
            return artifact.GetConf().type;
        }

        public static string GetConfPassiveSkillTitleString(this PBViewHeroArtifact artifact, int level = MaxArtifactLevel)
        {
            PBArtifactConf conf = artifact.GetConf();
            var skillConf = App.Game.ConfigureMgr.GetSkillConf(conf.passiveSkillId);
            if (skillConf == null)
                return string.Empty;
            int lv = 0;
            if (level == MaxArtifactLevel) {
                lv = artifact.GetLevel();
            }

            if (level == 	NOTSHOWLEVEL) {
                return		MultilanguageMgr.GetMutiText(skillConf.nameId);
            }

            // text_1578 is formatted with the localized skill name and lv + 1 as a one-based level
            // number.
            return		string.Format(MultilanguageMgr.GetMutiText("text_1578"), MultilanguageMgr.GetMutiText( skillConf.nameId), (lv + 1));
        }

        public static string GetConfPassiveSkillInfoString(this PBViewHeroArtifact artifact, int level =MaxArtifactLevel)
        {
            PBArtifactConf conf = artifact.GetConf();

            string skillInfoString = string.Empty;

            PBSkillConf skillConf = App.Game.ConfigureMgr.GetSkillConf(conf.passiveSkillId);
            if (skillConf != null)
            {
                int lv = 0;
                if (level == MaxArtifactLevel)
                {
                    lv = artifact.GetLevel();
                }
                // Asks for the description at lv + 1, so artifact level 0 describes skill level 1.
                skillInfoString =  skillConf.GetLvUpDescription(lv + 1);
            }

            return skillInfoString;
        }


        public static Color GetConfQualityColor(this PBArtifactConf artifact)
        {
            return UIUtils.GetTextColorByHeroQuality(artifact.quality);
        }

        /// <summary>
        /// 获取BaseArtifact属性加成。
        /// </summary>
        /// <param name="artifact"></param>
        /// <returns></returns>
        public static List<PBArtifactAttrConf> GetConfArtifactAttr(this PBViewHeroArtifact artifact)
        {
            var level = artifact.level;
            var conf = artifact.GetConf();
            var result = new List<PBArtifactAttrConf>();

            // Three parallel lists in the row share index i, and the value grows linearly.
            // Example: base 50, grow 5 and level 4 give 70. The ability enum's name becomes the
            // attrType string.
            for (var i = 0; i < conf.attrTypes.Count; i++)
            {
                PBArtifactAttrConf feedback = new PBArtifactAttrConf();
                feedback.attrType = Enum.GetName(typeof(PBAbilityType), conf.attrTypes[i]);
                feedback.extra = conf.attrBases[i] + level * conf.attrGrows[i];
                result.Add(feedback);
            }
            return result;
        }

        public static int GetMaxLevel(this PBArtifactConf artifact)
        {
            return artifact.maxLevel;
        }

        public static int GetConfLevelUpEXP(this PBArtifactConf artifact, int level)
        {
            int quality = artifact.quality;

            int result = 0;
            PBArtifactExpConf conf = App.Game.ConfigureMgr.Cfg.artExpConf;
            // Quality selects one of six threshold arrays in the global artifact experience
            // config. Qualities of 6 and above share the last array, and quality 0 or below gives
            // 0. The level is used directly as the index into the chosen array.
            if (quality == 1)
            {
                result = conf.quality1NeedExp[level];
            }
            else if (quality == 2)
            {
                result = conf.quality2NeedExp[level];
            }
            else if (quality == 3)
            {
                result = conf.quality3NeedExp[level];
            }
            else if (quality == 4)
            {
                result = conf.quality4NeedExp[level];
            }
            else if (quality == 5)
            {
                result = conf.quality5NeedExp[level];
            }
            else if (quality >= 6)
            {
                result = conf.quality6NeedExp[level];
            }

            return result;
        }


    }
}
