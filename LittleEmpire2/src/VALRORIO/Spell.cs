/*
 * Models a warrior's spells. A Spell holds its config, its cooldown state and optional branch
 * spells; it picks an attack timing at random on each trigger and starts the warrior's attack on
 * the targets it finds. Trigger resolves the spell that actually fires through GetActualSpell and
 * runs it; on success it starts the outer spell's cooldown and raises Trigged. ExecuteAttack later
 * applies the attack using the point or targets stored while triggering. BigSpell adds an energy
 * cost, is ready only when both cooldown and energy are full, and reports why it cannot fire.
 */
using VALRORIO.Actions;
using VALRORIO.Configs;
using VALRORIO.Utils;

namespace VALRORIO
{
    /// <summary>
    /// Chooses one attack timing entry by weighted random; TotalTime, DoTime and Id read the chosen
    /// entry.
    /// </summary>
    class AttackTimeControll {
        private int currentIndex;
        private SpellConfig.AttackTime[] attackTimes;
        private float totalPosibility;

        public AttackTimeControll(SpellConfig.AttackTime[] attackTimes)
        {
            this.attackTimes = attackTimes;
            // With no entries a single 0.1/0.1 entry is used and the total stays 0, so Reset never
            // moves off index 0.
            if (attackTimes == null || attackTimes.Length < 1)
            {
                this.attackTimes = new SpellConfig.AttackTime[] { new SpellConfig.AttackTime(0.1f, 0.1f) };
            }
            else
            {
                foreach (var item in attackTimes)
                {
                    totalPosibility += item.possibility;
                }
            }
        }

        public float TotalTime
        {
            get { 
                return attackTimes[currentIndex].totalTime; 
            }
        }
        public float DoTime
        {
            get
            {
                return attackTimes[currentIndex].doTime; 
            }
        }
        public int Id
        {
            get
            {
                return attackTimes[currentIndex].id; 
            }
        }

        public void Reset(BattleRandom random)
        {
            if (totalPosibility > 0)
            {
                // Subtracts each weight from the roll until the roll reaches zero. Example:
                // weights 1 and 3 with a roll of 2.5 leave 1.5 and then -1.5, so index 1 is
                // picked.
                float rand = random.Random(totalPosibility);
                for (int i = 0; i < attackTimes.Length; i++)
                {
                    rand -= attackTimes[i].possibility;
                    if (rand <= 0)
                    {
                        currentIndex = i;
                        break;
                    }
                }
            }
        }
    }

    class BranchSpell
    {
        public Conditions conditions;
        public Spell spell;

        /// <summary>
        /// The branch spell is built at the parent's level through Spell.Create, so it also shares
        /// the source's spellBehavior.
        /// </summary>
        public BranchSpell(SpellConfig.BranchSpellConfig config, int spellLevel, Warrior source)
        {
            conditions = config.conditions;
            spell = Spell.Create(ConfigsManager.Instance.GetSpellConfig(config.spellType, spellLevel), source);
        }

        public bool Pass
        {
            get
            {
                // Any ban flag of the branch spell fails the check. Otherwise the source's shared
                // tempBullet is reinitialised for that spell and the conditions are tested on it,
                // so every call overwrites that bullet.
                if (!spell.source.IsAnyFlagOn(spell.config.banFlags))
                {
                    Bullet bullet = spell.source.tempBullet;
                    bullet.Initiate(spell.source, spell.config);
                    return conditions.Pass(bullet);
                }
                return false;
            }
        }
    }

    //技能的比较重要的几种行为
    //1，当执行到起手式的时候（剩余时间），如果常规攻击未被阻止，那么会触发一次常规攻击update方法体内的动作
    //2，常规攻击的指向目标，会在起手式的时候去战场中查询，如果未查询到则立马中断
    //3，常规攻击的发起时刻和fixedUpdate的关系，仅存在两种情况：在fixedUpdate之前（update的时候发起）或fixedUpdate之后（fixedUpdate的时候发起）
    //4，攻击完成后，计算伤害，攻击者会extraAtk，目标会被extraBeAtk，目标被攻击后会立即产生一次hp变化，处理死亡和战损行为
    //5，技能初始化的时候，可以控制修正值，实际上就是再创建一个SpellConfig，这个扩展用于道具，装备等  

