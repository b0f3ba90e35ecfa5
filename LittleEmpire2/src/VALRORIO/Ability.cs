/*
 * Pairs an ability type with a float value and sorts ability types into scale-style and other
 * kinds. The static check needs no instance and depends only on the type passed in.
 */
namespace VALRORIO
{
    public class Ability
    {
        public AbilityType type;
        public float value;

        public Ability()
        {
        }

        public Ability(AbilityType type, float value)
        {
            this.type = type;
            this.value = value;
        }

        /// <summary>
        /// Returns true for exactly the twenty types named in the cases, including
        /// energyReduceRate, vamp and the four Abs types that lack a Scale suffix. Every other
        /// type, extraDamageFix among them, returns false.
        /// </summary>
        public static bool IsScaleAbilityType(AbilityType type)
        {
            switch (type)
            {
                case AbilityType.throughAttackScale:
                case AbilityType.coolDownScale:
                case AbilityType.moveSpeedScale:
                case AbilityType.violenceScale:
                case AbilityType.sturdyScale:
                case AbilityType.hpScale:
                case AbilityType.attackScale:
                case AbilityType.apScale:
                case AbilityType.physicalArmorScale:
                case AbilityType.magicArmorScale:
                case AbilityType.healScale:
                case AbilityType.hurtScale:
                case AbilityType.extraDamageAddScale:
                case AbilityType.extraDamageMinusScale:
                case AbilityType.energyReduceRate:
                case AbilityType.vamp:
                case AbilityType.missAbs:
                case AbilityType.criticalAbs:
                case AbilityType.shootAbs:
                case AbilityType.tenacityAbs:
                    return true;
                default:
                    return false;
            }
        }
    }
}
