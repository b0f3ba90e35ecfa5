/*
 * Describes one effect of a spell: a Modifier kind plus three numeric parameters whose meaning
 * depends on that kind. ExecutePassive attaches the effect to a warrior in one of three ways: it
 * applies the effect once at once, adds a Halo to the army, or subscribes a handler to one of the
 * warrior's events. RevertExecutePassive undoes that attachment for the same registerMoment. When
 * an event fires, the handler checks that the warrior is fighting and matches registerTarget.
 * ExecuteBullet then filters by walls and conditions, and either edits the bullet or picks
 * warriors through targetSelector and hands them to ExecuteDirect. Many branches read parentSpell,
 * so it has to be assigned before any of them run.
 */
using System;
using System.Collections.Generic;
using VALRORIO.Actions;
using UnityEngine;

namespace VALRORIO.Configs
{
    public class EffectConfig
    {
        /// <summary>
        /// The kind of effect; it decides how extra0, extra1 and extra2 are read by ExecuteBullet,
        /// ExecuteDirect and the helpers below.
        /// </summary>
        public enum Modifier
        {
            /// <summary>
            /// Handled only in ExecuteBullet: extra0 as an int and extra1 times rate are passed to
            /// Bullet.ChangeTemp.
            /// </summary>
            changeTemp,
            changeAttByFix,     // 属性变化
            autoUseSkill,       // 放技能
            addPassiveSkill,    // 加被动技能
            removePassiveSkill, // 移除被动技能
            damage,             // 伤害(散伤)
            heal,               // 治疗
            autoHp,             // 自动加血
            poison,             // 中毒
            removeBad,          // 移除负面buff
            /// <summary>
            /// extra0 zero reads the stat from the bullet's source, otherwise from its target;
            /// extra1 is the AbilityType read, and extra2 the multiplier.
            /// </summary>
            changeHP,
            changeDamage,       // 修改伤害
            changeCD,           // 修改cd
            dispelBad,          // 驱散负面buff
            dispelGood,         // 驱散正向buff
            hitBack,            // 击退
            callPet,            // 召唤宠物
            deltaSkillLevel,    // 技能提升等级
        }

        /// <summary>
        /// Chooses what ExecutePassive does: direct applies once immediately, halo goes to the
        /// army, and the rest subscribe to a warrior event.
        /// </summary>
        public enum RegisterMoment
        {
            direct,
            halo,
            startBullet,
            hitBullet,
            beforeDamage,
            killed,
            nextState,
            perSecond,
            missed,
            useSkill,
        }

        /// <summary>
        /// Checked in IsValidPassive: self accepts every bullet, while source and target accept a
        /// bullet only when the owning warrior is that bullet's source or target.
        /// </summary>
        public enum RegisterTarget
        {
            self,
            source,
            target,
        }

        /// <summary>
        /// Resolved in SelectTarget; single-warrior choices give a one-element array, or null when
        /// that warrior is missing or not fighting.
        /// </summary>
        public enum TargetSelector
        {
            self,
            target,
            source,
            enemyRanHero,
            enemyAllHero,
            enemyWeakHero,
            friendWeakHero,
            friendAllHeroExcludeMe,
            friendRanHeroExcludeMe,
            friendAllHero,
            enemyNearestFront,
        }

        public Conditions conditions;
        public RegisterTarget registerTarget;
        public RegisterMoment registerMoment;
        /// <summary>
        /// By default the bullet's target receives the effect.
        /// </summary>
        public TargetSelector targetSelector = TargetSelector.target;
        Modifier type;
        /// <summary>
        /// Written only by Initiate, so the changeAttByFix scaling is applied every time they are
        /// set.
        /// </summary>
        double extra0;
        double extra1;
        double extra2;

        /// <summary>
        /// Passed unchanged to Warrior.AddEffect and Spell.TriggerPassive.
        /// </summary>
        public int[] flags;

        /// <summary>
        /// Not set by any constructor; it is read by ExecutePassive, Fetch, Poison, AutoHp, hitBack
        /// and the attribute and HP changes.
        /// </summary>
        internal SpellConfig parentSpell;

