/*
 * Resolves one spell application from a source warrior to a target. Initiate binds the source and
 * spell. Execute clears the per-shot deltas, fires start events, rolls hit or miss and runs each
 * spell effect. Heal, Damage, ChangeTemp and ChangeDamage read and adjust the same per-shot
 * deltas, so those values only describe the current shot. Every random roll uses the target's
 * generator.
 */
using System;

namespace VALRORIO.Actions
{
    public class Bullet
    {
        public Warrior source;
        public Warrior target;
        public VALRORIO.Configs.SpellConfig spellConfig;

        // 实时、每次都不同的数据
        public DamageType damageType;
        public float shootDelta;
        public float criticalDelta;
        public float missDelta;
        public float tenacityDelta;
        public float damageScaleDelta;
        public float extraDamageDelta;
        public float finalDamageScaleDelta;
        public float vampDelta;

        public Bullet()
        {
        }

        public void Initiate(Warrior source, VALRORIO.Configs.SpellConfig spellConfig)
        {
            this.source = source;
            this.spellConfig = spellConfig;
        }

        /// <summary>
        /// A null or non-fighting target returns false and fires no event. Deltas are cleared
        /// before the start events, so changes made during those events reach the hit roll.
        /// </summary>
        public bool Execute(Warrior target, float rate)
        {
            if (target != null && target.IsFighting)
            {
                this.target = target;

                damageType = DamageType.Normal;
                shootDelta = 0;
                criticalDelta = 0;
                missDelta = 0;
                tenacityDelta = 0;
                damageScaleDelta = 0;
                extraDamageDelta = 0;
                finalDamageScaleDelta = 0;
                vampDelta = 0;
                source.FireOnStartBullet(this);
                target.FireOnStartBullet(this);

                //命中修正=0.9+自身命中属性-对手闪避属性;
                float finalShoot = 0.9f + source.Shoot + shootDelta + spellConfig.extraShoot - (target.Miss + missDelta);

                //若命中随机值≤命中修正，则命中;反之，则闪避
                bool shoot = target.Random.RandomBoolean(finalShoot);
                // The roll above hits with chance 0.9 + Shoot + shootDelta + extraShoot − (Miss +
                // missDelta); for example, Shoot 0.1 and Miss 0.2 give 0.8. The same-side test
                // runs first and forces a hit, so even an immortal ally is hit, while an immortal
                // enemy always misses.
                if (source.isLeftSide == target.isLeftSide)//对自己或自己队伍的应张开手臂
                {
                    shoot = true;
                }
                else if (target.IsImmortal)
                {
                    shoot = false;
                }

                // On a hit, the source and then the target get hit events before each effect runs
                // with rate. On a miss, only the target is notified.
                if (shoot)
                {
                    source.FireOnHitBullet(this);
                    target.FireOnHitBullet(this);
                    foreach (var effect in spellConfig.Effects)
                    {
                        effect.ExecuteBullet(source, this, rate);
                    }
                    return true;
                }
                else
                {
                    target.FireOnMissed(this);
                }
            }

            return false;
        }

        /// <summary>
        /// For all types except 6, delta is counted in ten-thousandths, so 500 adds 0.05. Type 6
        /// adds delta unscaled to the flat extra damage, and unknown types are ignored.
        /// </summary>
        internal void ChangeTemp(int type, float delta)
        {
            switch (type)
            {
                case 1:
                    this.criticalDelta += delta * 0.0001f;
                    break;
                case 2:
                    this.tenacityDelta += delta * 0.0001f;
                    break;
                case 3:
                    this.shootDelta += delta * 0.0001f;
                    break;
                case 4:
                    this.missDelta += delta * 0.0001f;
                    break;
                case 5:
                    this.damageScaleDelta += delta * 0.0001f;
                    break;
                case 6:
                    this.extraDamageDelta += delta;
                    break;
                case 7:
                    this.vampDelta += delta * 0.0001f;
                    break;
                case 8:
                    this.finalDamageScaleDelta += delta * 0.0001f;
                    break;
            }
        }

        /// <summary>
        /// A fetchType of 0 reads the source and any other value reads the target. For example, an
        /// ability of 200 with delta 0.1 adds 20 flat damage.
        /// </summary>
        internal void ChangeDamage(int fetchType, AbilityType abilityType, float delta)
        {
            var fetchSource = (fetchType == 0) ? this.source : this.target;
            var basicValue = fetchSource.GetRealAbility(abilityType);
            basicValue *= delta;
            this.extraDamageDelta += basicValue;
        }

