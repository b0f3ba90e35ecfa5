/*
 * Gathers HP changes during a step and fires one event per source, target and sign instead of one
 * per hit. Queue takes a pooled DeltaHpItem, fills it and looks it up in a dictionary keyed by the
 * item itself. When a match exists, the match absorbs the new delta and the probe item goes back
 * to the pool. Flush fires each merged item's event on its target, returns the item to the pool
 * and empties the dictionary. Clear resets an item's fields before it goes back to the pool.
 */
using System.Collections.Generic;

using VALRORIO.Actions;
using VALRORIO.Configs;

namespace VALRORIO
{
    class DeltaHpItem
    {
        internal Warrior target;
        internal Warrior source;
        internal int spellType;
        internal float delta;
        internal DamageType damageType;

        /// <summary>
        /// Whether the spell currently credited is passive. A spell type with no config counts as
        /// passive, so a later active spell can replace it.
        /// </summary>
        bool isPassiveSpell;

        public DeltaHpItem()
        {
        }

        public void Initiate(Warrior source, Warrior target, int spellType, float delta, DamageType damageType)
        {
            this.source = source;
            this.target = target;
            this.delta = delta;
            this.damageType = damageType;
            this.spellType = spellType;

            SpellConfig config = ConfigsManager.Instance.GetSpellConfig(spellType, 0);
            if (config != null)
            {
                this.isPassiveSpell = config.IsPassive;
            }
            else
            {
                this.isPassiveSpell = true;
            }
        }

        /// <summary>
        /// Same target and source, and deltas of the same sign: delta * item.delta &gt;= 0 holds
        /// for 5 and 3, for -5 and -3, and whenever either is zero, but not for 5 and -3. Damage
        /// and healing from one source therefore stay in separate items.
        /// </summary>
        public override bool Equals(object obj)
        {
            DeltaHpItem item = obj as DeltaHpItem;
            if (item == null)
                return false;
            else
                return target == item.target && source == item.source && delta * item.delta >= 0;
        }

        /// <summary>
        /// Leaves out delta, so items that Equals matches land in the same bucket; an item with a
        /// null target hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            if (target != null)
                return target.GetHashCode() * 17 + source.GetHashCode() * 7;
            else
                return 0;
        }

        /// <summary>
        /// Adds the amounts together. The credited spell moves from a passive one to the first
        /// non-passive one merged in and stays there. damageType follows the latest hit until a
        /// Critical is recorded, and stays Critical from then on.
        /// </summary>
        public void Delta(int spellType, float delta, DamageType damageType)
        {
            this.delta += delta;
            if (this.spellType != spellType && isPassiveSpell)
            {
                SpellConfig config = ConfigsManager.Instance.GetSpellConfig(spellType, 0);
                if (config != null)
                {
                    if (!config.IsPassive)
                    {
                        this.spellType = spellType;
                        this.isPassiveSpell = false;
                    }
                }
            }
            if (this.damageType != DamageType.Critical)
            {
                this.damageType = damageType;
            }
        }

        public void FireEvent()
        {
            if (target != null)
                target.FireOnDeltaHp(source, spellType, delta, damageType);
        }

        public void Clear()
        {
            target = source = null;
            spellType = 0;
            delta = 0;
            damageType = DamageType.Normal;
        }
    }

    class DeltaHpManager
    {
        private Dictionary<DeltaHpItem, DeltaHpItem> deltaHpItems = new Dictionary<DeltaHpItem, DeltaHpItem>();
        private Queue<DeltaHpItem> pool = new Queue<DeltaHpItem>();

        public DeltaHpManager()
        {

        }

        public void Queue(Warrior source, Warrior target, int spellType, float delta, DamageType damageType)
        {
            DeltaHpItem item = Allocate();
            item.Initiate(source, target, spellType, delta, damageType);

            DeltaHpItem exist;
            // The newly initiated item serves as the lookup key, so the match depends on its
            // target, its source and the sign of its delta.
            deltaHpItems.TryGetValue(item, out exist);
            if (exist == null)
            {
                deltaHpItems[item] = item;
            }
            else
            {
                exist.Delta(spellType, delta, damageType);
                Recycle(item);
            }
        }

        /// <summary>
        /// Events fire in the dictionary's enumeration order.
        /// </summary>
        public void Flush()
        {
            if (deltaHpItems.Count > 0)
            {
                foreach (DeltaHpItem item in deltaHpItems.Values)
                {
                    item.FireEvent();
                    Recycle(item);
                }
                deltaHpItems.Clear();
            }
        }

        /// <summary>
        /// Drops pending items without firing them and without returning them to the pool.
        /// </summary>
        public void Clear()
        {
            deltaHpItems.Clear();
        }

        private DeltaHpItem Allocate()
        {
            return pool.Count > 0 ? pool.Dequeue() : new DeltaHpItem();
        }

        private void Recycle(DeltaHpItem item)
        {
            item.Clear();
            pool.Enqueue(item);
        }
    }
}
