/*
 * Holds one unit's battle state and steps it each frame: Update advances the effects, the ghost
 * timer and the spell cooldowns, then runs the state machine, where Act asks SpellBehavior for an
 * attack or steers the agent, and StartAttack, Interrupt and StartNextState move between states.
 * Damage flows from GetDamage, which turns the attacker's abilities into a number against the
 * target's armor and elements, through Damage, which applies shields and reports kills, to
 * DeltaHp, which clamps hp and queues the change. Abilities are a base table summed with effect
 * values, and flags are reference counts. The Army setter and InitiatePosition supply the battle
 * manager and agent that the stepping and position code read.
 */
using System;
using System.Collections.Generic;
using VALRORIO.Actions;
using VALRORIO.Configs;
using VALRORIO.Data;
using VALRORIO.Path;
using VALRORIO.Utils;

namespace VALRORIO
{
    /// <summary>
    /// One unit on the battlefield, stepped once a frame by its Army: it looks for a target with
    /// its spells, walks its path agent towards the nearest enemy while none is in range, plays
    /// the attack's wind-up, executes the spell at the attack's do time and returns to idle at its
    /// total time. Its abilities come from its config and level, plus the timed effects and the
    /// flags that spells put on it. Positions are in path units (BattleManager.GridToPathScale a
    /// grid), the box being the agent's slot.
    /// </summary>
    public class Warrior
    {
        /// <summary>
        /// Update dispatches on these; dead, win and lose end the fight, so IsFighting is false in
        /// them and Update returns at once.
        /// </summary>
        public enum State
        {
            idling,
            waiting,
            moving,
            attacking,
            spelling,
            hurting,
            rushing,
            hitback,
            stone,
            dead,
            win,
            lose,
        }

        public delegate void RunHandler();

        private readonly int id;
        internal readonly WarriorInfo warriorInfo;
        public readonly WarriorConfig config;
        internal Army army;
        internal BattleManager battleManager;
        internal bool isLeftSide;
        internal SpellBehavior spellBehavior;
        internal Bullet tempBullet = new Bullet();
        /// <summary>
        /// Holds position and slot on the path grid; InitiatePosition creates it, and every
        /// position member reads through it.
        /// </summary>
        internal Agent agent;

        /// <summary>
        /// Written directly by DeltaHp and OnInitiated; it can go below zero, as DeltaHp only
        /// floors it for immortal warriors.
        /// </summary>
        public float currentHp;
        internal float sortWeight;
        /// <summary>
        /// Running sum of each negative hp change DeltaHp applies, after clamping; heals never
        /// lower it.
        /// </summary>
        internal float deltaHpVerifier;

        private State state = State.idling;
        /// <summary>
        /// Frames since the last SetState; Update adds one before dispatching.
        /// </summary>
        private int stateFrame;
        /// <summary>
        /// Frame at which waiting, hurting, attacking or spelling ends; SetState zeroes it, so
        /// callers set it after SetState.
        /// </summary>
        private int stateTotalFrame;
        private int attackDoFrame;
        /// <summary>
        /// Keeps ExecuteAttack to a single call per attack, even though the attack state lasts many
        /// frames.
        /// </summary>
        private bool attackExecuted;
        /// <summary>
        /// True while this warrior holds a freeze request, so StopFreezing sends exactly one stop
        /// for each start.
        /// </summary>
        private bool freezing;
        private Spell currentSpell;
        private Warrior firstTraceTarget;
        /// <summary>
        /// Attack point in path units, turned into world units by WorldAttackX and WorldAttackZ.
        /// </summary>
        private int attackX;
        private int attackY;

        /// <summary>
        /// Base values; a type that is missing reads as 0 in GetDynamicAbility and DeltaAbility.
        /// </summary>
        private readonly Dictionary<AbilityType, float> abilities = new Dictionary<AbilityType, float>();
        /// <summary>
        /// One Effect per ability type, stacking all its timed parts; it leaves the table when its
        /// update ends, on dispel or on revert.
        /// </summary>
        private readonly Dictionary<AbilityType, Effect> effects = new Dictionary<AbilityType, Effect>();
        /// <summary>
        /// Counts how many sources hold each flag; a flag is on while it has an entry.
        /// </summary>
        private readonly Dictionary<int, int> flags = new Dictionary<int, int>();
        private readonly List<WarAction> actions = new List<WarAction>();
        private GhostBehaviour ghostBehaviour;
        /// <summary>
        /// Frames since StartFight; each multiple of BattleManager.FPS is a per-second tick.
        /// </summary>
        private int fightingFrame;

        internal event Action<Warrior, Bullet> OnStartBullet;
        internal event Action<Warrior, Bullet> OnHitBullet;
        internal event Action<Warrior, Bullet> OnBeforeDamage;
        internal event Action<Warrior, Bullet> OnKilled;
        public event Action<Warrior, Bullet> OnMiss;
        internal event Action<Warrior> OnNextState;
        internal event Action<Warrior> OnPerSecond;
        internal event Action<Warrior> OnTriggerSpell;
        /// <summary>
        /// Raised only through FireOnDeltaHp, whereas OnDetailedDeltaHp below fires inside DeltaHp
        /// as soon as hp changes.
        /// </summary>
        public event Action<Warrior, int, float, DamageType> OnDeltaHp;
        public event Action<Warrior, int, float, DamageType> OnDetailedDeltaHp;
        public event Action<Warrior, int, float> OnDeltaEnergy;
        public event Action<Warrior, int, float, DamageType> OnTheoryDamage;
        public event Action<State, State> OnStateChanged;
        public event Action<WarAction> OnStartAction;
        public event Action<int, AbilityType, float> OnAddEffect;
        public event Action<AbilityType> OnRemoveEffect;
        public event Action<int> OnFlagOn;
        public event Action<int> OnFlagOff;
        public event Action<int, int> BigSpellFailed;
        public event Action<int> SpellInterrupted;

        /// <summary>
        /// Army, battle manager and agent are not set yet; the Army setter and InitiatePosition
        /// supply them.
        /// </summary>
        internal Warrior(int id, WarriorInfo warriorInfo)
        {
            this.id = id;
            this.warriorInfo = warriorInfo;
            this.config = warriorInfo.config;
            this.spellBehavior = new SpellBehavior(this);
        }

        #region identity

        public int Id
        {
            get { return id; }
        }

