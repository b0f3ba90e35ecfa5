/*
 * Extension methods on skill configs that look up the level-up cost table chosen by the skill's
 * levelUpType and derive upgrade costs and localized level descriptions from it. The single-level
 * cost lookups clamp the level to the table's last entry. The "max" methods walk the table from
 * the current level, adding costs until the player's gold or skill-book count would be exceeded,
 * and hand back the level count and total through ref parameters. The description methods fetch a
 * localized template by gid and pass it with the level to Format, which fills placeholders with
 * base + (level-1) * growth values.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
namespace LittleEmpire2.GameLogic.Conf.Extension
{
	public static class PBSkillConfExtension
	{
		public static int GetCostGold(this config.PBSkillConf conf, int level)
		{
			config.PBSkillNewLevelCost costConf = App.Game.ConfigureMgr.GetSkillNewLevelCostConf(conf.newLevelConf.levelUpType);
			// Clamping makes every level past the table end reuse the last cost: with 5 entries,
			// level 9 reads index 4. Negative levels are not clamped.
			return costConf.costGold[Mathf.Min(level, costConf.costGold.Count - 1)];
		}
		public static void GetMaxUpgradeLevel(this config.PBSkillConf conf, int curLevel, ref int maxLevel, ref int maxGold)
		{
			DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
			config.PBSkillNewLevelCost costConf = App.Game.ConfigureMgr.GetSkillNewLevelCostConf(conf.newLevelConf.levelUpType);

            maxLevel = 0;
            maxGold = 0;
            // The loop stops before the table's last entry, so that cost is never counted here.
            // Example with gold 250, costs 100 each and curLevel 0: totals 100 and 200 pass
            // (maxLevel 2), 300 exceeds 250, so maxGold ends at 200.
            for (int i = curLevel; i < costConf.costGold.Count - 1; i++)
            {
                maxGold += costConf.costGold[i];
                // On break the unaffordable step is taken back out, so maxGold is the spend for
                // maxLevel levels.
                if (maxGold > dataSysUser.ViewUser.gold)
                {
                    maxGold -= costConf.costGold[i];
                    break;
                }
                else
                    maxLevel++;
            }
            if (maxLevel == 0)
                maxGold = 0;

            Debug.Log("--> curLevel: " + curLevel + " maxLevel: " + maxLevel + " maxGold: " + maxGold);
        }
		public static int GetCostItem(this config.PBSkillConf conf, int level)
		{
			config.PBSkillNewLevelCost costConf = App.Game.ConfigureMgr.GetSkillNewLevelCostConf(conf.newLevelConf.levelUpType);
			return costConf.costItemCount[Mathf.Min(level, costConf.costItemCount.Count - 1)];
		}
		public static void GetMaxCostItem(this config.PBSkillConf conf, int curLevel, ref int maxLevel, ref int maxCost)
		{
			config.PBSkillNewLevelCost costConf = App.Game.ConfigureMgr.GetSkillNewLevelCostConf(conf.newLevelConf.levelUpType);
            maxLevel = 0;
            maxCost = 0;
            // The bound comes from costGold.Count while the body indexes costItemCount, so
            // costItemCount needs at least costGold.Count - 1 entries.
            for (int i = curLevel; i < costConf.costGold.Count - 1; i++)
            {
                maxCost += costConf.costItemCount[i];
                // The skill-book count is read again on every step and compared with the running
                // total, as the gold version does with the user's gold.
                if (maxCost > App.Game.DataSysMgr.DataSysUser.GetSkillBookCount())
                {
                    maxCost -= costConf.costItemCount[i];
                    break;
                }
                else
                    maxLevel++;
            }
            if (maxLevel == 0)
                maxCost = 0;

            Debug.Log("--> curlevel: " + curLevel + " maxLevel: " + maxLevel + " maxCost: " + maxCost);
		}
		/// <summary>
		/// Uses the "skill_desc_" key, while GetNextLvDescription uses "skill_desc_lv_"; both
		/// return an empty string when the skill has no newLevelConf.
		/// </summary>
		public static string GetLvUpDescription(this config.PBSkillConf conf, int level)
		{
			config.PBSkillNewLevelConf lvConf = conf.newLevelConf;
			if (lvConf != null)
			{
				string skillDescStr = MultilanguageMgr.GetMutiText("skill_desc_" + conf.gid);
				return Format(skillDescStr, lvConf, level);
			}
			else
				return string.Empty;
		}
		public static string GetNextLvDescription(this config.PBSkillConf conf, int level)
		{
			config.PBSkillNewLevelConf lvConf = conf.newLevelConf;
			if (lvConf != null)
			{
				string skillDescStr = MultilanguageMgr.GetMutiText("skill_desc_lv_"+conf.gid);
				return Format(skillDescStr, lvConf, level);
			}			
			else
				return string.Empty;
		}
		/// <summary>
		/// Order matters: "$$n" is replaced before "$n" and "##n%" before "#n", because the shorter
		/// token is a substring of the longer one and would otherwise consume it. The "##n%" checks
		/// require the % but replace only "##n", so the % stays in the text. Example with
		/// lvBaseValue1 500, lvGrowthValue1 50 and level 3: "$1" becomes 600 and "$$1" becomes 6.
		/// </summary>
		private static string Format(string descStr, config.PBSkillNewLevelConf lvConf, int level)
		{
			if (descStr.Contains("$$0"))
				descStr = Replace(descStr, "$$0", (Mathf.Abs(lvConf.extraDamage)+ (level-1)*Mathf.Abs(lvConf.extraDamageGrowth))/100);
			if (descStr.Contains("$$1"))
				descStr = Replace(descStr, "$$1", Mathf.Abs(lvConf.lvBaseValue1 + (level-1)*lvConf.lvGrowthValue1)/100.0f);
			if (descStr.Contains("$$2"))
				descStr = Replace(descStr, "$$2", Mathf.Abs(lvConf.lvBaseValue2 + (level-1)*lvConf.lvGrowthValue2)/100.0f);
			if (descStr.Contains("$$3"))
				descStr = Replace(descStr, "$$3", Mathf.Abs(lvConf.lvBaseValue3 + (level-1)*lvConf.lvGrowthValue3)/100.0f);

			if (descStr.Contains("$0"))
				descStr = Replace(descStr, "$0", Mathf.Abs(lvConf.extraDamage)+ (level-1)*Mathf.Abs(lvConf.extraDamageGrowth));
			if (descStr.Contains("$1"))
				descStr = Replace(descStr,"$1", Mathf.Abs(lvConf.lvBaseValue1 + (level-1)*lvConf.lvGrowthValue1));
			if (descStr.Contains("$2"))
				descStr = Replace(descStr, "$2", Mathf.Abs(lvConf.lvBaseValue2 + (level-1)*lvConf.lvGrowthValue2));
			if (descStr.Contains("$3"))
				descStr = Replace(descStr, "$3", Mathf.Abs(lvConf.lvBaseValue3 + (level-1)*lvConf.lvGrowthValue3));
			if (descStr.Contains("$4"))
				descStr = Replace(descStr, "$4", Mathf.Abs(lvConf.lvBaseValue4 + (level-1)*lvConf.lvGrowthValue4));

			if (descStr.Contains("##0%"))
				descStr = Replace(descStr, "##0", Mathf.Abs(lvConf.extraDamageGrowth)/100);
			if (descStr.Contains("##1%"))
				descStr = Replace(descStr, "##1", Mathf.Abs(lvConf.lvGrowthValue1)/100.0f);
			if (descStr.Contains("##2%"))
				descStr = Replace(descStr, "##2", Mathf.Abs(lvConf.lvGrowthValue2)/100.0f);
			if (descStr.Contains("##3%"))
				descStr = Replace(descStr, "##3", Mathf.Abs(lvConf.lvGrowthValue3) / 100.0f);

			if (descStr.Contains("#0"))
				descStr = Replace(descStr, "#0", Mathf.Abs(lvConf.extraDamageGrowth));
			if (descStr.Contains("#1"))
				descStr = Replace(descStr, "#1", Mathf.Abs(lvConf.lvGrowthValue1));
			if (descStr.Contains("#2"))
				descStr = Replace(descStr, "#2", Mathf.Abs(lvConf.lvGrowthValue2));
			if (descStr.Contains("#3"))
				descStr = Replace(descStr, "#3", Mathf.Abs(lvConf.lvGrowthValue3));
			if (descStr.Contains("#4"))
				descStr = Replace(descStr, "#4", Mathf.Abs(lvConf.lvGrowthValue4));

			return descStr;
		}

		/// <summary>
		/// Whole values print without decimals and others with two: 6.0 gives "6", 6.5 gives
		/// "6.50". ToString uses the current culture, so the decimal separator can vary.
		/// </summary>
		private static string Replace(string sampleString, string placeHold, float value)
		{
			int intValue = (int)value;
			if(intValue == value)
				return sampleString.Replace(placeHold, intValue.ToString());
			else
				return sampleString.Replace(placeHold, value.ToString("0.00"));
		}
	}
}