        /// <summary>
        /// Leaves type at its default, the first enum member changeTemp, with all extras 0; a
        /// Prepare method can fill it later.
        /// </summary>
        public EffectConfig() { }

        /// <summary>
        /// The shorter overloads fill the missing extras with 0 and go through the four-argument
        /// constructor, so Initiate always runs.
        /// </summary>
        public EffectConfig(Modifier type) : this(type, 0) { }
        public EffectConfig(Modifier type, double extra0) : this(type, extra0, 0) { }
        public EffectConfig(Modifier type, double extra0, double extra1) : this(type, extra0, extra1, 0) { }
        public EffectConfig(Modifier type, double extra0, double extra1, double extra2)
        {
            Initiate(type, extra0, extra1, extra2);
        }

        public Modifier Type { get { return type; } }
        public double Extra0 { get { return extra0; } }
        public double Extra1 { get { return extra1; } }
        public double Extra2 { get { return extra2; } }

        public void PrepareChangeTemp(int type, float delta)
        {
            Initiate(Modifier.changeTemp, type, delta, 0);
        }

        /// <summary>
        /// For scale ability types, Initiate multiplies delta by 0.0001, so a delta of 500 is
        /// stored as 0.05.
        /// </summary>
        public void PrepareChangeAttr(AbilityType abilityType, float delta, float duaration)
        {
            Initiate(Modifier.changeAttByFix, (int)abilityType, delta, duaration);
        }

        public void PrepareDamage(double attackRate, double apRate, double extraAttack)
        {
            Initiate(Modifier.damage, attackRate, apRate, extraAttack);
        }

        public void PrepareHeal(double attackRate, double apRate, double extraAttack)
        {
            Initiate(Modifier.heal, attackRate, apRate, extraAttack);
        }

        /// <summary>
        /// silent is stored as 1 or 0 in extra2; AutoUseSpell later passes extra2 == 0, so silent
        /// true becomes false there.
        /// </summary>
        public void PrepareAutoUseSkill(int spellType, int level, bool silent)
        {
            Initiate(Modifier.autoUseSkill, spellType, level, silent ? 1 : 0);
        }

        void Initiate(Modifier type, double extra0, double extra1, double extra2)
        {
            this.type = type;
            this.extra0 = extra0;
            this.extra1 = extra1;
            this.extra2 = extra2;
            switch (type)
            {
                case Modifier.changeAttByFix:
                    // Scale types take extra1 in units of 1/10000: 2500 becomes 0.25. Other
                    // ability types keep extra1 unchanged.
                    if (Ability.IsScaleAbilityType((AbilityType)(int)extra0))
                    {
                        this.extra1 *= 0.0001;
                    }
                    break;
            }
        }

        /// <summary>
        /// Each event case adds a delegate to the warrior. Calling this twice subscribes twice, and
        /// the effect then fires twice per event.
        /// </summary>
        internal void ExecutePassive(Warrior self)
        {
            switch (registerMoment)
            {
                case EffectConfig.RegisterMoment.direct:
                    // tempBullet is shared with OnPassive2 and OnPassive3, so it is initiated
                    // again with this warrior and parentSpell before use.
                    var bullet = self.tempBullet;
                    bullet.Initiate(self, parentSpell);
                    // The direct moment calls ExecuteDirect with rate 1 and skips IsValidPassive,
                    // the wall check and conditions.
                    ExecuteDirect(bullet, self, SelectTarget(self, bullet), 1);
                    break;
                case EffectConfig.RegisterMoment.halo:
                    self.army.AddHalo(new Halo(self, parentSpell, this));
                    break;
                case EffectConfig.RegisterMoment.startBullet:
                    // OnPassive serves events that carry a bullet; OnPassive2 and OnPassive3 serve
                    // events that pass only the warrior.
                    self.OnStartBullet += OnPassive;
                    break;
                case EffectConfig.RegisterMoment.hitBullet:
                    self.OnHitBullet += OnPassive;
                    break;
                case EffectConfig.RegisterMoment.beforeDamage:
                    self.OnBeforeDamage += OnPassive;
                    break;
                case EffectConfig.RegisterMoment.killed:
                    self.OnKilled += OnPassive;
                    break;
                case EffectConfig.RegisterMoment.missed:
                    self.OnMiss += OnPassive;
                    break;
                case EffectConfig.RegisterMoment.nextState:
                    self.OnNextState += OnPassive2;
                    break;
                case EffectConfig.RegisterMoment.perSecond:
                    self.OnPerSecond += OnPassive2;
                    break;
                case EffectConfig.RegisterMoment.useSkill:
                    self.OnTriggerSpell += OnPassive3;
                    break;
            }
        }