        public int Type
        {
            get { return config.type; }
        }

        public int Level
        {
            get { return warriorInfo.level; }
        }

        public int Star
        {
            get { return warriorInfo.star; }
        }

        public WarriorInfo WarriorInfo
        {
            get { return warriorInfo; }
        }

        public WarriorConfig Config
        {
            get { return config; }
        }

        public WarriorCategory Category
        {
            get { return config.category; }
        }

        public bool IsHero
        {
            get { return config.IsHero; }
        }

        public bool IsSoldier
        {
            get { return config.IsSoldier; }
        }

        public bool IsSoldierOrHero
        {
            get { return config.IsSoldierOrHero; }
        }

        public bool IsWall
        {
            get { return config.IsWall; }
        }

        public Army Army
        {
            get { return army; }
            // Copies the battle manager and side from the army, so assigning null throws.
            set
            {
                army = value;
                battleManager = value.battleManager;
                isLeftSide = value.isLeftSide;
            }
        }

        public BattleManager BattleManager
        {
            get { return battleManager; }
        }

        internal BattleRandom Random
        {
            get { return battleManager.random; }
        }

        internal ActionsPool ActionsPool
        {
            get { return battleManager.actionsPool; }
        }

        public float InitialLeftGrid
        {
            get { return warriorInfo.leftGrid; }
        }

        public float InitialTopGrid
        {
            get { return warriorInfo.topGrid; }
        }

        public bool IsGhost
        {
            get { return ghostBehaviour != null; }
        }

        public Warrior GhostOwner
        {
            get { return ghostBehaviour != null ? ghostBehaviour.owner : null; }
        }

        /// <summary>
        /// Summoned ghosts are left out of the battle's dead list.
        /// </summary>
        public bool CountedToResult
        {
            get { return !IsGhost; }
        }

        #endregion

        #region state

        public State WarriorState
        {
            get { return state; }
        }

        /// <summary>
        /// Frames times the fixed frame time; 0 in idling and moving, which never set a total.
        /// </summary>
        public float StateTotalTime
        {
            get { return stateTotalFrame * BattleManager.FixedFrameTime; }
        }

        /// <summary>
        /// How fast the warrior's clips run: still while stone or faint.
        /// </summary>
        public float StateTimeScale
        {
            // Returns only 0 or 1.
            get { return HasEffect(AbilityType.stone) || HasEffect(AbilityType.faint) ? 0 : 1; }
        }

        public bool IsFighting
        {
            get { return state != State.dead && state != State.win && state != State.lose; }
        }

        public bool IsDead
        {
            get { return state == State.dead; }
        }

        public bool IsIdling
        {
            get { return state == State.idling; }
        }

        public bool IsMoving
        {
            get { return state == State.moving; }
        }

        public bool IsSpelling
        {
            get { return state == State.spelling; }
        }

        public bool IsRushing
        {
            get { return state == State.rushing; }
        }

        public bool IsHitBack
        {
            get { return state == State.hitback; }
        }

        /// <summary>
        /// True whenever hp is below MaxHp, which follows ability and effect changes.
        /// </summary>
        public bool IsHurt
        {
            get { return currentHp < MaxHp; }
        }

        public bool IsFaint
        {
            get { return HasEffect(AbilityType.faint); }
        }

        public bool IsImmortal
        {
            // Immortal either through a live immortal effect or through a positive immortal value.
            get { return HasEffect(AbilityType.immortal) || GetDynamicAbility(AbilityType.immortal) > 0; }
        }

        /// <summary>
        /// Positive when the warrior may cast; else the Spell.Fail* code that stops it.
        /// </summary>
        public int SpellableStatus
        {
            // Order matters: a warrior that is both stone and faint reports FailStone.
            get
            {
                if (!IsFighting) return Spell.FailUnknown;
                if (HasEffect(AbilityType.stone)) return Spell.FailStone;
                if (HasEffect(AbilityType.faint)) return Spell.FailFaint;
                return 1;
            }
        }

        public Spell CurrentSpell
        {
            get { return currentSpell; }
        }

        public int CurrentSpellType
        {
            get { return currentSpell != null ? currentSpell.Type : 0; }
        }

        public Warrior FirstTraceTarget
        {
            get { return firstTraceTarget; }
        }

        public Spell[] Spells
        {
            get { return spellBehavior.spells; }
        }

        public float Energy
        {
            get { return spellBehavior.currentEnergy; }
        }

        public float MaxEnergy
        {
            get { return spellBehavior.maxEnergy; }
        }

        public float EnergyRate
        {
            get { return spellBehavior.EnergyRate; }
        }

        public bool HasActions
        {
            get { return actions.Count > 0; }
        }

        /// <summary>
        /// Resets both frame counters, and locks the agent in every state except moving, so only
        /// Act unlocks it; listeners get the new state first, then the old.
        /// </summary>
        internal void SetState(State newState)
        {
            State oldState = state;
            state = newState;
            stateFrame = 0;
            stateTotalFrame = 0;
            if (newState != State.moving && agent != null)
            {
                agent.Locked = true;
            }
            if (OnStateChanged != null) OnStateChanged(newState, oldState);
        }

        public void StartIdle()
        {
            if (IsFighting) SetState(State.idling);
        }

        /// <summary>
        /// The total is set after SetState because SetState zeroes it.
        /// </summary>
        public void StartWait(float duration)
        {
            if (!IsFighting) return;
            SetState(State.waiting);
            stateTotalFrame = BattleManager.ToFrame(duration);
        }

        /// <summary>
        /// Returns to stone while a stone effect is still on, otherwise to idling; OnNextState
        /// fires before the change, so listeners still see the old state.
        /// </summary>
        public void StartNextState()
        {
            if (!IsFighting) return;
            StopFreezing();
            if (OnNextState != null) OnNextState(this);
            SetState(HasEffect(AbilityType.stone) ? State.stone : State.idling);
        }

        /// <summary>
        /// Zeroes fightingFrame, so per-second ticks count from this call.
        /// </summary>
        internal void StartFight()
        {
            fightingFrame = 0;
            SetState(State.idling);
        }

        /// <summary>
        /// Runs once every warrior of both armies stands on the field, so that passive spells and
        /// halos reach all of them.
        /// </summary>
        internal void LateStartFight()
        {
            spellBehavior.PrepareStart();
        }

