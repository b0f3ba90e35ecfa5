/*
 * Keeps a set of stat bonuses, each made of a target group, an ability type and a value, with at
 * most one entry for each ability and target pair. Delta merges bonuses by adding values under the
 * same key, but Rune entries replace instead. Affect applies every entry to a warrior, and for
 * heroes a Rune entry expands into a rune config's abilities. TechSegment wraps a TechInfo as
 * playback data and applies a merged copy of it.
 */
using System.Collections.Generic;
using VALRORIO.Utils;

namespace VALRORIO.Data
{
    public class TechItem
    {
        public TechTarget target;
        public int abilityType;
        public float value;

        public TechItem()
        {
        }

        public TechItem(TechItem item)
        {
            this.target = item.target;
            this.abilityType = item.abilityType;
            this.value = item.value;
        }

        public TechItem(TechTarget target, int abilityType, float value)
        {
            this.target = target;
            this.abilityType = abilityType;
            this.value = value;
        }

        public TechItem(TechTarget target, AbilityType abilityType, float value)
        {
            this.target = target;
            this.abilityType = (int)abilityType;
            this.value = value;
        }

        internal int Key
        {
            // abilityType 5 with a target that casts to 2 gives key 52, and keys stay distinct
            // while the target value is below 10.
            get { return this.abilityType * 10 + (int)this.target; }
        }
    }

    public class TechInfo : PlaybackElem
    {
        Dictionary<int, TechItem> items = new Dictionary<int, TechItem>();

        public TechInfo()
        {
        }

        public List<TechItem> GetItems()
        {
            return new List<TechItem>(this.items.Values);
        }

        /// <summary>
        /// Writes one row of (target, abilityType, value as int bits) triples in dictionary order.
        /// </summary>
        public override int[][] GetData()
        {
            List<int> data = new List<int>();
            foreach (TechItem t in this.items.Values)
            {
                data.Add((int)t.target);
                data.Add(t.abilityType);
                data.Add(BattleMath.FloatToIntBits(t.value));
            }
            return new int[][] { data.ToArray() };
        }

        /// <summary>
        /// Clears first, so reading replaces the items instead of merging them; if the row repeats
        /// a key, the last triple is kept.
        /// </summary>
        public override void SetData(int[][] data, ref int startIndex, int version)
        {
            this.items.Clear();

            int[] iData = data[startIndex++];
            // +3 is for target, type and value
            for (int i = 0; i < iData.Length; i += 3)
            {
                TechItem t = new TechItem();
                t.target = (TechTarget)iData[i];
                t.abilityType = iData[i + 1];
                t.value = BattleMath.IntBitsToFloat(iData[i + 2]);
                this.items[t.Key] = t;
            }
        }

        /// <summary>
        /// Copies each item so that later Deltas here do not change copy; a null copy just empties
        /// this set.
        /// </summary>
        public void Set(TechInfo copy)
        {
            this.items.Clear();
            if (copy == null)
            {
                return;
            }
            foreach (TechItem t in copy.items.Values)
            {
                TechItem t2 = new TechItem(t);
                this.items[t2.Key] = t2;
            }
        }

        /// <summary>
        /// Overwrites any entry with the same key, Rune or not.
        /// </summary>
        public void Set(TechTarget target, int abilityType, float value)
        {
            TechItem t = new TechItem(target, abilityType, value);
            this.items[t.Key] = t;
        }

        public void Delta(TechTarget target, AbilityType abilityType, float value)
        {
            this.Delta(target, (int)abilityType, value);
        }

        public void Delta(TechTarget target, int abilityType, float value)
        {
            this.Delta(new TechItem(target, abilityType, value));
        }

        // NOTE: If Rune exists already, override the value
        public void Delta(TechItem item)
        {
            // Any other existing entry gets the value added, so 0.1 then 0.2 on one key sums to
            // about 0.3. A new key stores a copy of item rather than the caller's object.
            int key = item.Key;
            TechItem t;
            this.items.TryGetValue(key, out t);
            if (t != null && item.target != TechTarget.Rune)
                t.value += item.value;
            else this.items[key] = new TechItem(item);
        }

        /// <summary>
        /// Merges each item through Delta, so the Rune replace rule applies; a null techInfo is
        /// ignored.
        /// </summary>
        public void Add(TechInfo techInfo)
        {
            if (techInfo == null)
            {
                return;
            }
            foreach (TechItem item in techInfo.items.Values)
            {
                this.Delta(item);
            }
        }

        /// <summary>
        /// Hero, Soldier and All select warriors by IsHero and add the value to that ability. A
        /// Rune entry uses abilityType as the rune type and the value cast to int as its level, so
        /// 2.9 becomes 2. Its config's abilities are added to heroes only, and the Rune entry
        /// itself is never applied as a plain ability.
        /// </summary>
        public void Affect(Warrior warrior)
        {
            bool isHero = warrior.IsHero;
            foreach (TechItem it in this.items.Values)
            {
                bool isMatch = false;
                switch (it.target)
                {
                    case TechTarget.Hero:
                        isMatch = isHero;
                        break;
                    case TechTarget.Soldier:
                        isMatch = !isHero;
                        break;
                    case TechTarget.All:
                        isMatch = true;
                        break;
                    case TechTarget.Rune:
                        {
                            if (isHero)
                            {
                                Configs.RuneConfig config = Configs.ConfigsManager.Instance.GetRuneConfig(it.abilityType, (int)it.value);
                                if (config != null)
                                {
                                    foreach (Ability ab in config.abilities)
                                    {
                                        warrior.DeltaAbility(ab.type, ab.value);
                                    }
                                }
                            }
                        }
                        break;
                }
                if (isMatch)
                {
                    warrior.DeltaAbility((AbilityType)it.abilityType, it.value);
                }
            }
        }
    }

    public class TechSegment : PlaybackElem
    {
        public TechInfo techInfo;
        /// <summary>
        /// Built once on the first Affect from techInfo and reused after that, so changes made to
        /// techInfo later do not reach Affect.
        /// </summary>
        TechInfo techCombined;

        public TechSegment() : this(new TechInfo())
        {
        }

        public TechSegment(TechInfo techInfo)
        {
            this.techInfo = techInfo;
        }

        public override int[][] GetData()
        {
            return this.techInfo.GetData();
        }

        /// <summary>
        /// Creates techInfo when it is null, so a segment built with a null TechInfo can still be
        /// read into.
        /// </summary>
        public override void SetData(int[][] data, ref int startIndex, int version)
        {
            if (this.techInfo == null)
            {
                this.techInfo = new TechInfo();
            }
            this.techInfo.SetData(data, ref startIndex, version);
        }

        public void Affect(Warrior warrior)
        {
            if (this.techCombined == null)
            {
                this.techCombined = new TechInfo();
                this.techCombined.Add(this.techInfo);
            }
            this.techCombined.Affect(warrior);
        }
    }
}