    /// <summary>
    /// 技能的实现（开篇没有考虑到技能和普通攻击其实是两个阶段，而这里把它当作一个东西来设计，所以代码上显得比较长）
    /// 第一步是攻击前摇，包括选取目标，对目标发射
    /// 第二部是选取目标并执行攻击（如果有持续性状态则在这加上去，如果有在攻击的si或完成后回血的效果，也在这加进去）
    /// 第三部是攻击后摇，这一阶段基本就free了，Warrior.DoFixedUpdate函数的Do方法是按照执行时间片进行切换逻辑的
    /// 功能有点多，不含设计流程图基本就写不下去了。。（图稿在etc目中）
    /// </summary>
    public class Spell
    {
        /// <summary>
        /// Only coolDown gains time in Update; idle and ready keep their counter.
        /// </summary>
        protected enum State
        {
            idle = 0x00,
            coolDown = 0x01,
            ready = 0x02,
        }

        /// <summary>
        /// Negative codes are failures; Trigger signals success with a positive value.
        /// </summary>
        public const int FailUnknown = -1;
        public const int FailNoTarget = -2;
        public const int FailSilent = -3;
        public const int FailFaint = -4;
        public const int FailStone = -5;

        /// <summary>
        /// Invoked only after a successful Trigger, once the cooldown has restarted.
        /// </summary>
        private Warrior.RunHandler trigged;
        internal float autoDelay;
        //当战士实际驱动技能时，source用于指向战士自身，释放时，target会被替换为敌人
        public Warrior source;
        //本技能的配置
        public SpellConfig config;
        /// <summary>
        /// 注意，被动技能的持续时间，武器附带的技能的持续时间，是在Elements模块中（包括天赋树和英雄）专门持有的，属于一种内存优化
        /// </summary>
        internal float passiveDuration;

        internal SpellBehavior spellBehavior;
        protected State state;
        /// <summary>
        /// Counts up from initialCD toward config.coolDownTime; SetReady sets it to the full time
        /// and StartCoolDown sets it to zero.
        /// </summary>
        private float currentCDTime;

        private BranchSpell[] branchSpells;
        private CompactArray<SpellDeltaEffect> deltaEffects;
        private Warrior[] traceTargets;
        private int attackX;
        private int attackY;

        /// <summary>
        /// Rebuilt with every config, which also resets the timing choice to the first entry.
        /// </summary>
        private AttackTimeControll attackTimeControll;

        internal Spell(SpellConfig config, Warrior source)
        {
            this.source = source;
            // source must be set before SetConfig, because branch spells are created for it. An
            // initialCD at or above coolDownTime lets PrepareStart make the spell ready.
            SetConfig(config);
            this.currentCDTime = config.initialCD;
        }

        public event Warrior.RunHandler Trigged
        {
            add
            {
                trigged += value;
            }
            remove
            {
                trigged -= value;
            }
        }

        //获取是否idle，即已经等策划写bigSpell的config，目前策划不搞Spell和BigSpell混合的情况，故就会是直接设置为Idle
        public bool IsIdle
        {
            get
            {
                return this.state == State.idle;
            }
        }
        //获取是否可以用（描红判定用）
        public bool IsCoolDown
        {
            get
            {
                return this.state == State.coolDown;
            }
        }
        //释放条件是否满足，在trigger的时候需要去判断它
        internal bool IsPossible
        {
            get
            {
                // Rolls again on every read, so two reads can disagree.
                return this.source.Random.RandomBoolean(this.config.triggerPossibility);
            }
        }
        //是否已经就绪
        internal bool IsReady
        {
            get
            {
                return this.state == State.ready;
            }
        }
        //作为HUD显示用的CD
        public float CDRate
        {
            get
            {
                // Example: a coolDownTime of 4 with 1 second counted gives 0.25, and
                // CoolDownTimeLeft gives 3.
                float rate = currentCDTime / this.config.coolDownTime;
                if (rate < 0)
                {
                    return 0;
                }
                if (rate > 1)
                {
                    return 1;
                }
                return rate;
            }
        }
        public float CoolDownTimeLeft
        {
            get
            {
                float left = this.config.coolDownTime - currentCDTime;
                if (left < 0)
                {
                    left = 0;
                }
                return left;
            }
        }

        public virtual float EstimateReadyWaitTime
        {
            get
            {
                return CoolDownTimeLeft;
            }
        }

