/*
 * Computes a formation's attribute bonus from its heroes. FormationConfig keeps, for each
 * formation level, a map from hero gid to FormationHeroConfig. GetAttachment reads the level at
 * index 1 and then groups of four ints for each hero. It computes an ability for each configured
 * hero present and scales all of them down by 0.3 for every configured hero that is absent.
 * FormationHeroConfig creates a warrior from the hero's data to read the ability it shows.
 */
using System.Collections.Generic;

namespace VALRORIO.Configs
{
    public class FormationConfig
    {
        /// <summary>
        /// Formation level, then hero gid, then that hero's config.
        /// </summary>
        Dictionary<int, Dictionary<int, FormationHeroConfig>> confs;
        int gid;

        public FormationConfig(int gid)
        {
            this.gid = gid;
            this.confs = new Dictionary<int, Dictionary<int, FormationHeroConfig>>();
        }

        public void AddHeroConfig(int level, FormationHeroConfig config)
        {
            Dictionary<int, FormationHeroConfig> levelSet;
            if (!confs.TryGetValue(level, out levelSet))
            {
                levelSet = new Dictionary<int, FormationHeroConfig>();
                confs[level] = levelSet;
            }
            // Adding the same hero at the same level replaces its earlier config.
            levelSet[config.HeroGid] = config;
        }

        public AttachmentConfig GetAttachment(int[] formationInfo)
        {
            if (formationInfo == null || formationInfo.Length < 2) return null;

            Dictionary<int, FormationHeroConfig> levelSet;
            var level = formationInfo[1];
            var abilitys = new List<Ability>();
            if (confs.TryGetValue(level, out levelSet))
            {
                float factor = 1;
                int count = 0;
                // Each group is gid, level, upgrade and star; unconfigured heroes are skipped and
                // do not count.
                for (int i = 2; i < formationInfo.Length; i += 4)
                {
                    var heroGid = formationInfo[i];
                    var heroLevel = formationInfo[i + 1];
                    var heroUpgrade = formationInfo[i + 2];
                    var heroStar = formationInfo[i + 3];
                    FormationHeroConfig c;
                    if (levelSet.TryGetValue(heroGid, out c))
                    {
                        count++;
                        abilitys.Add(c.Compute(heroLevel, heroUpgrade, heroStar));
                    }
                }
                // Example: 3 configured heroes with 2 present give 1 - 0.3 = 0.7; 4 missing give
                // -0.2, and the method returns null.
                if (count < levelSet.Count)
                {
                    factor = 1 - (levelSet.Count - count) * 0.3f;
                }
                if (factor <= 0)
                {
                    return null;
                }
                foreach (var ability in abilitys)
                {
                    ability.value *= factor;
                }

                return new AttachmentConfig()
                {
                    type = gid,
                    abilities = abilitys.ToArray()
                };
            }
            return null;
        }
    }

    public class FormationHeroConfig
    {
        int heroGid;
        AbilityType abilityType;
        float percent;
        float extra;

        public FormationHeroConfig(int heroGid, AbilityType abilityType, float percent, float extra)
        {
            this.heroGid = heroGid;
            this.abilityType = abilityType;
            this.percent = percent;
            this.extra = extra;
        }

        public int HeroGid { get { return heroGid; } }

        /// <summary>
        /// Example: a shown value of 1000, percent 0.05 and extra 10 give an ability of 60.
        /// </summary>
        public Ability Compute(int level, int upgrade, int star)
        {
            var warrior = Utils.ArmyHelper.CreateWarrior(new Data.HeroInfo(heroGid, level, upgrade, star, 0), null, 0, false);
            return new Ability(abilityType, warrior.GetShowingAbility(abilityType) * percent + extra);
        }
    }
}
