/*
 * Holds the level-independent data of one effect and builds a per-level EffectConfig from it, with
 * each extra growing linearly with level.
 */
using UnityEngine;

namespace VALRORIO.Configs
{
    public class EffectConfigProto
    {
        public Conditions conditions;
        public EffectConfig.RegisterTarget registerTarget;
        public EffectConfig.RegisterMoment registerMoment;
        public EffectConfig.TargetSelector targetSelector = EffectConfig.TargetSelector.target;
        public EffectConfig.Modifier type;
        public double extra0Base;
        public double extra1Base;
        public double extra2Base;
        public double extra0Growth;
        public double extra1Growth;
        public double extra2Growth;

        public int[] flags;

        public EffectConfigProto() { }

        /// <summary>
        /// Example: base 10, growth 2 and level 3 give 16. The result shares this proto's
        /// conditions and flags objects, and parentSpell is left unset.
        /// </summary>
        public EffectConfig getLevelConfig(int level)
        {
            var extra0 = extra0Base + level * extra0Growth;
            var extra1 = extra1Base + level * extra1Growth;
            var extra2 = extra2Base + level * extra2Growth;
            return new EffectConfig(type, extra0, extra1, extra2) { conditions = conditions, targetSelector = targetSelector, registerTarget = registerTarget, registerMoment = registerMoment, flags = flags };
        }
    }
}
