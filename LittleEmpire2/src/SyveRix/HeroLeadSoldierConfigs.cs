/*
 * Holds a singleton table from hero type to, per upgrade index, the soldiers that hero leads, each
 * with a slot position. GetItems returns the raw row for a hero. The two LeadSoldiers overloads
 * turn that row either into warrior configs from ConfigsManager or into placed WarriorInfo
 * instances through Item.Create. Item.Create positions each soldier in one of twelve slots around
 * the hero's grid footprint. Initiate replaces the whole table, while Add inserts or overwrites
 * one hero type.
 */
using System.Collections.Generic;
using VALRORIO.Data;
using System;

namespace SyveRix
{
    // 英雄-带兵 配置读取
    public class HeroLeadSoldierConfigs
    {
        private HeroLeadSoldierConfigs()
        {
        }

        public static readonly HeroLeadSoldierConfigs Instance = new HeroLeadSoldierConfigs();

        /// <summary>
        /// The outer array is indexed by upgrade; the inner array lists that upgrade's soldiers.
        /// </summary>
        private Dictionary<int, Item[][]> relations = new Dictionary<int, Item[][]>();

        public void Initiate(Dictionary<int, Item[][]> relations)
        {
            // Stores the caller's dictionary itself, so later Add calls write into that same
            // dictionary.
            this.relations = relations;
        }

        public void Add(int heroType, Item[][] items)
        {
            relations[heroType] = items;
        }

        public Item[] GetItems(int heroType, int upgrade)
        {
            if (relations.ContainsKey(heroType))
            {
                var items = relations[heroType];
                // An unknown hero type or an upgrade past the configured rows both give null.
                return upgrade < items.Length ? items[upgrade] : null;
            }
            return null;
        }

        /// <summary>
        /// Gives null when the hero or upgrade row is missing; otherwise gives one config per item
        /// in row order, all at the same soldierLevel.
        /// </summary>
        public VALRORIO.Configs.WarriorConfig[] LeadSoldiers(int heroType, int upgrade, int soldierLevel)
        {
            VALRORIO.Configs.WarriorConfig[] result = null;
            if (relations.ContainsKey(heroType))
            {
                var items = relations[heroType];
                if (upgrade < items.Length)
                {
                    var aItems = items[upgrade];
                    result = new VALRORIO.Configs.WarriorConfig[aItems.Length];
                    for (int i = 0; i < aItems.Length; i++)
                    {
                        result[i] = VALRORIO.Configs.ConfigsManager.Instance.GetWarriorConfig(aItems[i].soldierType, soldierLevel);
                    }
                }
            }
            return result;
        }

        public VALRORIO.Data.WarriorInfo[] LeadSoldiers(VALRORIO.Data.WarriorInfo hero, int soldierLevel, bool isLeft)
        {
            WarriorInfo[] result = null;

            int heroType = hero.Type;
            if (relations.ContainsKey(heroType))
            {
                // The row is picked by the hero's own type and its config's upgrade value.
                int upgrade = hero.config.upgrade;
                var items = relations[heroType];
                if (upgrade < items.Length)
                {
                    var aItems = items[upgrade];
                    result = new WarriorInfo[aItems.Length];
                    for (int i = 0; i < aItems.Length; i++)
                    {
                        result[i] = aItems[i].Create(hero, soldierLevel, isLeft);
                    }
                }
            }
            return result;
        }

        public class Item
        {
            public int soldierType;
            /// <summary>
            /// Selects one of the slots 0 to 11 in Create; any other value leaves the soldier at
            /// grid 0,0.
            /// </summary>
            public int position;

            public Item(int soldierType, int position)
            {
                this.soldierType = soldierType;
                this.position = position;
            }

            public WarriorInfo Create(WarriorInfo hero, int soldierLevel, bool isLeft)
            {
                const float margin = 0.25f;

                var heroLeftGrid = hero.leftGrid;
                if (!isLeft)
                {
                    // For the right side, the hero coordinate is converted first, so the slot
                    // formulas below are shared by both sides.
                    heroLeftGrid = WarriorInfo.FromRightToLeft(heroLeftGrid, hero.WidthGrid);
                }

                // Worked example with leftGrid 10, WidthGrid 2, topGrid 4, HeightGrid 2: heroRight
                // 9.75, heroCenterX 9, heroLeft 8.25, heroTopValue 4.25, heroCenterY 5, heroBottom
                // 5.75.
                var heroRight = heroLeftGrid - margin;
                var heroCenterX = heroLeftGrid - 0.5f * hero.WidthGrid;
                var heroLeft = heroLeftGrid - hero.WidthGrid + margin;
                var heroTopValue = hero.topGrid + margin;
                var heroCenterY = hero.topGrid + hero.HeightGrid * 0.5f;
                var heroBottom = hero.topGrid + hero.HeightGrid - margin;

                var left = 0f;
                var top = 0f;
                switch (position)
                {
                    // With the numbers above, slot 0 lands at 8.5, 4.0, and slot 5 lands at 10.0,
                    // 5.75.
                    case 0:
                        left = heroLeft + margin;
                        top = heroTopValue - margin;
                        break;
                    case 1:
                        left = heroLeft + margin;
                        top = heroCenterY - margin * 2;
                        break;
                    case 2:
                        left = heroLeft + margin;
                        top = heroBottom - margin * 3;
                        break;
                    case 3:
                        left = heroLeft + margin * 3;
                        top = heroBottom;
                        break;
                    case 4:
                        left = heroCenterX + margin * 2;
                        top = heroBottom;
                        break;
                    case 5:
                        left = heroRight + margin;
                        top = heroBottom;
                        break;
                    case 6:
                        left = heroRight + margin * 3;
                        top = heroTopValue - margin;
                        break;
                    case 7:
                        left = heroRight + margin * 3;
                        top = heroCenterY - margin * 2;
                        break;
                    case 8:
                        left = heroRight + margin * 3;
                        top = heroBottom - margin * 3;
                        break;
                    case 9:
                        left = heroRight;
                        top = heroTopValue - margin * 3;
                        break;
                    case 10:
                        left = heroCenterX + margin * 2;
                        top = heroTopValue - margin * 3;
                        break;
                    case 11:
                        left = heroLeft + margin * 3;
                        top = heroTopValue - margin * 3;
                        break;
                }

                // The soldier receives only its grid coordinates from the chosen slot; nothing
                // else is taken from the hero.
                var result = WarriorInfo.Create(soldierType, soldierLevel, 0);
                result.leftGrid = left;
                result.topGrid = top;
                return result;
            }
        }
    }
}
