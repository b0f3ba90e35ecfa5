/*
 * Pairs a warrior with one spell config and one effect config, so that effect can be applied to
 * targets and withdrawn from them. Buff uses the owner's tempBullet, initialised with this spell,
 * as the carrier for a direct effect execution. Debuff reverses only the changeAttByFix modifier
 * and does nothing for any other modifier.
 */
using System;

using VALRORIO.Configs;

namespace VALRORIO
{
    class Halo
    {
        Warrior owner;
        SpellConfig spellConfig;
        EffectConfig effectConfig;

        public Halo(Warrior owner, SpellConfig spellConfig, EffectConfig effectConfig)
        {
            this.owner = owner;
            this.spellConfig = spellConfig;
            this.effectConfig = effectConfig;
        }

        public Warrior getOwner()
        {
            return owner;
        }

        public EffectConfig getEffectConfig()
        {
            return effectConfig;
        }

        /// <summary>
        /// Two halos are equal when owner, spell config and effect config all match with ==, so
        /// halos built from the same three objects count as one.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            Halo halo = obj as Halo;
            if (halo != null)
            {
                return halo.owner == owner && halo.spellConfig == spellConfig && halo.effectConfig == effectConfig;
            }

            return false;
        }

        /// <summary>
        /// tempBullet is reused on every call, so Initiate overwrites whatever it held from the
        /// previous buff.
        /// </summary>
        public void Buff(Warrior target)
        {
            var bullet = owner.tempBullet;
            bullet.Initiate(owner, spellConfig);
            effectConfig.ExecuteDirect(bullet, owner, target, 1);
        }

        public void Debuff(Warrior target)
        {
            EffectConfig.Modifier type = effectConfig.Type;
            switch (type)
            {
                case EffectConfig.Modifier.changeAttByFix:
                    target.RevertChangeAttr(effectConfig, 1);
                    break;
            }
        }

        public int GetSpellType()
        {
            return spellConfig.type;
        }
    }
}
