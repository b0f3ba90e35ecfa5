/*
 * Holds a warrior's spells and energy pool and drives them each frame. SetConfigs builds the
 * spells, keeps big spells apart in BigSpells and picks the first non-big, attack-launched spell
 * as the default. OnInitiated reads the energy stats, and PrepareStart sets starting energy and
 * fires passive spells. Update then restores energy, ticks cooldowns and may auto-cast one ready
 * big spell, while attacks and taps trigger spells through TryTriggerByAttack and
 * TapToLaunchSpell. SpellDeltaEffect is a separate integer delta with a countdown that reports
 * when it expires.
 */
using System;
using System.Collections.Generic;
using VALRORIO.Configs;

namespace VALRORIO
{
    class SpellBehavior
    {
        /// <summary>
        /// Empty arrays rather than null, so loops and Length checks work before SetConfigs.
        /// </summary>
        internal BigSpell[] BigSpells = new BigSpell[0];
        internal Spell[] spells = new Spell[0];
        internal bool autoSpell;
        internal float currentEnergy;
        internal float energyRestorePerSec;
        internal float maxEnergy;
        private Spell defaultSpell;
        private readonly Warrior warrior;
        public SpellBehavior(Warrior warrior)
        {
            this.warrior = warrior;
        }
        public Spell DefaultSpell
        {
            get { return defaultSpell; }
        }

        public float EnergyRate
        {
            // Fraction of the pool that is full: 30 of 120 gives 0.25. With maxEnergy 0, float
            // division gives NaN or infinity instead of throwing.
            get { return currentEnergy / maxEnergy; }
        }

        public void SetConfigs(SpellConfig[] configs)
        {
            // Null or empty configs leave the earlier spells, BigSpells and default spell
            // unchanged.
            if (configs != null && configs.Length > 0)
            {
                defaultSpell = null;
                var bigSpells = new List<BigSpell>();
                spells = new Spell[configs.Length];
                for (int i = 0; i < spells.Length; i++)
                {
                    SpellConfig config = configs[i];
                    Spell spell = Spell.Create(config, warrior);
                    spells[i] = spell;
                    // A big spell is never the default; among the others, the lowest-index spell
                    // with IsAttackToLaunch wins.
                    if (spell is BigSpell)
                        bigSpells.Add(spell as BigSpell);
                    else if (defaultSpell == null && spell.IsAttackToLaunch)
                        defaultSpell = spell;
                }
                BigSpells = bigSpells.ToArray();
            }
        }

        public Army DefaultTargetArmy
        {
            get
            {
                if (defaultSpell != null)
                    return defaultSpell.TargetArmy;
                // Without a default spell, the enemy army is the target.
                return warrior.army.enemy;
            }
        }
        internal void OnInitiated()
        {
            // Current energy comes only from the dynamic ability and is not clamped here, while
            // max adds the config base to the dynamic bonus. The next SetEnergy call does the
            // clamping.
            currentEnergy = warrior.GetDynamicAbility(AbilityType.energy);
            maxEnergy = warrior.config.maxEnergy + warrior.GetDynamicAbility(AbilityType.maxEnergy);
        }
        internal Spell GetSpellByIndex(int index)
        {
            // Out-of-range indices, negatives included, return null.
            if (index < spells.Length && index >= 0)
                return spells[index];
            else
                return null;
        }

        internal Spell GetSpell(int spellType)
        {
            // With duplicate types, the first spell in array order is returned.
            foreach (var s in spells)
            {
                if (s.Type == spellType) return s;
            }
            return null;
        }

