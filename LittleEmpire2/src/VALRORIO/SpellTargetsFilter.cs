/*
 * Picks at most maxCount spell targets from a list. Each warrior gets a sortWeight, the list is
 * sorted ascending and the tail is cut. The random, nearest and farthest filters differ in the
 * base weight, and the priority modes add large offsets to soldiers and, for heroWeakest, a term
 * that grows with HpRate. When the list already fits, it is returned in its original order. The
 * passed list is sorted and trimmed in place, and each warrior's sortWeight is overwritten.
 */
using System;
using System.Collections.Generic;
using VALRORIO.Configs;

namespace VALRORIO
{
    abstract class SpellTargetsFilter
    {
        public abstract Warrior[] Filter(Warrior source, List<Warrior> targets, SpellConfig.TargetPriority targetPriority, int maxCount);

        /// <summary>
        /// Maps the float difference to its sign, so differences under 1, such as 0.3 against 0.1,
        /// still order correctly.
        /// </summary>
        protected int Compare(Warrior w1, Warrior w2)
        {
            float result = w1.sortWeight - w2.sortWeight;
            if (result < 0)
                return -1;
            else if (result == 0)
                return 0;
            return 1;
        }
    }
    /// <summary>
    /// 对方对象随机挑选
    /// </summary>
    class RandomFilter : SpellTargetsFilter
    {
        public override Warrior[] Filter(Warrior source, List<Warrior> targets, SpellConfig.TargetPriority targetPriority, int maxCount)
        {
            // Nothing to trim when the list fits: maxCount 3 with 3 targets returns all three
            // unsorted.
            if (maxCount < targets.Count)
            {
                // Reached only when the list is longer than maxCount; the random source is taken
                // from the first target.
                var random = targets[0].Random;
                foreach (var target in targets)
                {
                    target.sortWeight = random.Random(0.1f);
                    switch (targetPriority)
                    {
                        case SpellConfig.TargetPriority.hero:
                            if (target.IsSoldier)
                                target.sortWeight += 1000;
                            break;
                        case SpellConfig.TargetPriority.heroWeakest:
                            if (target.IsSoldier)
                                target.sortWeight += 1000;
                            target.sortWeight += target.HpRate * 100;
                            break;
                    }
                }
                targets.Sort(Compare);
                // Keeps the lowest weights: 5 targets with maxCount 2 drops indices 2 to 4.
                targets.RemoveRange(maxCount, targets.Count - maxCount);
            }
            return targets.ToArray();
        }
    }
    /// <summary>
    /// 离源最近
    /// </summary>
    class NearestFirstFilter : SpellTargetsFilter
    {
        public override Warrior[] Filter(Warrior source, List<Warrior> targets, SpellConfig.TargetPriority targetPriority, int maxCount)
        {
            if (maxCount < targets.Count)
            {
                foreach (var target in targets)
                {
                    // Distance first, then grid position as a small addition: topGrid 3 with
                    // leftGrid 5 adds 0.035, separating warriors at equal distance.
                    target.sortWeight = source.GetAbsoluteDistance(target);
                    var config = target.warriorInfo;
                    target.sortWeight += config.topGrid * 0.01f + config.leftGrid * 0.001f;
                    switch (targetPriority)
                    {
                        case SpellConfig.TargetPriority.hero:
                            if (target.IsSoldier)
                                target.sortWeight += 10000;
                            break;
                        case SpellConfig.TargetPriority.heroWeakest:
                            if (target.IsSoldier)
                                target.sortWeight += 10000;
                            // HpRate is scaled by 10000 here against 100 in RandomFilter; a rate
                            // of 0.2 adds 2000, so lower health sorts earlier among otherwise
                            // equal weights.
                            target.sortWeight += target.HpRate * 10000;
                            break;
                    }
                }
                targets.Sort(Compare);
                targets.RemoveRange(maxCount, targets.Count - maxCount);
            }
            return targets.ToArray();
        }
    }
    /// <summary>
    /// 离源最远
    /// </summary>
    class FarthestFirstFilter : SpellTargetsFilter
    {
        public override Warrior[] Filter(Warrior source, List<Warrior> targets, SpellConfig.TargetPriority targetPriority, int maxCount)
        {
            if (maxCount < targets.Count)
            {
                foreach (var target in targets)
                {
                    // Negated distance makes the farthest target sort first; the grid addition and
                    // priority offsets match NearestFirstFilter.
                    target.sortWeight = -source.GetAbsoluteDistance(target);
                    var config = target.warriorInfo;
                    target.sortWeight += config.topGrid * 0.01f + config.leftGrid * 0.001f;
                    switch (targetPriority)
                    {
                        case SpellConfig.TargetPriority.hero:
                            if (target.IsSoldier)
                                target.sortWeight += 10000;
                            break;
                        case SpellConfig.TargetPriority.heroWeakest:
                            if (target.IsSoldier)
                                target.sortWeight += 10000;
                            target.sortWeight += target.HpRate * 10000;
                            break;
                    }
                }
                targets.Sort(Compare);
                targets.RemoveRange(maxCount, targets.Count - maxCount);
            }
            return targets.ToArray();
        }
    }
}