        public int Type
        {
            get
            {
                return this.config.type;
            }
        }
        public int Level
        {
            get
            {
                return this.config.level;
            }
        }
        public bool IsAttackToLaunch
        {
            get
            {
                return this.config.triggerType == SpellConfig.TriggerType.attackToLaunch;
            }
        }
        public bool IsTapToLaunch
        {
            get
            {
                return this.config.triggerType == SpellConfig.TriggerType.tapToLaunch;
            }
        }
        public bool IsPassive
        {
            get
            {
                return this.config.triggerType == SpellConfig.TriggerType.passive;
            }
        }
        public SpellConfig.TriggerType TriggerType
        {
            get
            {
                return this.config.triggerType;
            }
        }
        public int AttackId
        {
            get
            {
                return attackTimeControll.Id;
            }
        }
        public float AttackTotalTime
        {
            get
            {
                return attackTimeControll.TotalTime;
            }
        }
        public float AttackDoTime
        {
            get
            {
                return attackTimeControll.DoTime;
            }
        }
        public Warrior[] TraceTargets
        {
            get
            {
                return traceTargets;
            }
        }

        public Army TargetArmy
        {
            get
            {
                return this.config.GetTargetArmy(this.source);
            }
        }

        public void SetTraceTargets(Warrior[] targets)
        {
            // A null or empty array falls back to the config's own search. The first target's
            // position becomes the attack point, which an aoe ExecuteAttack uses. A non-null
            // result must have at least one entry.
            traceTargets = targets;
            if (traceTargets == null || traceTargets.Length == 0)
            {
                traceTargets = config.FindTraceTargets(source);
            }
            if (traceTargets != null)
            {
                attackX = traceTargets[0].x;
                attackY = traceTargets[0].y;
            }
        }
        /// <summary>
        /// 是否有可打击的目标
        /// </summary>
        public bool HasTraceTargets
        {
            get
            {
                // A passing trace-type branch with targets is enough; otherwise only a trace-type
                // own config can report targets.
                if (branchSpells != null)
                {
                    foreach (BranchSpell branchSpell in branchSpells)
                    {
                        if (branchSpell.spell.config.executeType == SpellConfig.SpellExecuteType.trace && branchSpell.Pass && branchSpell.spell.config.FindTraceTargets(source) != null)
                        {
                            return true;
                        }
                    }
                }

                if (config.executeType == SpellConfig.SpellExecuteType.trace)
                {
                    return config.FindTraceTargets(source) != null;
                }
                return false;
            }
        }

        public bool ValidState
        {
            get
            {
                // Usable when the warrior's spellable status is positive and no ban flag of this
                // config is on, and always while the warrior is already casting.
                if (source.SpellableStatus > 0 && !source.IsAnyFlagOn(config.banFlags))
                {
                    return true;
                }
                if (source.IsSpelling)
                {
                    //施法中始终可以
                    return true;
                }
                return false;
            }
        }

        //创建一个spell
        internal static Spell Create(SpellConfig config, Warrior source)
        {
            Spell spell;
            // Tap-launched configs get a BigSpell for energy handling.
            if (config.triggerType == SpellConfig.TriggerType.tapToLaunch)
            {
                spell = new BigSpell(config, source);
            }
            else
            {
                spell = new Spell(config, source);
            }
            spell.spellBehavior = source.spellBehavior;
            return spell;
        }

        /// <summary>
        /// 临时改变技能等级
        /// </summary>
        /// <param name="delta"></param>
        /// <param name="duration"></param>
        internal void DeltaLevel(int delta, float duration)
        {
            // The level changes at once. With a positive duration the change is queued so that
            // Update later undoes it by the same delta; otherwise it stays. Because reverts are
            // relative, overlapping changes unwind on their own: level 3 raised by 2 for 5s and by
            // 1 for 2s is 6, then 5 after 2s, then 3 after 5s.
            DeltaLevel(delta);
            if (duration > 0)
            {
                if (deltaEffects == null)
                {
                    deltaEffects = new CompactArray<SpellDeltaEffect>();
                }
                deltaEffects.Add(new SpellDeltaEffect(delta, duration));
            }
        }

        private void DeltaLevel(int delta)
        {
            // Cooldown progress and state are kept; only the config is replaced.
            SetConfig(ConfigsManager.Instance.GetSpellConfig(config.type, config.level + delta));
        }

