/*
 * Holds a singleton lookup of spell priorities per hero type. AddPriority stores or replaces a
 * hero's whole spell-to-priority map. GetPriority returns DEFAULT_PRIORITY when either the hero or
 * the spell is absent.
 */
using System.Collections.Generic;
using VALRORIO.Configs;

namespace SyveRix
{
    public class SpellPriorityManager
    {
        /// <summary>
        /// The constructor is public, so other instances with their own maps can exist alongside
        /// Instance.
        /// </summary>
        public SpellPriorityManager()
        {
        }

        private static readonly SpellPriorityManager instance = new SpellPriorityManager();
        public static SpellPriorityManager Instance { get { return instance; } }

        private Dictionary<int, Dictionary<int, int>> heroSpellPriorityMap = new Dictionary<int, Dictionary<int, int>>();

        public void AddPriority(int heroType, Dictionary<int, int> spellMap)
        {
            heroSpellPriorityMap[heroType] = spellMap;
        }

        private static readonly int DEFAULT_PRIORITY = 100;

        public int GetPriority(int heroType, int spellType)
        {
            Dictionary<int, int> map;
            int priority;
            if (heroSpellPriorityMap.TryGetValue(heroType, out map) && map.TryGetValue(spellType, out priority))
            {
                return priority;
            }
            return DEFAULT_PRIORITY;
        }
    }
}