        /// <summary>
        /// Heals only a fighting, hurt target. Critical chance is 0.05 + Critical + criticalDelta,
        /// with no tenacity taken off; a crit multiplies the heal by the source's violenceScale.
        /// </summary>
        internal void Heal(VALRORIO.Configs.EffectConfig effectConfig, Warrior target, float rate)
        {
            if (target != null && target.IsFighting && target.IsHurt)
            {
                int healType = spellConfig.type;
                float criticalPower = 0.05f + source.Critical + this.criticalDelta;

                float violenceRate = target.Random.RandomBoolean(criticalPower) ? source.GetScale(AbilityType.violenceScale) : 1.0f;
                float attackAddScale, attackPointer, attackFix;
                effectConfig.Fetch(out attackAddScale, out attackPointer, out attackFix);
                float attack = source.GetTotalAttack(attackAddScale, attackPointer, attackFix)
                    * violenceRate * target.GetScale(AbilityType.healScale) * rate;
                target.DeltaHp(source, healType, attack, DamageType.Normal);
            }
        }

        internal void Damage(VALRORIO.Configs.EffectConfig effectConfig, Warrior target, float rate)
        {
            if (target != null && target.IsFighting)
            {
                // The effect's parentSpell is used here, not the spell bound by Initiate.
                VALRORIO.Configs.SpellConfig spellConfig = effectConfig.parentSpell;
                AttackType attackType = spellConfig.attackType;
                // This local int holds the spell's type and is separate from the DamageType field
                // set by the critical roll.
                int damageType = spellConfig.type;
                float tenacity = target.Tenacity + this.tenacityDelta;
                float criticalPower = 0.05f + source.Critical + this.criticalDelta - tenacity;
                // Critical chance is 0.05 + Critical + criticalDelta − (Tenacity + tenacityDelta);
                // for example, 0.2 against 0.1 gives 0.15.
                this.damageType = target.Random.RandomBoolean(criticalPower) ? DamageType.Critical : DamageType.Normal;


                float attackAddScale, attackPointer, attackFix;
                effectConfig.Fetch(out attackAddScale, out attackPointer, out attackFix);

                // These events fire after the critical roll, and any deltas they change are read
                // below.
                source.FireOnBeforeDamage(this);
                target.FireOnBeforeDamage(this);

                // Damage = base × rate × this scale + flat extras, then × (1 +
                // finalDamageScaleDelta). For example, base 100, scale 1.2 and extras 10 give 130,
                // and a final delta of 0.1 makes it 143.
                var extraDamageAddScale = 1 + source.GetDynamicAbility(AbilityType.extraDamageAddScale) - target.GetDynamicAbility(AbilityType.extraDamageMinusScale) + this.damageScaleDelta;

                var extraDamage = source.GetDynamicAbility(AbilityType.extraDamageFix) + this.extraDamageDelta;

                float damage = source.GetDamage(target, attackType, attackAddScale, attackPointer, attackFix, this.damageType, spellConfig.elementType)
            * rate * extraDamageAddScale + extraDamage;
                damage *= 1 + this.finalDamageScaleDelta;

                damage = source.Damage(damageType, this, target, damage, this.damageType, spellConfig.hurtDuration);

                if (damage > 0)
                {
                    // Vamp uses the value returned by source.Damage and the source's healScale,
                    // and heals only when the result is positive.
                    var vamp = source.GetDynamicAbility(AbilityType.vamp) + this.vampDelta;
                    if (vamp > 0)
                    {
                        var vampHealth = damage * vamp * source.GetScale(AbilityType.healScale);
                        if (vampHealth > 0)
                        {
                            source.DeltaHp(source, damageType, vampHealth, DamageType.Normal);
                        }
                    }
                }

                // The theory figure skips the target, the crit, the ability-based add and minus
                // scales and extraDamageFix, and it is clamped at zero.
                if (target.HasTheoryDamageListener())
                {
                    var theoryDamage = source.GetDamage(null,
                        attackType, attackAddScale, attackPointer, attackFix, DamageType.Normal, spellConfig.elementType)
                        * rate * (1.0f + this.damageScaleDelta) + this.extraDamageDelta;
                    theoryDamage *= 1 + this.finalDamageScaleDelta;
                    if (theoryDamage < 0)
                        theoryDamage = 0;
                    target.TheoryDamage(source, damageType, theoryDamage, this.damageType);
                }
            }
        }

        /// <summary>
        /// The spell's and source's interruptPower must strictly exceed the target's
        /// CurrentSteelArmorPower, so a tie fails.
        /// </summary>
        internal bool CanInterrupt(Warrior target)
        {
            if (target.IsImmortal)
            {
                return false;
            }
            float power = spellConfig.interruptPower + source.GetDynamicAbility(AbilityType.interruptPower);
            return power > target.CurrentSteelArmorPower;
        }
    }
}