        internal void Win()
        {
            if (IsDead) return;
            StopFreezing();
            SetState(State.win);
        }

        internal void Lose()
        {
            if (IsDead) return;
            StopFreezing();
            SetState(State.lose);
        }

        /// <summary>
        /// The spell is dropped before the state change so the pending ExecuteAttack can't run; the
        /// agent leaves the path grid, and the early return keeps the army from listing the warrior
        /// twice.
        /// </summary>
        public void StartDie()
        {
            if (IsDead) return;
            StopFreezing();
            currentSpell = null;
            spellBehavior.SetIdle();
            SetState(State.dead);
            if (agent != null) agent.Remove();
            if (army != null) army.AddToDead(this);
        }

        internal void SetGhost(Warrior owner, float life)
        {
            ghostBehaviour = new GhostBehaviour(owner, this, life);
        }

        #endregion

        #region update

        /// <summary>
        /// Order within a frame: effects, ghost, spell cooldowns, then the state step.
        /// </summary>
        public void Update()
        {
            if (!IsFighting) return;

            // Counted before UpdateEffects, so the first per-second tick falls on frame FPS, not
            // frame 0.
            fightingFrame++;
            UpdateEffects();
            if (ghostBehaviour != null)
            {
                // The check that follows covers the ghost step having ended the fight, so nothing
                // else runs for that warrior this frame.
                ghostBehaviour.Update(1);
                if (!IsFighting) return;
            }
            // The cooldown scale is passed in, so a higher coolDownScale speeds up both cooldowns
            // and the attack timing in StartAttack.
            spellBehavior.Update(BattleManager.FixedFrameTime, GetScale(AbilityType.coolDownScale));

            // Counted before the switch, so a state with a total of 3 frames ends on the third
            // Update after SetState.
            stateFrame++;
            switch (state)
            {
                case State.idling:
                case State.moving:
                    Act();
                    break;
                case State.waiting:
                case State.hurting:
                    if (stateFrame >= stateTotalFrame) StartNextState();
                    break;
                case State.stone:
                    if (!HasEffect(AbilityType.stone)) StartNextState();
                    break;
                case State.attacking:
                case State.spelling:
                    // The do-frame step comes before the end check, so an attack always executes
                    // before its state can end.
                    if (!attackExecuted && stateFrame >= attackDoFrame)
                    {
                        attackExecuted = true;
                        StopFreezing();
                        if (currentSpell != null) currentSpell.ExecuteAttack();
                    }
                    // The state is checked again because ExecuteAttack can kill the warrior or
                    // change its state, which StartNextState must not then overwrite.
                    if (IsFighting && (state == State.attacking || state == State.spelling) && stateFrame >= stateTotalFrame)
                    {
                        StartNextState();
                    }
                    break;
            }
        }

        /// <summary>
        /// Attacks when a spell finds its target, stands while targets are in range but no spell is
        /// ready, and else walks towards the nearest enemy.
        /// </summary>
        private void Act()
        {
            // Walls, and warriors that can't cast, stand idle without looking for targets.
            if (IsWall || SpellableStatus <= 0)
            {
                if (state != State.idling) SetState(State.idling);
                return;
            }
            // A positive result means an attack started; only a negative result, for a warrior
            // with move speed, leads to walking, and zero keeps it standing.
            int result = spellBehavior.TryTriggerByAttack(this);
            if (result > 0) return;
            Warrior target = result < 0 && config.moveSpeed > 0 ? spellBehavior.DefaultTargetArmy.GetNearestTarget(this) : null;
            if (target == null)
            {
                if (state != State.idling) SetState(State.idling);
                return;
            }
            if (state != State.moving) SetState(State.moving);
            // Speed is at least one path unit a frame, so a small or heavily slowed move speed
            // still advances.
            agent.speed = Math.Max(1, BattleManager.EngineToPath(config.moveSpeed * GetScale(AbilityType.moveSpeedScale)));
            agent.SetTarget(target.agent);
            // Unlocked after the move state is set, since every other state locks the agent.
            agent.Locked = false;
        }

        /// <summary>
        /// Turns the spell's timing into frames and enters the attack or spell state; Update then
        /// executes it at attackDoFrame and ends it at stateTotalFrame.
        /// </summary>
        internal void StartAttack(Spell spell, bool isSpell, int attackX, int attackY, Warrior firstTarget)
        {
            currentSpell = spell;
            firstTraceTarget = firstTarget;
            this.attackX = attackX;
            this.attackY = attackY;
            attackExecuted = false;
            SetState(isSpell ? State.spelling : State.attacking);
            float scale = GetScale(AbilityType.coolDownScale);
            // Times are divided by the cooldown scale: with coolDownScale 0.25 the scale is 1.25,
            // and a 0.5 s do time becomes 0.4 s before it is turned into frames.
            attackDoFrame = BattleManager.ToFrame(spell.AttackDoTime / scale);
            // Keeps the end at least one frame after the do frame: do 10 and total 8 become do 10,
            // total 11.
            stateTotalFrame = Math.Max(attackDoFrame + 1, BattleManager.ToFrame(spell.AttackTotalTime / scale));
            // Only a hero casting a spell freezes the battle; StopFreezing releases it on
            // execution, interruption, state end, stone or death.
            if (isSpell && IsHero)
            {
                freezing = true;
                battleManager.RequestStartFreeze();
            }
        }

        private void StopFreezing()
        {
            if (freezing)
            {
                freezing = false;
                battleManager.RequestStopFreeze();
            }
        }

        /// <summary>
        /// A hit that lands before the attack's do time, with an interrupt power above the steel
        /// armor, breaks the attack off.
        /// </summary>
        private void Interrupt(Bullet bullet, float hurtDuration)
        {
            // No hurt time, a null bullet, an ended fight or a rock config means no interruption.
            if (hurtDuration <= 0 || bullet == null || !IsFighting || config.rock) return;
            bool attacking = state == State.attacking || state == State.spelling;
            // Once the attack has executed, the hit can't break it off.
            if (attacking && attackExecuted) return;
            // Only idling, moving and attacks in wind-up can be broken; waiting, hurting and stone
            // are left alone.
            if (state != State.idling && state != State.moving && !attacking) return;
            if (!bullet.CanInterrupt(this)) return;
            // A broken spell is reported to the army and listeners before the state changes.
            if (state == State.spelling && currentSpell != null)
            {
                army.SpellInterrupt();
                if (SpellInterrupted != null) SpellInterrupted(currentSpell.Type);
            }
            StopFreezing();
            SetState(State.hurting);
            // Hurting lasts hurtDuration; Update then calls StartNextState.
            stateTotalFrame = BattleManager.ToFrame(hurtDuration);
        }