        private void SetConfig(SpellConfig config)
        {
            this.config = config;
            // Branch spells are rebuilt at the new level only when the new config lists branches.
            attackTimeControll = new AttackTimeControll(config.attackTimes);
            if (config.branchs != null && config.branchs.Length > 0)
            {
                branchSpells = new BranchSpell[config.branchs.Length];
                for (int i = 0; i < branchSpells.Length; i++)
                {
                    branchSpells[i] = new BranchSpell(config.branchs[i], this.config.level, source);
                }
            }
        }

        public virtual void PrepareStart()
        {
            if (TestReady())
            {
                SetReady();
            }
            else
            {
                this.state = State.coolDown;
            }
        }

        protected virtual bool TestReady()
        {
            return CDRate >= 1;
        }

        public virtual void StartCoolDown()
        {
            this.currentCDTime = 0;
            this.state = State.coolDown;
            source.FireOnTriggerSpell();
        }

        public void SetIdle()
        {
            this.state = State.idle;
        }

        public void SetReady()
        {
            this.currentCDTime = config.coolDownTime;
            this.state = State.ready;
        }

        public void DeltaCDTime(float delta)
        {
            // State is re-evaluated after every change, so a negative delta can drop a ready spell
            // back to coolDown, and an idle spell moves to coolDown or ready.
            this.currentCDTime += delta;
            if (TestReady())
            {
                SetReady();
            }
            else
            {
                this.state = State.coolDown;
            }
        }

        public virtual void Update(float elapsedTime)
        {
            switch (this.state)
            {
                case State.coolDown:
                    DeltaCDTime(elapsedTime);
                    break;
            }

            if (deltaEffects != null)
            {
                int count = deltaEffects.Count;
                if (count > 0)
                {
                    bool isDirty = false;
                    for (int i = 0; i < count; i++)
                    {
                        SpellDeltaEffect effect = deltaEffects[i];
                        // Expired changes are reverted and their slots nulled, and the array is
                        // compacted once after the loop, so indices stay valid while it runs.
                        if (effect.Update(elapsedTime))
                        {
                            DeltaLevel(-effect.Delta);
                            deltaEffects.SetNull(i);
                            isDirty = true;
                        }
                    }
                    if (isDirty)
                    {
                        deltaEffects.Compact();
                    }
                }
            }
        }

        internal void ResetAutoDelay()
        {
            // A new delay between 0.4 and 0.8, which BigSpell adds to its ready-time estimate.
            autoDelay = source.Random.Random(0.4f, 0.8f);
        }

        internal bool ExecuteAttack()
        {
            // A ban flag aborts with false. Otherwise the attack goes out by execute type: trace
            // only when targets are stored, and aoe at the stored attackX/attackY. The config may
            // then chain an automatic spell.
            if (!source.IsAnyFlagOn(config.banFlags))
            {
                if (config.IsPassive)
                {
                    //被动技
                    TriggerPassive(source, config, passiveDuration, null);
                }
                else
                {
                    switch (config.executeType)
                    {
                        case SpellConfig.SpellExecuteType.trace:
                            if (traceTargets != null && traceTargets.Length > 0)
                            {
                                this.config.StartTraceAction(this.source, traceTargets);
                            }
                            break;
                        case SpellConfig.SpellExecuteType.rush:
                            this.config.StartRushAction(this.source);
                            break;
                        case SpellConfig.SpellExecuteType.aoe:
                            this.config.StartAOEAction(this.source, attackX, attackY);
                            break;
                    }
                }
                config.TryTriggerAutoSpell(source);
            }
            else
            {
                traceTargets = null;
                return false;
            }
            // Targets are cleared on both paths, so the next attack must find them again.
            traceTargets = null;
            return true;
        }
        internal bool FindAOETarget(Warrior source)
        {
            // The out parameters write attackX and attackY even when nothing is found.
            return config.FindAOETarget(source, out attackX, out attackY) != null;
        }

        internal Spell GetActualSpell()
        {
            // Returns null when banned. Otherwise branches are tried in order and resolved
            // recursively: the first passing branch whose resolution is not null wins, and if none
            // does, this spell is used.
            if (!source.IsAnyFlagOn(config.banFlags))
            {
                if (branchSpells != null)
                {
                    foreach (BranchSpell branchSpell in branchSpells)
                    {
                        if (branchSpell.Pass)
                        {
                            Spell sp = branchSpell.spell.GetActualSpell();
                            if (sp != null)
                            {
                                return sp;
                            }
                        }
                    }
                }
                return this;
            }
            return null;
        }

