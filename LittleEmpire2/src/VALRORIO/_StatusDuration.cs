/*
 * Tracks timed ability modifiers. Each Effect holds one AbilityType and a list of StatusDuration
 * entries, one per application, and keeps value as the sum of their values, recomputed whenever
 * entries are added or removed. Adding an entry adds its flags to the owner warrior; removing it
 * by expiry, dispel or source removes them again. Update and Dispel return true once no entries
 * are left, and Sorb lets positive entries absorb an incoming amount.
 */
using System;

using VALRORIO.Configs;
using VALRORIO.Utils;

namespace VALRORIO
{
    public class StatusDuration
    {
        internal int source;
        internal float value;
        /// <summary>
        /// Frames left; not used when infinite is set.
        /// </summary>
        internal int durationFrame;
        internal int[] flags;

        bool infinite;

        public StatusDuration(int source, float value, float duration, int[] flags)
        {
            this.source = source;
            this.value = value;
            if (duration <= 0) //<=0被解读为无限时长
            {
                infinite = true;
            }
            else
            {
                durationFrame = BattleManager.ToFrame(duration);
            }
            this.flags = flags;
        }
        
        public int Source
        {
            get { return source; }
        }
        
        public float Value
        {
            get { return value; }
        }

        public bool IsInfinity
        {
            get { return infinite; }
        }

        /// <summary>
        /// Infinite entries never expire. Otherwise it subtracts elapsedFrame and reports expiry on
        /// the update that reaches zero: with 10 frames and 4 per update, the third call returns
        /// true (6, 2, -2). The durationFrame &gt; 0 check keeps an expired entry from reporting
        /// again, and if the duration converts to 0 frames the entry never reports expiry.
        /// </summary>
        public bool Update(int elapsedFrame)
        {
            return !infinite && durationFrame > 0 && (durationFrame -= elapsedFrame) <= 0;
        }
    }

    public class Effect
    {
        internal readonly AbilityType type;
        internal float value;

        internal CompactArray<StatusDuration> durations = new CompactArray<StatusDuration>();

        public Effect(AbilityType type)
        {
            this.type = type;
        }
        
        public AbilityType Type
        {
            get { return type; }
        }

        public float Value
        {
            get { return value; }
        }
        
        public CompactArray<StatusDuration> Durations
        {
            get { return durations; }
        }


        /// <summary>
        /// Stat types count as bad only when the net value is negative, such as attack at -15.
        /// Poison, faint and stone are always bad, and any type not listed is never bad.
        /// </summary>
        public bool IsBad
        {
            get
            {
                switch (type)
                {
                    case AbilityType.hp:
                    case AbilityType.maxHp:
                    case AbilityType.physicalArmor:
                    case AbilityType.magicArmor:
                    case AbilityType.attack:
                    case AbilityType.ap:
                    case AbilityType.realPhysical:
                    case AbilityType.realMagic:

                    case AbilityType.critical:
                    case AbilityType.miss:
                    case AbilityType.shoot:
                    case AbilityType.tenacity:

                    case AbilityType.coolDownScale:
                    case AbilityType.moveSpeedScale:
                    case AbilityType.violenceScale:
                    case AbilityType.vamp:
                    case AbilityType.missAbs:
                    case AbilityType.criticalAbs:
                    case AbilityType.shootAbs:
                    case AbilityType.tenacityAbs:
                    case AbilityType.energy:
                    case AbilityType.maxEnergy:
                        return value < 0;

                    case AbilityType.poison:
                    case AbilityType.faint:
                    case AbilityType.stone:
                    
                        return true;

                }

                return false;
            }
        }
        
        /// <summary>
        /// Expired entries are nulled during the loop and removed together by Compact afterwards,
        /// so indices stay valid while iterating. The sum is recomputed only when Compact returns
        /// true.
        /// </summary>
        public bool Update(Warrior owner, int elapsedFrame)
        {
            int n = durations.Count;
            StatusDuration[] items = durations.Items;
            for (int i = 0; i < n; i++)
            {
                StatusDuration data = items[i];
                if (data.Update(elapsedFrame))
                {
                    owner.RemoveFlags(data.flags);
                    durations.SetNull(i);
                }
            }
            if (durations.Compact())
            {
                UpdateTotalValue();
            }
            return durations.IsEmpty;
        }

        /// <summary>
        /// Removes every timed entry and its flags and keeps the infinite ones.
        /// </summary>
        public bool Dispel(Warrior owner)
        {
            int n = durations.Count;
            StatusDuration[] items = durations.Items;
            for (int i = 0; i < n; i++)
            {
                StatusDuration data = items[i];
                if (!data.IsInfinity)
                {
                    owner.RemoveFlags(data.flags);
                    durations.SetNull(i);
                }
            }
            if (durations.Compact())
            {
                UpdateTotalValue();
            }
            return durations.IsEmpty;
        }
        
        /// <summary>
        /// Flags go to the owner before the entry is stored. Each call creates a new entry even
        /// when the source already has one, so repeated applications stack in value.
        /// </summary>
        public void Add(Warrior owner, int source, float value, float duration, int[] flags)
        {
            owner.AddFlags(flags);
            durations.Add(new StatusDuration(source, value, duration, flags));
            UpdateTotalValue();
        }
        
        /// <summary>
        /// Removes entries whose source matches: only the first when removeFirst is true, otherwise
        /// all of them. Flags are removed for each entry taken out.
        /// </summary>
        public void Remove(Warrior owner, int source, bool removeFirst)
        {
            bool removed = false;
            durations.ForeachBreak((StatusDuration data, int index) =>
            {
                if (data.source == source)
                {
                    owner.RemoveFlags(data.flags);
                    durations.SetNull(index);
                    removed = true;
                    if (removeFirst)
                        return true;
                }
                return false;
            });
            if (removed)
            {
                durations.Compact();
                UpdateTotalValue();
            }
        }

        /// <summary>
        /// Positive entries absorb the amount in list order, each up to its own value. Entries of
        /// 30 and 50 absorbing 60 become 0 and 20, and the result is 0; absorbing 100 leaves 0 and
        /// 0 and returns 20. An amount that is not positive is returned unchanged, and value is not
        /// recomputed here.
        /// </summary>
        public float Sorb(float value)
        {
            if (value > 0)
            {
                int n = durations.Count;
                StatusDuration[] items = durations.Items;
                for (int i = 0; i < n; i++)
                {
                    StatusDuration data = items[i];
                    if (data.value > 0)
                    {
                        float sorb = data.value < value ? data.value : value;
                        value -= sorb;
                        data.value -= sorb;
                        if (value <= 0)
                        {
                            break;
                        }
                    }
                }
            }
            return value;
        }
        
        /// <summary>
        /// Resets value and the list without touching the owner's flags.
        /// </summary>
        public void Clear()
        {
            value = 0;
            durations.Clear();
        }

        private void UpdateTotalValue()
        {
            value = 0;
            int n = durations.Count;
            StatusDuration[] items = durations.Items;
            for (int i = 0; i < n; i++)
            {
                value += items[i].value;
            }
        }
    }
}