        /// <summary>
        /// Steps the actions once; tells whether none is left.
        /// </summary>
        public bool UpdateActions()
        {
            // Each action is stepped by one frame; the index steps back after a removal so the
            // next action isn't skipped.
            for (int i = 0; i < actions.Count; i++)
            {
                WarAction action = actions[i];
                action.Update(1);
                if (action.IsFinished)
                {
                    actions.RemoveAt(i--);
                    // Finished actions go back to the pool, so nothing may keep a reference to
                    // them.
                    ActionsPool.Recycle(action);
                }
            }
            return actions.Count == 0;
        }

        internal void AddAction(WarAction action)
        {
            // Adding the same action twice is ignored.
            if (!actions.Contains(action)) actions.Add(action);
        }

        public void ClearActions()
        {
            // Drops the actions without stepping or recycling them.
            actions.Clear();
        }

        /// <summary>
        /// Clears the duration of each passive revert action of that spell type; the actions stay
        /// in the list.
        /// </summary>
        internal void RemovePassiveSpell(int spellType)
        {
            foreach (WarAction action in actions)
            {
                PassiveRevertAction passive = action as PassiveRevertAction;
                if (passive != null && passive.config != null && passive.GetSpellType() == spellType)
                {
                    passive.ClearDuration();
                }
            }
        }

        private void UpdateEffects()
        {
            // True on every FPS-th fighting frame: with FPS 30, frames 30, 60, 90.
            bool perSecond = fightingFrame % BattleManager.FPS == 0;
            List<AbilityType> ended = null;
            foreach (Effect effect in effects.Values)
            {
                // Once a second, autoHp heals and poison hurts by the effect's value, credited to
                // the spell of its first duration, or 0 when it has none.
                if (perSecond && effect.Value != 0)
                {
                    if (effect.Type == AbilityType.autoHp)
                        DeltaHp(this, effect.Durations.First != null ? effect.Durations.First.Source : 0, effect.Value, DamageType.Normal);
                    else if (effect.Type == AbilityType.poison)
                        DeltaHp(this, effect.Durations.First != null ? effect.Durations.First.Source : 0, -effect.Value, DamageType.Normal);
                }
                // Ended types are collected and removed after the loop, because removing from a
                // dictionary while enumerating it throws.
                if (effect.Update(this, 1))
                {
                    if (ended == null) ended = new List<AbilityType>();
                    ended.Add(effect.Type);
                }
            }
            if (ended != null)
            {
                foreach (AbilityType type in ended) RemoveEffect(type);
            }
            if (perSecond && OnPerSecond != null) OnPerSecond(this);
        }

        #endregion

        #region position

        /// <summary>
        /// Same values as X and Y, under internal names.
        /// </summary>
        internal int x
        {
            get { return agent.X; }
        }

        internal int y
        {
            get { return agent.Y; }
        }

        public int X
        {
            get { return agent.X; }
        }

        public int Y
        {
            get { return agent.Y; }
        }

        internal int left
        {
            get { return agent.SlotLeft; }
        }

        internal int right
        {
            get { return agent.SlotRight; }
        }

        internal int top
        {
            get { return agent.SlotTop; }
        }

        internal int bottom
        {
            get { return agent.SlotBottom; }
        }

        /// <summary>
        /// Integer division: a slot 5 units tall has a half height of 2.
        /// </summary>
        internal int halfHeight
        {
            get { return (agent.SlotBottom - agent.SlotTop) / 2; }
        }

        /// <summary>
        /// The agent's interpolated position, used by the engine, screen and world positions below.
        /// </summary>
        public float InterpolateX
        {
            get { return agent.interpolateX; }
        }

        public float InterpolateY
        {
            get { return agent.interpolateY; }
        }

        public float EngineX
        {
            get { return BattleManager.PathToEngineX(agent.interpolateX); }
        }

        public float EngineLeft
        {
            get { return BattleManager.PathToEngineX(agent.SlotLeft); }
        }

        public float EngineTop
        {
            get { return BattleManager.PathToEngineY(agent.SlotTop); }
        }

        public float EngineWidth
        {
            get { return BattleManager.PathToEngine(agent.SlotRight - agent.SlotLeft); }
        }

        public float EngineHeight
        {
            get { return BattleManager.PathToEngine(agent.SlotBottom - agent.SlotTop); }
        }

        public float ScreenX
        {
            get { return battleManager.PathToScreenX(agent.interpolateX); }
        }

        public float ScreenY
        {
            get { return battleManager.PathToScreenY(agent.interpolateY); }
        }

        public float WorldX
        {
            get { return battleManager.PathToWorldX(agent.interpolateX); }
        }

        public float WorldZ
        {
            get { return battleManager.PathToWorldZ(agent.interpolateY); }
        }

        public float WorldAttackX
        {
            get { return battleManager.PathToWorldX(attackX); }
        }

        public float WorldAttackZ
        {
            get { return battleManager.PathToWorldZ(attackY); }
        }

        public float WorldMovingDirectionX
        {
            get { return IsMoving ? battleManager.EngineToWorldDirX(agent.XDirect) : 0; }
        }

        public float WorldMovingDirectionZ
        {
            get { return IsMoving ? battleManager.EngineToWorldDirZ(agent.YDirect) : 0; }
        }

        /// <summary>
        /// Flips the side when the battle is shown mirrored.
        /// </summary>
        public bool IsShowingLeft
        {
            get { return isLeftSide != battleManager.IsRevertShow; }
        }

        /// <summary>
        /// Places the warrior's agent on the path grid where its info puts it; the default
        /// spell's affected area is the distance at which it stops walking.
        /// </summary>
        internal void InitiatePosition()
        {
            int affectX = 0;
            int affectY = 0;
            Spell spell = spellBehavior.DefaultSpell;
            if (spell != null)
            {
                affectX = spell.config.affectWidth;
                affectY = spell.config.affectHeight;
            }
            // The default spell's affected size goes to the agent; a warrior without a default
            // spell gets 0 by 0.
            agent = battleManager.AddAgent(warriorInfo.GetPathLeft(isLeftSide, battleManager), warriorInfo.GetPathTop(),
                BattleManager.EngineToPath(warriorInfo.WidthGrid), BattleManager.EngineToPath(warriorInfo.HeightGrid), affectX, affectY);
        }

