/*
 * Represents a hero in battle as a Warrior that also carries four sets of attachment configs taken
 * from its HeroInfo. UpdateAbilities first runs the base calculation. It then adds the
 * destiny-level abilities, each attachment's abilities and the optional scale bonuses from the
 * HeroInfo. Big spells are reached through the inherited spell behaviour. A tapped spell is posted
 * to the battle manager as a manipulation, not cast here.
 */
using VALRORIO.Configs;
using VALRORIO.Data;

namespace VALRORIO
{
    public class Hero : Warrior
    {
        /// <summary>
        /// Empty arrays rather than null, so the loops in UpdateAbilities have something to iterate
        /// even before SetEquips runs.
        /// </summary>
        AttachmentConfig[] equips = new AttachmentConfig[0];
        AttachmentConfig[] gems = new AttachmentConfig[0];
        AttachmentConfig[] artifacts = new AttachmentConfig[0];
        AttachmentConfig[] formations = new AttachmentConfig[0];

        internal Hero(int id, HeroInfo heroInfo)
            : base(id, heroInfo)
        {
            // The HeroInfo getters' results go through SetEquips, so a null from any of them
            // becomes an empty array.
            SetEquips(heroInfo.GetEquips(), heroInfo.GetGems(), heroInfo.GetArtifacts(), heroInfo.GetFormations());
        }

        public AttachmentConfig[] Equips{get{return equips;}}
        public AttachmentConfig[] Gems{get{return gems;}}

        public int BigSpellsCount
        {
            get { return spellBehavior.BigSpells.Length; }
        }
        /// <summary>
        /// Returns null for an index out of range instead of throwing.
        /// </summary>
        public BigSpell GetBigSpell(int index)
        {
            if (index >= 0 && index < spellBehavior.BigSpells.Length)
            {
                return spellBehavior.BigSpells[index];
            }

            return null;
        }

        /// <summary>
        /// Null arguments become empty arrays, and the given arrays are stored by reference.
        /// Abilities are not recomputed in this method.
        /// </summary>
        public void SetEquips(AttachmentConfig[] equips, AttachmentConfig[] gems, AttachmentConfig[] artifacts, AttachmentConfig[] formations)
        {
            this.equips = equips ?? new AttachmentConfig[0];
            this.gems = gems ?? new AttachmentConfig[0];
            this.artifacts = artifacts ?? new AttachmentConfig[0];
            this.formations = formations ?? new AttachmentConfig[0];
        }

        public void PostTapSpell(int spellType)
        {
            // The posted request carries the side, the hero type and the spell type; this method
            // casts nothing itself.
            battleManager.PostManipulation(new Data.TapSpellManipulation(isLeftSide, Type, spellType));
        }

        internal override void UpdateAbilities()
        {
            base.UpdateAbilities();
            HeroInfo heroInfo = (HeroInfo)warriorInfo;

            //加上天命属性
            var destinyConfig = ConfigsManager.Instance.GetDestinyConfig(heroInfo.destinyLevel);
            DeltaAbilities(destinyConfig);
            if (equips != null)
            {
                foreach (AttachmentConfig equip in equips)
                {
                    DeltaAbilities(equip.abilities);
                }
            }
            if (gems != null)
            {
                foreach (AttachmentConfig gem in gems)
                {
                    DeltaAbilities(gem.abilities);
                }
            }
            if (artifacts != null)
            {
                foreach (AttachmentConfig artifact in artifacts)
                {
                    DeltaAbilities(artifact.abilities);
                }
            }
            if (formations != null)
            {
                foreach (AttachmentConfig formation in formations)
                {
                    DeltaAbilities(formation.abilities);
                }
            }
            // A single value feeds both apScale and attackScale. When it is zero nothing is added
            // and no Ability array is created.
            if (heroInfo.apAndAttackScale != 0)
            {
                DeltaAbilities(new []
                {
                    new Ability(AbilityType.apScale, heroInfo.apAndAttackScale),
                    new Ability(AbilityType.attackScale, heroInfo.apAndAttackScale),
                });
            }
            if (heroInfo.hpScale != 0)
            {
                DeltaAbilities(new []
                {
                    new Ability(AbilityType.hpScale, heroInfo.hpScale),
                });
            }
        }
    }
}