        /// <summary>
        /// Mirrors ExecutePassive. Removing a delegate only works on the same EffectConfig instance
        /// that added it, because the handlers are bound to this.
        /// </summary>
        internal void RevertExecutePassive(Warrior self)
        {
            switch (registerMoment)
            {
                case EffectConfig.RegisterMoment.direct:
                    break;
                case EffectConfig.RegisterMoment.halo:
                    // The halo is found by owner and effect, not by the Halo object created in
                    // ExecutePassive.
                    self.army.RemoveHalo(self, this);
                    break;
                case EffectConfig.RegisterMoment.startBullet:
                    self.OnStartBullet -= OnPassive;
                    break;
                case EffectConfig.RegisterMoment.hitBullet:
                    self.OnHitBullet -= OnPassive;
                    break;
                case EffectConfig.RegisterMoment.beforeDamage:
                    self.OnBeforeDamage -= OnPassive;
                    break;
                case EffectConfig.RegisterMoment.killed:
                    self.OnKilled -= OnPassive;
                    break;
                case EffectConfig.RegisterMoment.missed:
                    self.OnMiss -= OnPassive;
                    break;
                case EffectConfig.RegisterMoment.nextState:
                    self.OnNextState -= OnPassive2;
                    break;
                case EffectConfig.RegisterMoment.perSecond:
                    self.OnPerSecond -= OnPassive2;
                    break;
                case EffectConfig.RegisterMoment.useSkill:
                    self.OnTriggerSpell -= OnPassive3;
                    break;
            }
        }

        /// <summary>
        /// Entry point for bullet-driven effects; rate scales the numeric change, and passive
        /// handlers pass 1.
        /// </summary>
        internal void ExecuteBullet(Warrior self, Bullet bullet, float rate)
        {
            if (bullet == null) return;

            // Walls receive only damage effects; any other modifier aimed at a wall is dropped.
            if (bullet.target != null && bullet.target.IsWall && type != Modifier.damage)
            {
                return;
            }
            // A null conditions object means the effect is unconditional.
            if (conditions != null && !conditions.Pass(bullet))
            {
                return;
            }

            // changeTemp and changeDamage alter the bullet itself; every other kind selects
            // warriors and goes to ExecuteDirect.
            switch (type)
            {
                case Modifier.changeTemp:
                    bullet.ChangeTemp((int)extra0, (float)extra1 * rate);
                    break;
                case Modifier.changeDamage:
                    // extra0 is an int, extra1 an AbilityType, and extra2 times rate is the
                    // change.
                    bullet.ChangeDamage((int)extra0, (AbilityType)(int)extra1, (float)extra2 * rate);
                    break;
                default:
                    ExecuteDirect(bullet, self, SelectTarget(self, bullet), rate);
                    break;
            }
        }

        /// <summary>
        /// Wraps one warrior through ConvertTargets, so a null or non-fighting target becomes no
        /// targets.
        /// </summary>
        internal void ExecuteDirect(Bullet bullet, Warrior source, Warrior target, float rate)
        {
            ExecuteDirect(bullet, source, ConvertTargets(target), rate);
        }