        internal void SetLeft(int pathLeft)
        {
            // The agent's penalty size is added to the given edge before moving; the top stays as
            // it is.
            agent.TranslateToLeftTop(pathLeft + agent.penaltySize, agent.LeftTop.top);
        }

        internal void SetTop(int pathTop)
        {
            // The penalty size is added here as well; the left stays as it is.
            agent.TranslateToLeftTop(agent.LeftTop.left, pathTop + agent.penaltySize);
        }

        internal void TransferTo(float x, float y)
        {
            agent.TranslateTo(x, y);
        }

        internal void MoveToNormalPosition()
        {
            agent.MoveToNormalPosition(!isLeftSide);
        }

        /// <summary>
        /// True when shifting by deltaX keeps the slot inside the battle bounds; the right edge may
        /// reach one past MaxPathX.
        /// </summary>
        internal bool InBattleArea(float deltaX)
        {
            float newLeft = agent.SlotLeft + deltaX;
            float newRight = agent.SlotRight + deltaX;
            return newLeft >= battleManager.MinPathX && newRight <= battleManager.MaxPathX + 1;
        }

        public bool HitTest(float engineX, float engineY)
        {
            // Edges count as hits, since all four comparisons are inclusive.
            return EngineLeft <= engineX && engineX <= EngineLeft + EngineWidth
                && EngineTop <= engineY && engineY <= EngineTop + EngineHeight;
        }

        internal int GetDistanceX(Warrior target)
        {
            // The gap between the two boxes, or 0 when they overlap: this box 10 to 20 and a
            // target at 25 to 30 give max(5, -20) = 5.
            int gap = Math.Max(target.left - right, left - target.right);
            return gap > 0 ? gap : 0;
        }

        internal int GetDistanceX(int pointX)
        {
            // 0 when the point lies inside this box's span, else the distance to the nearer edge.
            if (pointX < left) return left - pointX;
            if (pointX > right) return pointX - right;
            return 0;
        }

        internal int GetDistanceY(Warrior target)
        {
            int gap = Math.Max(target.top - bottom, top - target.bottom);
            return gap > 0 ? gap : 0;
        }

        internal int GetDistanceY(int pointY)
        {
            if (pointY < top) return top - pointY;
            if (pointY > bottom) return pointY - bottom;
            return 0;
        }

        internal int GetAbsoluteDistanceX(Warrior target)
        {
            return Math.Abs(target.x - x);
        }

        internal int GetAbsoluteDistanceY(Warrior target)
        {
            return Math.Abs(target.y - y);
        }

        internal int GetAbsoluteDistance(Warrior target)
        {
            int dx = target.x - x;
            int dy = target.y - y;
            // Truncated to a whole number: dx 3 and dy 4 give 5, dx 1 and dy 1 give 1.
            return (int)Math.Sqrt(dx * dx + dy * dy);
        }

        internal int GetPathDistance(Warrior target)
        {
            Int2 distance = agent.GetPathDistance(target.agent);
            // Sums the absolute parts of the agent's path distance, as a Manhattan distance.
            return Math.Abs(distance.x) + Math.Abs(distance.y);
        }

        internal bool IsYIntersect(Warrior target)
        {
            // Boxes that only touch at an edge don't count: top equal to the target's bottom gives
            // false.
            return !(top >= target.bottom || bottom <= target.top);
        }

        internal bool IsYIntersect(int centerY, int otherHalfHeight)
        {
            // Compares centres with a strict bound, so half heights that sum exactly to the gap
            // don't intersect.
            return Math.Abs(y - centerY) < halfHeight + otherHalfHeight;
        }

        internal bool IsTargetValid(Warrior target)
        {
            return target != null && target != this && target.IsFighting;
        }

        internal bool IsTargetInRoundRange(Warrior target, int radius)
        {
            return GetAbsoluteDistance(target) <= radius;
        }

        /// <summary>
        /// A friend on the same rows, ahead of this warrior in its army's direction.
        /// </summary>
        internal bool IsFriendStraightfront(Warrior target)
        {
            // A left-side army faces increasing x, so its front is larger x; the right side's is
            // smaller x.
            return IsYIntersect(target) && (isLeftSide ? target.x > x : target.x < x);
        }

        internal bool IsFriendStraightBack(Warrior target)
        {
            return IsYIntersect(target) && (isLeftSide ? target.x < x : target.x > x);
        }

        /// <summary>
        /// Whether the target touches this warrior's side that faces the given direction.
        /// </summary>
        internal bool IsTouchedBack(Warrior target, bool leftDirection)
        {
            if (!IsYIntersect(target)) return false;
            // The target must share rows, sit on the named side of this warrior's centre, and
            // reach or overlap this box's edge there.
            return leftDirection ? target.x < x && target.right >= left : target.x > x && target.left <= right;
        }

        internal List<Warrior> GetRoundFriends(int radius)
        {
            List<Warrior> friends = army.GetRoundWarriors(this, radius);
            // The army's round search includes this warrior, which is taken back out.
            friends.Remove(this);
            return friends;
        }

        /// <summary>
        /// The next warrior a bouncing weapon flies to from this one: another of this warrior's
        /// army within the spell's bounce radius.
        /// </summary>
        internal Warrior GetBouncyTarget(Warrior source, SpellConfig spellConfig)
        {
            return army.GetRandomRoundWarrior(this, spellConfig.bounceRadius, true);
        }

        #endregion

        #region abilities

        /// <summary>
        /// The abilities from the warrior's config, level and star, one for each type it has.
        /// </summary>
        public Ability[] Abilities
        {
            get
            {
                // A new array each call, so changing it leaves the warrior untouched.
                List<Ability> list = new List<Ability>();
                foreach (KeyValuePair<AbilityType, float> pair in abilities)
                {
                    list.Add(new Ability(pair.Key, pair.Value));
                }
                return list.ToArray();
            }
        }

