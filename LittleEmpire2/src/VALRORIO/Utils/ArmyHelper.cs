/*
 * Builds Warrior objects from army data. CreateAll turns every WarriorInfo of an army into a
 * warrior through CreateSingle, which always passes id 0 and no ghost flag. CreateWarrior picks
 * Hero or Warrior by the info's runtime type and computes abilities. It then applies the army's
 * tech segment unless ghost is set or there is no army, and runs OnInitiated last.
 */
using System.Collections.Generic;
using VALRORIO.Data;

namespace VALRORIO.Utils
{
    public class ArmyHelper
    {
        /// <summary>
        /// 由阵容信息创建战士数组
        /// </summary>
        public static Warrior[] CreateAll(ArmyInfo armyInfo)
        {
            // A null army yields null, not an empty array.
            if (armyInfo != null)
            {
                List<WarriorInfo> warriorInfos = armyInfo.AllWarriors;
                var warriors = new Warrior[warriorInfos.Count];
                for (int i = 0; i < warriors.Length; i++)
                {
                    warriors[i] = CreateSingle(warriorInfos[i], armyInfo);
                }
                return warriors;
            }
            return null;
        }
        /// <summary>
        /// 由战士信息创建拥有能力值的实体
        /// </summary>
        public static Warrior CreateSingle(WarriorInfo warriorInfo, ArmyInfo armyInfo)
        {
            return CreateWarrior(warriorInfo, armyInfo, 0, false);
        }

        /// <summary>
        /// 由战士信息创建拥有能力值的实体
        /// </summary>
        /// <param name="ghost">只计算而不实际错货科技加成</param>
        internal static Warrior CreateWarrior(WarriorInfo warriorInfo, ArmyInfo armyInfo, int id, bool ghost)
        {
            Warrior warrior;
            // Any HeroInfo becomes a Hero; every other info becomes a plain Warrior.
            if (warriorInfo is HeroInfo)
            {
                var heroInfo = (HeroInfo)warriorInfo;
                warrior = new Hero(id, heroInfo);
            }
            else
            {
                warrior = new Warrior(id, warriorInfo);
            }
            // Abilities are computed before the tech segment affects the warrior, and OnInitiated
            // runs after both steps.
            warrior.UpdateAbilities();
            if (!ghost && armyInfo != null)
            {
                // A null segment for this techIndex means no tech effect is applied.
                var setment = armyInfo.GetTechSegment(warriorInfo.techIndex);
                if (setment != null)
                    setment.Affect(warrior);
            }
            warrior.OnInitiated(armyInfo);
            return warrior;
        }
    }
}