        private int TriggerInternal()
        {
            // The timing entry is rolled again on every trigger. A missing target returns -2, the
            // same value as FailNoTarget; every other path returns 1, passive spells included.
            attackTimeControll.Reset(source.Random);
            switch (config.triggerType)
            {
                case SpellConfig.TriggerType.tapToLaunch:
                    //主动施放（常规技）
                    if (!InitiativeTrigger(true))
                    {
                        return -2;
                    }
                    break;
                case SpellConfig.TriggerType.attackToLaunch:
                    //主动施放（被动技）
                    if (!InitiativeTrigger(false))
                    {
                        return -2;
                    }
                    break;
                case SpellConfig.TriggerType.passive:
                    TriggerPassive(source, config, passiveDuration, null);
                    break;
            }
            return 1;
        }

        //大于0表示成功
        internal int Trigger()
        {
            int result;
            Spell spell = GetActualSpell();
            if (spell == null)
            {
                result = FailSilent;     //战士被封印了
            }
            else
            {
                // The resolved spell runs, but the cooldown, the BigSpell energy cost and Trigged
                // belong to this outer spell, so a firing branch leaves its own cooldown
                // untouched.
                result = spell.TriggerInternal();
                if (result > 0)
                {
                    StartCoolDown();
                    if (trigged != null)
                    {
                        trigged.Invoke();
                    }
                }
            }
            return result;
        }

        
        internal static void TriggerPassive(Warrior target, SpellConfig config, float duration, int[] flags)
        {
            // The revert action starts before the effects are applied; a duration of zero or less
            // makes it last without end.
            PassiveRevertAction passiveAction = target.ActionsPool.Allocate<PassiveRevertAction>(false);
            passiveAction.Start(target, duration, flags, config);
            if (duration <= 0)
            {
                passiveAction.SetInfinite();
            }
            foreach (EffectConfig effect in config.Effects)
            {
                effect.ExecutePassive(target);
            }
        } 

        protected bool HasTarget
        {
            get
            {
                if (branchSpells != null)
                {
                    foreach (BranchSpell branchSpell in branchSpells)
                    {
                        if (branchSpell.Pass && branchSpell.spell.HasTarget)
                        {
                            return true;
                        }
                    }
                }

                // The aoe search also stores the attack point; execute types with no search always
                // count as having a target.
                switch (config.executeType)
                {
                    case SpellConfig.SpellExecuteType.trace:
                        return config.FindTraceTargets(source) != null;
                    case SpellConfig.SpellExecuteType.aoe:
                        return FindAOETarget(source);
                    case SpellConfig.SpellExecuteType.rush:
                        return config.FindRushTarget(source);
                    default:
                        return true;
                }
            }
        }

        private bool InitiativeTrigger(bool isSpell)
        {
            switch (config.executeType)
            {
                case SpellConfig.SpellExecuteType.trace:
                    Warrior firstTarget = null;
                    if (traceTargets != null)
                    {
                        // Null or non-fighting targets are nulled in place, which also changes an
                        // array passed to SetTraceTargets. If some survive, they are copied in
                        // order into a shorter array. Example: [a, dead, b] becomes [a, b], and a
                        // is the first target.
                        int removeCount = 0;
                        for (int index = 0; index < traceTargets.Length; index++)
                        {
                            Warrior warrrior = traceTargets[index];
                            if (warrrior != null && warrrior.IsFighting)
                            {
                                if (firstTarget == null)
                                {
                                    firstTarget = warrrior;
                                }
                            }
                            else
                            {
                                traceTargets[index] = null;
                                removeCount++;
                            }
                        }
                        if (firstTarget == null)
                        {
                            traceTargets = null;
                        }
                        else if (removeCount > 0)
                        {
                            int index2 = 0;
                            Warrior[] tempTargets = new Warrior[traceTargets.Length - removeCount];
                            foreach (Warrior warrior in traceTargets)
                            {
                                if (warrior != null)
                                {
                                    tempTargets[index2++] = warrior;
                                }
                            }
                            traceTargets = tempTargets;
                        }
                    }

                    // With no survivors a fresh search runs, and its first result becomes the
                    // target.
                    if (traceTargets == null)
                    {
                        traceTargets = config.FindTraceTargets(source);
                    }
                    if (traceTargets != null)
                    {
                        if (firstTarget == null)
                        {
                            firstTarget = traceTargets[0];
                        }
                        attackX = firstTarget.x;
                        attackY = firstTarget.y;
                        source.StartAttack(this, isSpell, attackX, attackY, firstTarget);
                        return true;
                    }
                    return false;
                case SpellConfig.SpellExecuteType.aoe:
                    if (FindAOETarget(source))
                    {
                        source.StartAttack(this, isSpell, attackX, attackY, null);
                        return true;
                    }
                    return false;
                case SpellConfig.SpellExecuteType.rush:
                    // FindRushTarget returns only a bool, so rush passes attackX and attackY as
                    // they currently stand.
                    if (config.FindRushTarget(source))
                    {
                        source.StartAttack(this, isSpell, attackX, attackY, null);
                        return true;
                    }
                    return false;
                default:
                    // Execute types with no search start at once, with no target.
                    source.StartAttack(this, isSpell, attackX, attackY, null);
                    return true;
            }
        }
    }