        /// <summary>
        /// Rebuilds the base table: the five formula abilities from level and star, then the
        /// config's flat abilities added on top.
        /// </summary>
        internal virtual void UpdateAbilities()
        {
            abilities.Clear();
            int level = warriorInfo.level;
            int star = warriorInfo.star;
            foreach (AbilityType type in new[] { AbilityType.hp, AbilityType.attack, AbilityType.ap, AbilityType.physicalArmor, AbilityType.magicArmor })
            {
                abilities[type] = config.GetFomula(type, level, star);
            }
            DeltaAbilities(config.abilities);
        }

        protected void DeltaAbilities(Ability[] deltas)
        {
            if (deltas == null) return;
            foreach (Ability ability in deltas)
            {
                DeltaAbility(ability.type, ability.value);
            }
        }

        /// <summary>
        /// A missing type starts from 0; a maxEnergy change is also passed to the spell behaviour.
        /// </summary>
        internal void DeltaAbility(AbilityType type, float value)
        {
            float old;
            abilities.TryGetValue(type, out old);
            abilities[type] = old + value;
            if (type == AbilityType.maxEnergy) spellBehavior.DeltaMaxEnergy(value);
        }

        /// <summary>
        /// Spells are set up before hp, since MaxHp may depend on abilities their setup changes.
        /// </summary>
        internal void OnInitiated(ArmyInfo armyInfo)
        {
            spellBehavior.SetConfigs(warriorInfo.GetSpells());
            spellBehavior.OnInitiated();
            currentHp = MaxHp;
            // A positive server hp below max replaces it: max 1000 and server hp 400 give 400,
            // server hp 0 gives 1000.
            if (warriorInfo.serverHp > 0 && warriorInfo.serverHp < currentHp)
            {
                currentHp = warriorInfo.serverHp;
            }
        }

        /// <summary>
        /// The base ability plus what the effects on the warrior add.
        /// </summary>
        public float GetDynamicAbility(AbilityType type)
        {
            float value;
            abilities.TryGetValue(type, out value);
            Effect effect;
            // The effect's value, summed over all its stacks, is added to the base.
            if (effects.TryGetValue(type, out effect)) value += effect.Value;
            return value;
        }

        /// <summary>
        /// The ability with its scale applied, for the five that have one.
        /// </summary>
        public float GetRealAbility(AbilityType type)
        {
            switch (type)
            {
                case AbilityType.hp:
                    // Max hp is base hp times its scale plus a flat bonus: hp 1000, hpScale 0.2
                    // and maxHp 50 give 1250.
                    return GetDynamicAbility(AbilityType.hp) * GetScale(AbilityType.hpScale) + GetDynamicAbility(AbilityType.maxHp);
                case AbilityType.attack:
                    return GetDynamicAbility(AbilityType.attack) * GetScale(AbilityType.attackScale);
                case AbilityType.ap:
                    return GetDynamicAbility(AbilityType.ap) * GetScale(AbilityType.apScale);
                case AbilityType.physicalArmor:
                    return GetDynamicAbility(AbilityType.physicalArmor) * GetScale(AbilityType.physicalArmorScale);
                case AbilityType.magicArmor:
                    return GetDynamicAbility(AbilityType.magicArmor) * GetScale(AbilityType.magicArmorScale);
                default:
                    return GetDynamicAbility(type);
            }
        }

        public float GetShowingAbility(AbilityType type)
        {
            return GetRealAbility(type);
        }

        /// <summary>
        /// A value of 0.25 gives 1.25, and a value of -0.25 gives 0.75; it has no floor.
        /// </summary>
        public float GetScale(AbilityType type)
        {
            return 1 + GetDynamicAbility(type);
        }

        /// <summary>
        /// Clamped at 0: a value of 0.3 gives 0.7, and 1.2 gives 0.
        /// </summary>
        public float GetScaleDown(AbilityType type)
        {
            float scale = 1 - GetDynamicAbility(type);
            return scale < 0 ? 0 : scale;
        }

        public float MaxHp
        {
            get { return GetRealAbility(AbilityType.hp); }
        }

        public float CurrentHp
        {
            get { return currentHp; }
        }

        public float HpRate
        {
            get
            {
                float maxHp = MaxHp;
                // A max of 0 or less gives 0 instead of dividing.
                return maxHp > 0 ? currentHp / maxHp : 0;
            }
        }

        /// <summary>
        /// The rates come from the configured tables (ConfigsManager.Query*), plus the flat part.
        /// </summary>
        public float Critical
        {
            // The raw critical value is looked up in the configured table, then the absolute bonus
            // is added unchanged.
            get { return ConfigsManager.Instance.QueryCritical(GetDynamicAbility(AbilityType.critical)) + GetDynamicAbility(AbilityType.criticalAbs); }
        }

        public float Shoot
        {
            get { return ConfigsManager.Instance.QueryShoot(GetDynamicAbility(AbilityType.shoot)) + GetDynamicAbility(AbilityType.shootAbs); }
        }

        public float Miss
        {
            get { return ConfigsManager.Instance.QueryMiss(GetDynamicAbility(AbilityType.miss)) + GetDynamicAbility(AbilityType.missAbs); }
        }

        public float Tenacity
        {
            get { return ConfigsManager.Instance.QueryTenacity(GetDynamicAbility(AbilityType.tenacity)) + GetDynamicAbility(AbilityType.tenacityAbs); }
        }

        public float CurrentSteelArmorPower
        {
            get { return GetDynamicAbility(AbilityType.steelArmorPower); }
        }

        #endregion

        #region damage

        public float GetTotalAttack(float attackRate, float apRate, float extraDamage)
        {
            // Attack and ap are weighted separately by the spell's rates, then the flat extra is
            // added.
            return GetRealAbility(AbilityType.attack) * attackRate + GetRealAbility(AbilityType.ap) * apRate + extraDamage;
        }