        internal void PrepareStart()
        {
            // Edit mode starts with a full pool; a positive server energy then overrides that and
            // is clamped to 0..maxEnergy.
            if (warrior.battleManager.BattleMode == BattleMode.Edit)
                currentEnergy = maxEnergy;
            if (warrior.warriorInfo.serverEnergy > 0)
                SetEnergy(warrior.warriorInfo.serverEnergy);
            for (int i = 0; i < spells.Length; i++)
            {
                Spell spell = spells[i];
                spell.PrepareStart();
                // Only passive spells trigger here, right after their PrepareStart; the rest wait
                // for attacks, taps or auto-cast.
                switch (spell.config.triggerType)
                {
                    case SpellConfig.TriggerType.passive:
                        spell.Trigger();
                        break;
                }
            }
        }
        internal void DeltaEnergy(float delta)
        {
            SetEnergy(currentEnergy + delta);
            // Only spending re-checks big spells; gains skip ReTest.
            if (delta < 0 && BigSpells != null)
            {
                foreach (var spell in BigSpells)
                {
                    spell.ReTest();
                }
            }
        }
        void SetEnergy(float energy)
        {
            currentEnergy = energy;
            // Clamps to 0..maxEnergy: with max 100, 130 becomes 100 and -5 becomes 0.
            if (currentEnergy > maxEnergy)
                currentEnergy = maxEnergy;
            else if (currentEnergy < 0)
                currentEnergy = 0;
        }
        internal void DeltaMaxEnergy(float delta)
        {
            // Lowering the max pulls current energy down with it; raising it leaves current energy
            // unchanged.
            maxEnergy += delta;
            if (currentEnergy > maxEnergy)
                currentEnergy = maxEnergy;
        }
        internal void Update(float elapsedTime, float coolDownScale)
        {
            // The restore rate is re-read every frame, so ability changes apply at once.
            energyRestorePerSec = warrior.GetDynamicAbility(AbilityType.energyRestorePerSec);
            DeltaEnergy(energyRestorePerSec * elapsedTime);
            bool checkAuto = autoSpell && warrior.SpellableStatus > 0;
            // Cooldowns tick by scaled time, while auto delay uses real elapsed time: 0.5 s at
            // scale 2 advances cooldowns by 1 s.
            float singleSpellCD = elapsedTime * coolDownScale;
            for (int i = 0; i < spells.Length; i++)
            {
                Spell spell = spells[i];
                // Every spell still gets its cooldown update after a big spell has fired this
                // frame.
                spell.Update(singleSpellCD);
                if (checkAuto)
                {
                    BigSpell bigSpell = spell as BigSpell;
                    if (bigSpell != null && bigSpell.IsReady)
                    {
                        bigSpell.autoDelay -= elapsedTime;
                        if (bigSpell.autoDelay <= 0)
                        {
                            if (bigSpell.Trigger() > 0)
                            {
                                bigSpell.ResetAutoDelay();
                                // Only a positive Trigger result resets the delay and ends
                                // auto-cast for the frame. A failed trigger leaves the delay at or
                                // below 0, so it is tried again next frame.
                                checkAuto = false; //只触发一个
                            }
                        }
                    }
                }
            }
        }
        internal void SetIdle()
        {
            foreach (var spell in spells)
            {
                spell.SetIdle();
            }
        }
        /// <summary>
        /// 尝试攻击时触发
        /// </summary>
        /// <returns> 是否触发成功 返回:
        /// 1 触发成功。
        /// 0 触发失败,确有可以施放的魔法但无目标，
        /// -1 无魔法目标</returns>
        internal int TryTriggerByAttack(Warrior source)
        {
            if (spells.Length == 0)
                return -1;
            if (source.SpellableStatus > 0)
            {
                // Walks backwards, so later spells take precedence. Trigger runs only after the
                // other three checks pass, and the first positive result ends the search.
                for (int i = spells.Length - 1; i >= 0; i--)
                {
                    Spell spell = spells[i];
                    if (spell.IsAttackToLaunch && spell.IsReady && spell.IsPossible && spell.Trigger() > 0)
                    {
                        return 1;
                    }
                }
            }

            // Also reached when the source cannot cast, so the default spell's trace targets still
            // decide between 0 and -1.
            if (defaultSpell != null && defaultSpell.HasTraceTargets) return 0;
            return -1;
        }
        /// <summary>
        /// 在释放完全部普通攻击或点击魔法时触发
        /// </summary>
        internal int TapToLaunchSpell(int spellType)
        {
            // A non-positive status is returned as is. -1 means the spell is missing, not
            // tap-launched or not ready.
            int status = warrior.SpellableStatus;
            if (status > 0)//可以施放魔法
            {
                Spell spell = GetSpell(spellType);
                if (spell != null && spell.IsTapToLaunch && spell.IsReady)//点击施放。魔法可以触发。
                {
                    return spell.Trigger();
                }
            }
            else return status;
            return -1;
        }

    }

    class SpellDeltaEffect
    {
        private int delta;
        private float duration;
        public int Delta
        {
            get { return delta; }
        }
        public SpellDeltaEffect(int delta, float duration)
        {
            this.delta = delta;
            this.duration = duration;
        }
        /// <summary>
        /// 检查更新了时间后魔法是否消失
        /// </summary>
        public bool Update(float elpasedTime)
        {
            // True only once the remaining time drops below zero: duration 1 with two 0.5 updates
            // reaches 0 and returns false, and a third update returns true.
            duration -= elpasedTime;
            return duration < 0;
        }
    }
}