    public class BigSpell : Spell
    {
        private float energyCost;
        private int spellStatus;

        internal BigSpell(SpellConfig config, Warrior source)
            : base(config, source)
        {
            // The cost scales with the source's energyReduceRate ability and is recomputed on each
            // Update.
            energyCost = config.energyCost * source.GetScaleDown(AbilityType.energyReduceRate);
        }

        /// <summary>
        /// fail reason
        /// </summary>
        public int Status
        {
            get
            {
                return spellStatus;
            }
        }

        public float EnergyRate
        {
            get
            {
                return spellBehavior.currentEnergy / energyCost;
            }
        }

        public override float EstimateReadyWaitTime
        {
            get
            {
                // Only energy is counted. Example: a cost of 50, energy 30, regeneration of 5 per
                // second and autoDelay 0.6 give 20 / 5 + 0.6 = 4.6. Exactly enough energy still
                // adds autoDelay, no regeneration reports 100, and a surplus gives 0.
                float energy = energyCost - spellBehavior.currentEnergy;
                //魔不够，需要也要等CD的，还有延迟触发
                if (energy >= 0)
                {
                    if (spellBehavior.energyRestorePerSec > 0)
                    {
                        return energy / spellBehavior.energyRestorePerSec + autoDelay;
                    }
                    else
                    {
                        return 100;
                    }
                }
                else
                {
                    return 0;
                }
            }
        }

        public override void PrepareStart()
        {
            // A new random delay is drawn before each start.
            ResetAutoDelay();
            base.PrepareStart();
        }

        public override void StartCoolDown()
        {
            // The amount spent also subtracts the flat energyReduce ability, which readiness does
            // not use. Example: cost 100, scale 0.8 and energyReduce 10 spend 70, while 80 is
            // needed to become ready.
            float cost = config.energyCost * source.GetScaleDown(AbilityType.energyReduceRate)
                - source.GetDynamicAbility(AbilityType.energyReduce);
            spellBehavior.DeltaEnergy(-cost);
            base.StartCoolDown();
        }

        public override void Update(float elapsedTime)
        {
            // The cost is refreshed before the base update, because DeltaCDTime tests readiness
            // against it.
            energyCost = config.energyCost * source.GetScaleDown(AbilityType.energyReduceRate);
            base.Update(elapsedTime);
            // -1 while not ready. When ready it takes the warrior's SpellableStatus, replaced by
            // FailSilent or FailNoTarget when that status is positive but a ban flag is on or no
            // target is found.
            this.spellStatus = -1;
            if (IsReady)
            {
                this.spellStatus = this.source.SpellableStatus;
                if (this.spellStatus > 0)
                {
                    if (source.IsAnyFlagOn(config.banFlags))
                    {
                        this.spellStatus = FailSilent;
                    }
                    else if (!HasTarget)
                    {
                        this.spellStatus = FailNoTarget;
                    }
                }
            }
        }

        internal void ReTest()
        {
            // A ready spell whose cooldown or energy falls short goes back to coolDown. Its
            // counter stays full, so a later Update makes it ready again once energy suffices.
            if (this.IsReady)
            {
                if (!this.TestReady())
                {
                    this.state = State.coolDown;
                }
            }
        }

        protected override bool TestReady()
        {
            // Both must be full, so a BigSpell in coolDown keeps re-testing energy on every Update
            // after its cooldown has finished.
            return CDRate >= 1 && EnergyRate >= 1;
        }
    }
}