        /// <summary>
        /// The attack against the target's armor of the attack's kind (armor a / (a + 100) of it
        /// is stopped), its elemental mastery against the resistance, and the critical strike's
        /// violence. A null target gives the damage before armor.
        /// </summary>
        internal float GetDamage(Warrior target, AttackType attackType, float attackRate, float apRate, float extraDamage,
            DamageType damageType, SpellConfig.ElementType elementType)
        {
            float damage = GetTotalAttack(attackRate, apRate, extraDamage);
            if (damageType == DamageType.Critical)
            {
                // Critical hits multiply by 1.5 plus violence: violenceScale 0.2 makes it 1.7.
                damage *= 1.5f + GetDynamicAbility(AbilityType.violenceScale);
            }
            if (target == null) return damage;

            bool physical = attackType == AttackType.physical;
            // The attacker's real physical or magic value pierces the matching armor before the
            // reduction.
            float armor = target.GetRealAbility(physical ? AbilityType.physicalArmor : AbilityType.magicArmor)
                - GetDynamicAbility(physical ? AbilityType.realPhysical : AbilityType.realMagic);
            if (armor > 0)
            {
                // Armor 50 keeps 100 / 150, about two thirds of the damage; armor at or below 0
                // leaves it unchanged.
                damage *= 100 / (armor + 100);
            }
            int element = (int)elementType;
            ConfigsManager configs = ConfigsManager.Instance;
            // One factor: 1 plus mastery minus resistance, each looked up in its table, for the
            // all group plus the bullet's element.
            damage *= 1 + configs.QueryElementMastery(GetElementAbility(AbilityType.holyMastery, element))
                - configs.QueryElementResistance(target.GetElementAbility(AbilityType.holyResistance, element));
            // The target's hurtScale raises or lowers it, and sturdyScale cuts it down to at most
            // nothing.
            damage *= target.GetScale(AbilityType.hurtScale) * target.GetScaleDown(AbilityType.sturdyScale);
            // Never negative, even when resistance exceeds mastery.
            return damage > 0 ? damage : 0;
        }

        /// <summary>
        /// The holy, dark, earth, water, fire, wood, metal and loong groups of four follow each
        /// other in AbilityType, with the all group after them.
        /// </summary>
        private float GetElementAbility(AbilityType holyType, int element)
        {
            const int count = 8;
            // Takes the all group member at the same offset from allMastery as holyType has from
            // holyMastery.
            float value = GetDynamicAbility((AbilityType)((int)AbilityType.allMastery + (int)holyType - (int)AbilityType.holyMastery));
            if (element > 0 && element <= count)
            {
                // Elements 1 to 8 step four types per element: element 3 reads holyType + 8. Other
                // elements get only the all group.
                value += GetDynamicAbility((AbilityType)((int)holyType + (element - 1) * 4));
            }
            return value;
        }

        /// <summary>
        /// Deals the damage to the target: shields take it first, damage free lowers it, and a
        /// hit with a hurt duration may break the target's attack off. Returns what the target
        /// lost.
        /// </summary>
        internal float Damage(int spellType, Bullet bullet, Warrior target, float damage, DamageType damageType, float hurtDuration)
        {
            // Immortal targets and non-positive damage end here, before shields are touched.
            if (target.IsImmortal || damage <= 0) return 0;
            // damageFree 0.3 leaves 70% of the damage.
            damage *= target.GetScaleDown(AbilityType.damageFree);
            Effect shield;
            // The shield absorbs first and the super shield takes what is left; each Sorb returns
            // the rest.
            if (target.effects.TryGetValue(AbilityType.shield, out shield)) damage = shield.Sorb(damage);
            if (target.effects.TryGetValue(AbilityType.superShield, out shield)) damage = shield.Sorb(damage);
            if (damage <= 0) return 0;

            // Remembered so a kill is reported only on the hit that takes hp from above 0 to 0 or
            // below.
            bool wasAlive = target.currentHp > 0;
            target.DeltaHp(this, spellType, -damage, damageType);
            if (wasAlive && target.currentHp <= 0)
            {
                if (OnKilled != null) OnKilled(this, bullet);
                float restore = GetDynamicAbility(AbilityType.energyRestorePerKill);
                if (restore > 0) DeltaEnergy(this, spellType, restore);
                float killToHeal = GetDynamicAbility(AbilityType.killToHeal);
                if (killToHeal > 0) DeltaHp(this, spellType, killToHeal, DamageType.Normal);
            }
            else
            {
                // Only a target that survives can be interrupted.
                target.Interrupt(bullet, hurtDuration);
            }
            // The damage after shields, before DeltaHp clamps hp.
            return damage;
        }

        internal void TheoryDamage(Warrior source, int spellType, float damage, DamageType damageType)
        {
            if (OnTheoryDamage != null) OnTheoryDamage(source, spellType, damage, damageType);
        }

        internal bool HasTheoryDamageListener()
        {
            return OnTheoryDamage != null;
        }

        /// <summary>
        /// Does nothing once the fight has ended for this warrior; death itself is not started
        /// here.
        /// </summary>
        public void DeltaHp(Warrior source, int spellType, float delta, DamageType damageType)
        {
            if (!IsFighting) return;
            float maxHp = MaxHp;
            float hp = currentHp + delta;
            if (hp > maxHp) hp = maxHp;
            // Immortal warriors that would drop below 0 keep 1 hp: 30 hp and a change of -50 leave
            // 1, so the change becomes -29.
            if (hp < 0 && IsImmortal) hp = 1;
            // The change is recomputed after clamping, so listeners and the queue see what was
            // really applied.
            delta = hp - currentHp;
            currentHp = hp;
            if (delta < 0) deltaHpVerifier += delta;
            // Queued for OnDeltaHp, which fires later through FireOnDeltaHp.
            battleManager.deltaHpManager.Queue(source, this, spellType, delta, damageType);
            if (OnDetailedDeltaHp != null) OnDetailedDeltaHp(source, spellType, delta, damageType);
        }

        internal void FireOnDeltaHp(Warrior source, int spellType, float delta, DamageType damageType)
        {
            if (OnDeltaHp != null) OnDeltaHp(source, spellType, delta, damageType);
        }

        internal void DeltaEnergy(Warrior source, int spellType, float delta)
        {
            spellBehavior.DeltaEnergy(delta);
            if (OnDeltaEnergy != null) OnDeltaEnergy(source, spellType, delta);
        }

        /// <summary>
        /// A bleed over time: the attack's part plus extraPercent of the target's max hp, plus
        /// delta, lost each second.
        /// </summary>
        internal float GetPoison(Warrior target, float attackRate, float apRate, float extraDamage, float extraPercent, float delta)
        {
            // Example: total attack 100, max hp 2000, extraPercent 0.01 and delta 5 give 125 a
            // second.
            return GetTotalAttack(attackRate, apRate, extraDamage) + target.MaxHp * extraPercent + delta;
        }