        internal void ExecuteDirect(Bullet bullet, Warrior source, Warrior[] targets, float rate)
        {
            // A null array from SelectTarget becomes empty, so the loops below run zero times.
            if (targets == null) targets = new Warrior[0];

            switch (type)
            {
                case Modifier.changeAttByFix:
                    foreach (var target in targets)
                    {
                        // this is passed so ChangeAttr can read the ability type, delta and
                        // duration from the extras.
                        target.ChangeAttr(source, parentSpell.type, this, rate);
                    }
                    break;
                case Modifier.autoUseSkill:
                    AutoUseSpell(source, targets);
                    break;
                case Modifier.addPassiveSkill:
                    AddPassiveSpell(targets);
                    break;
                case Modifier.removePassiveSkill:
                    RemovePassiveSkill(targets);
                    break;
                case Modifier.dispelBad:
                    foreach (var target in targets)
                    {
                        target.Dispel(true);
                    }
                    break;
                case Modifier.dispelGood:
                    foreach (var target in targets)
                    {
                        target.Dispel(false);
                    }
                    break;
                case Modifier.hitBack:
                    // extra0 is the distance and extra1 the speed, both converted from engine
                    // units to path units; a speed below 1, including an unset 0, becomes 4.
                    var distance = BattleManager.EngineToPath((float)Extra0);
                    var speed = (float)Extra1;
                    if (speed < 1) speed = 4;
                    var backSpeed = BattleManager.EngineToPath(speed);
                    foreach (var target in targets)
                    {
                        // Skips targets that are not fighting, already being knocked back, or that
                        // the bullet cannot interrupt.
                        if (target.IsFighting && !target.IsHitBack && bullet.CanInterrupt(target))
                        {
                            // The action is taken from the target's own pool and started on it at
                            // once.
                            var action = target.ActionsPool.Allocate<HitBackAction>(false);
                            // True when the target stands at a smaller x than the source.
                            action.leftDirection = target.x < source.x;
                            action.distance = distance;
                            action.backSpeed = backSpeed;
                            action.spellConfig = parentSpell;
                            action.Start(target);
                        }
                    }
                    break;
                case Modifier.heal:
                    foreach (var target in targets)
                    {
                        // Bullet.Heal and Bullet.Damage get this effect, so they can call Fetch to
                        // read its rates.
                        bullet.Heal(this, target, rate);
                    }
                    break;
                case Modifier.poison:
                    foreach (var target in targets)
                    {
                        Poison(source, target, rate);
                    }
                    break;
                case Modifier.autoHp:
                    foreach (var target in targets)
                    {
                        AutoHp(source, target, rate);
                    }
                    break;
                case Modifier.damage:
                    foreach (var target in targets)
                    {
                        bullet.Damage(this, target, rate);
                    }
                    break;
                case Modifier.changeHP:
                    ChangeHP(bullet, targets, rate);
                    break;
                case Modifier.changeCD:
                    foreach (var target in targets)
                    {
                        ChangeCD(target, rate);
                    }
                    break;
                case Modifier.callPet:
                    foreach (var target in targets)
                    {
                        CallPet(target);
                    }
                    break;
                case Modifier.deltaSkillLevel:
                    foreach (var target in targets)
                    {
                        DeltaSkillLevel(target);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the extras as rates; when all three are zero it falls back to the parent spell.
        /// For example, extras (0,0,0) use the spell's rates, while (1.2,0,0) keep attackRate 1.2
        /// and zero for the others.
        /// </summary>
        internal void Fetch(out float attackRate, out float apRate, out float extraDamage)
        {
            attackRate = (float)extra0;
            apRate = (float)extra1;
            extraDamage = (float)extra2;
            if (attackRate == 0 && apRate == 0 && extraDamage == 0)
            {
                attackRate = parentSpell.attackRate;
                apRate = parentSpell.apRate;
                extraDamage = parentSpell.extraDamage;
            }
        }

        void OnPassive(Warrior self, Bullet bullet)
        {
            if (IsValidPassive(self, bullet))
            {
                ExecuteBullet(self, bullet, 1);
            }
        }

        /// <summary>
        /// Events with no bullet get the shared tempBullet, initiated with this warrior and
        /// parentSpell.
        /// </summary>
        void OnPassive2(Warrior self)
        {
            var bullet = self.tempBullet;
            bullet.Initiate(self, parentSpell);
            OnPassive(self, bullet);
        }

        void OnPassive3(Warrior self)
        {
            var bullet = self.tempBullet;
            // Uses the spell being cast right now instead of parentSpell, so conditions and damage
            // see the triggering skill.
            bullet.Initiate(self, self.CurrentSpell.config);
            OnPassive(self, bullet);
        }

        /// <summary>
        /// A warrior that is not fighting never triggers. Any exception, such as a null bullet for
        /// the source or target cases, counts as invalid.
        /// </summary>
        bool IsValidPassive(Warrior self, Bullet bullet)
        {
            var valid = false;
            try
            {
                if (self.IsFighting)
                {
                    switch (registerTarget)
                    {
                        case RegisterTarget.self:
                            valid = true;
                            break;
                        case RegisterTarget.source:
                            valid = bullet.source == self;
                            break;
                        case RegisterTarget.target:
                            valid = bullet.target == self;
                            break;
                    }
                }
            }
            catch (Exception)
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// A failed lookup gives null, which ExecuteDirect treats as no targets. Whole-army
        /// selectors return the army's array without the IsFighting filter that ConvertTargets
        /// applies.
        /// </summary>
        Warrior[] SelectTarget(Warrior self, Bullet bullet)
        {
            Warrior[] targets = null;
            try
            {
                switch (targetSelector)
                {
                    case TargetSelector.self:
                        targets = ConvertTargets(self);
                        break;
                    case TargetSelector.target:
                        targets = ConvertTargets(bullet.target);
                        break;
                    case TargetSelector.source:
                        targets = ConvertTargets(bullet.source);
                        break;
                    case TargetSelector.enemyRanHero:
                        targets = ConvertTargets(self.army.enemy.GetRandomHero());
                        break;
                    case TargetSelector.enemyAllHero:
                        targets = self.army.enemy.GetAllHero();
                        break;
                    case TargetSelector.enemyWeakHero:
                        targets = ConvertTargets(self.army.enemy.GetWeakHero());
                        break;
                    case TargetSelector.friendWeakHero:
                        targets = ConvertTargets(self.army.GetWeakHero());
                        break;
                    case TargetSelector.friendAllHeroExcludeMe:
                        // The ExcludeMe selectors pass self to the army query.
                        targets = self.army.GetAllHero(self);
                        break;
                    case TargetSelector.friendRanHeroExcludeMe:
                        targets = ConvertTargets(self.army.GetRandomHero(self));
                        break;
                    case TargetSelector.friendAllHero:
                        targets = self.army.GetAllHero();
                        break;
                    case TargetSelector.enemyNearestFront:
                        targets = ConvertTargets(self.army.enemy.GetNearestFrontTarget(self, parentSpell));
                        break;
                }
            }
            catch (Exception)
            {
                targets = null;
            }
            return targets;
        }

        internal static Warrior[] ConvertTargets(Warrior target)
        {
            if (target != null && target.IsFighting)
            {
                return new Warrior[] { target };
            }
            return null;
        }

        /// <summary>
        /// extra0 is an extra percent, extra1 a delta and extra2 the duration. The base rates come
        /// from parentSpell, and only a positive result adds a poison effect.
        /// </summary>
        void Poison(Warrior source, Warrior target, float rate)
        {
            if (target != null && target.IsFighting)
            {
                var extraPercent = (float)extra0;
                var delta = (float)extra1;
                var duration = (float)extra2;
                var value = source.GetPoison(target, parentSpell.attackRate, parentSpell.apRate, parentSpell.extraDamage, extraPercent, delta) * rate;
                if (value > 0)
                {
                    target.AddEffect(parentSpell.type, AbilityType.poison, value, duration, flags);
                }
            }
        }

        /// <summary>
        /// Same layout as Poison, but through GetAutoHp, and it adds an autoHp effect.
        /// </summary>
        void AutoHp(Warrior source, Warrior target, float rate)
        {
            if (target != null && target.IsFighting)
            {
                var extraPercent = (float)extra0;
                var delta = (float)extra1;
                var duration = (float)extra2;
                var value = source.GetAutoHp(target, parentSpell.attackRate, parentSpell.apRate, parentSpell.extraDamage, extraPercent, delta) * rate;
                if (value > 0)
                {
                    target.AddEffect(parentSpell.type, AbilityType.autoHp, value, duration, flags);
                }
            }
        }

        /// <summary>
        /// Subtracts extra1 times rate from cooldown time: extra1 2 with rate 0.5 gives a delta of
        /// -1.
        /// </summary>
        void ChangeCD(Warrior target, float rate)
        {
            if (target != null && target.IsFighting)
            {
                var delta = -(float)extra1 * rate;
                var skillType = (int)extra0;
                // A value below 10 is treated as a spell kind and affects every matching spell; 10
                // or more is looked up as one spell id.
                if (skillType < 10)
                {
                    foreach (var spell in target.spellBehavior.spells)
                    {
                        if (spell.config.kind == skillType)
                        {
                            spell.DeltaCDTime(delta);
                        }
                    }
                }
                else
                {
                    var spell = target.spellBehavior.GetSpell(skillType);
                    if (spell != null)
                    {
                        spell.DeltaCDTime(delta);
                    }
                }
            }
        }

        /// <summary>
        /// The self selector sends no targets. The source and target selectors raise a flag, and
        /// extra0 and extra1 go in as ints.
        /// </summary>
        void AutoUseSpell(Warrior source, Warrior[] targets)
        {
            if (targetSelector == TargetSelector.self)
            {
                targets = null;
            }
            var useSourceOrTarget = targetSelector == TargetSelector.source || targetSelector == TargetSelector.target;
            SpellConfig.AutoUseSpell(source, targets, useSourceOrTarget, (int)extra0, (int)extra1, 0, extra2 == 0);
        }

        /// <summary>
        /// extra0 and extra1 pick the spell config. If no config is found, nothing is added; extra2
        /// is passed as a float.
        /// </summary>
        void AddPassiveSpell(Warrior[] targets)
        {
            if (targets == null || targets.Length == 0) return;

            var config = Configs.ConfigsManager.Instance.GetSpellConfig((int)extra0, (int)extra1);
            if (config != null)
            {
                foreach (var target in targets)
                {
                    Spell.TriggerPassive(target, config, (float)extra2, flags);
                }
            }
        }

        /// <summary>
        /// Removes the passive spell whose id is extra0; targets is never null here because
        /// ExecuteDirect replaces null with an empty array.
        /// </summary>
        void RemovePassiveSkill(IEnumerable<Warrior> targets)
        {
            var id = (int)extra0;
            foreach (var target in targets)
            {
                target.RemovePassiveSpell(id);
            }
        }

        /// <summary>
        /// Example: extra0 0, extra1 an attack type, extra2 0.1, rate 1 and a source value of 200
        /// give 20 per target. The change is credited to bullet.source.
        /// </summary>
        void ChangeHP(Bullet bullet, Warrior[] targets, float rate)
        {
            if (targets == null || targets.Length == 0) return;

            var source = extra0 == 0 ? bullet.source : bullet.target;
            var absType = (AbilityType)(int)extra1;
            var absValue = source.GetRealAbility(absType);
            absValue *= rate * (float)extra2;
            foreach (var target in targets)
            {
                target.DeltaHp(bullet.source, parentSpell.type, absValue, DamageType.Normal);
            }
        }

        void CallPet(Warrior target)
        {
            // Adds a ghost warrior to the target's own army, passing the three extras and a fixed
            // 1.
            target.army.AddGhostWarrior(target, (int)extra0, (int)extra1, (float)extra2, 1);
        }

        void DeltaSkillLevel(Warrior target)
        {
            Spell spell;
            var id = (int)extra0;
            // Below 10 is a spell slot index; 10 or more is a spell id, the same threshold
            // ChangeCD uses.
            if (id < 10)
            {
                spell = target.GetSpellByIndex(id);
            }
            else
            {
                spell = target.GetSpell(id);
            }
            if (spell != null)
            {
                var level = (int)extra1;
                var upgrade = (float)extra2;
                // extra1 is the level change and extra2 the upgrade value.
                spell.DeltaLevel(level, upgrade);
            }
        }
    }
}