        internal float GetAutoHp(Warrior target, float attackRate, float apRate, float extraDamage, float extraPercent, float delta)
        {
            // Same sum as GetPoison, scaled by the target's healScale.
            return (GetTotalAttack(attackRate, apRate, extraDamage) + target.MaxHp * extraPercent + delta) * target.GetScale(AbilityType.healScale);
        }

        #endregion

        #region effects and flags

        private bool HasEffect(AbilityType type)
        {
            Effect effect;
            // An effect with no durations left counts as absent.
            return effects.TryGetValue(type, out effect) && !effect.Durations.IsEmpty;
        }

        public IEnumerable<Effect> Effects
        {
            get { return effects.Values; }
        }

        /// <summary>
        /// The effect is created on first use, then the new stack joins it.
        /// </summary>
        internal void AddEffect(int spellType, AbilityType type, float value, float duration, int[] flags)
        {
            Effect effect;
            if (!effects.TryGetValue(type, out effect))
            {
                effect = new Effect(type);
                effects[type] = effect;
            }
            effect.Add(this, spellType, value, duration, flags);
            if (type == AbilityType.maxEnergy) spellBehavior.DeltaMaxEnergy(value);
            if (OnAddEffect != null) OnAddEffect(spellType, type, value);
            // Stone takes hold at once, ending any freeze and any attack or movement, unless the
            // warrior is already stone.
            if (type == AbilityType.stone && IsFighting && state != State.stone)
            {
                StopFreezing();
                SetState(State.stone);
            }
        }

        private void RemoveEffect(AbilityType type)
        {
            effects.Remove(type);
            if (OnRemoveEffect != null) OnRemoveEffect(type);
        }

        /// <summary>
        /// Changes an ability for a while: the effect config names the ability, the amount and
        /// the duration (none lasts until reverted).
        /// </summary>
        internal void ChangeAttr(Warrior source, int spellType, EffectConfig effectConfig, float rate)
        {
            // Extra0 names the ability type, Extra1 times rate is the amount, and Extra2 is the
            // duration.
            AddEffect(spellType, (AbilityType)(int)effectConfig.Extra0, (float)effectConfig.Extra1 * rate, (float)effectConfig.Extra2, effectConfig.flags);
        }

        internal void RevertChangeAttr(EffectConfig effectConfig, float rate)
        {
            AbilityType type = (AbilityType)(int)effectConfig.Extra0;
            Effect effect;
            if (effects.TryGetValue(type, out effect))
            {
                // Takes out the stacks of the parent spell's type; the effect leaves the table
                // once it has none.
                effect.Remove(this, effectConfig.parentSpell.type, true);
                if (effect.Durations.IsEmpty) RemoveEffect(type);
            }
        }

        /// <summary>
        /// Takes off the bad effects, or the good ones, that have a duration.
        /// </summary>
        internal void Dispel(bool bad)
        {
            // Collected first, then removed, since removing while enumerating the dictionary
            // throws.
            List<AbilityType> ended = new List<AbilityType>();
            foreach (Effect effect in effects.Values)
            {
                if (effect.IsBad == bad && effect.Dispel(this)) ended.Add(effect.Type);
            }
            foreach (AbilityType type in ended) RemoveEffect(type);
        }

        internal void AddHalo(Halo halo)
        {
            // The halo applies and removes its own buff on this warrior.
            halo.Buff(this);
        }

        internal void RemoveHalo(Halo halo)
        {
            halo.Debuff(this);
        }

        internal void AddFlags(int[] newFlags)
        {
            if (newFlags == null) return;
            foreach (int flag in newFlags)
            {
                int count;
                flags.TryGetValue(flag, out count);
                // Each source adds one; OnFlagOn fires only on the change from 0 to 1, and a flag
                // repeated in the array counts twice.
                flags[flag] = count + 1;
                if (count == 0 && OnFlagOn != null) OnFlagOn(flag);
            }
        }

        internal void RemoveFlags(int[] oldFlags)
        {
            if (oldFlags == null) return;
            foreach (int flag in oldFlags)
            {
                int count;
                // Unknown flags are skipped; OnFlagOff fires when the last holder goes.
                if (flags.TryGetValue(flag, out count))
                {
                    if (count <= 1)
                    {
                        flags.Remove(flag);
                        if (OnFlagOff != null) OnFlagOff(flag);
                    }
                    else
                    {
                        flags[flag] = count - 1;
                    }
                }
            }
        }

        public bool IsFlagOn(int flag)
        {
            return flags.ContainsKey(flag);
        }

        public bool IsAnyFlagOn(int[] someFlags)
        {
            if (someFlags == null) return false;
            foreach (int flag in someFlags)
            {
                if (flags.ContainsKey(flag)) return true;
            }
            return false;
        }

        public IEnumerable<int> Flags
        {
            get { return flags.Keys; }
        }

        #endregion

        #region spells and events

        public Spell GetSpell(int spellType)
        {
            return spellBehavior.GetSpell(spellType);
        }

        public Spell GetSpellByIndex(int index)
        {
            return spellBehavior.GetSpellByIndex(index);
        }

        public bool HasSpell(int spellType)
        {
            return GetSpell(spellType) != null;
        }

        /// <summary>
        /// Events can only be raised inside their class, so these methods let other battle code
        /// raise them, and each does nothing without listeners.
        /// </summary>
        internal void FireOnStartBullet(Bullet bullet)
        {
            if (OnStartBullet != null) OnStartBullet(this, bullet);
        }

        internal void FireOnHitBullet(Bullet bullet)
        {
            if (OnHitBullet != null) OnHitBullet(this, bullet);
        }

        internal void FireOnBeforeDamage(Bullet bullet)
        {
            if (OnBeforeDamage != null) OnBeforeDamage(this, bullet);
        }

        internal void FireOnMissed(Bullet bullet)
        {
            if (OnMiss != null) OnMiss(this, bullet);
        }

        internal void FireOnTriggerSpell()
        {
            if (OnTriggerSpell != null) OnTriggerSpell(this);
        }

        internal void FireStartAction(WarAction action)
        {
            if (OnStartAction != null) OnStartAction(action);
        }

        internal void FireBigSpellFailed(int spellType, int failType)
        {
            if (BigSpellFailed != null) BigSpellFailed(spellType, failType);
        }

        #endregion
    }
}
