/*
 * Describes one spell at one level and turns it into battle actions. Lengths such as affect width
 * are stored as path-unit integers and exposed in engine units through BattleManager conversions.
 * The four extra slots are reused per spell kind: summon stats, rush duration and distance, or
 * parabola offsets. A caster first finds targets or a spot with FindTraceTargets, FindAOETarget or
 * FindRushTarget, then launches pooled weapon actions through the matching Start method, with
 * per-weapon delays taken from the repeat-delay array. Auto spells look up another config by type
 * and level and run it either silently or through the normal trigger path.
 */
namespace VALRORIO
{
	using System;
	using System.Collections.Generic;
	using VALRORIO;
	using VALRORIO.Actions;
	using VALRORIO.Configs;
	using VALRORIO.Data;
	using UnityEngine;

	namespace Configs
	{
		public class SpellConfig
		{
			#region Nested types

			public class AttackTime
			{
				public int id;
				public float possibility;
				public float doTime;
				public float totalTime;

				public AttackTime()
				{
				}

				public AttackTime(float doTime, float totalTime)
				{
					this.doTime = doTime;
					this.totalTime = totalTime;
				}

				public AttackTime(float doTime, float totalTime, int id, float possibility)
				{
					this.doTime = doTime;
					this.totalTime = totalTime;
					this.id = id;
					this.possibility = possibility;
				}
			}

			public class BranchSpellConfig
			{
				public global::VALRORIO.Configs.Conditions conditions;
				public int spellType;
			}

			public enum BounceType
			{
				straight,
				random
			}

			public enum ElementType
			{
				None = 0,
				Holy = 1,
				Dark = 2,
				Earth = 3,
				Water = 4,
				Fire = 5,
				Wood = 6,
				Metal = 7,
				Loong = 8,
				All = 9
			}

			public enum SpellExecuteType
			{
				trace,
				aoe,
				rush
			}

			public enum TargetPosition
			{
				front,
				random,
				arround,
				mostFront,
				parabola
			}

			public enum TargetPriority
			{
				random,
				hero,
				heroWeakest
			}

			public enum TargetPriority2
			{
				random,
				nearest,
				farthest
			}

			public enum TriggerType
			{
				tapToLaunch,
				attackToLaunch,
				passive,
				Buff
			}

			public enum WeaponRepeatType
			{
				sameSpot,
				random,
				randomOnce
			}

			// 判断条件
			// 技能种类：kind 的取值
			public static class Kind
			{
				public const int groundleaper = 4;
			}

			public class Conditions
			{
				public int[] heroIds;
				public int itemType;
				public int itemId;
				public int itemCount;
			}

			#endregion

			public int type;

			public int level;
			public float initialCD;
			public float coolDownTime;
			public TriggerType triggerType;
			public float triggerPossibility = 1.0f; // 出现概率

			public float extraShoot;
			internal int affectWidth;
			internal int affectHeight;
			/// <summary>
			/// Stored in path units and read in engine units through BounceRadius.
			/// </summary>
			internal int bounceRadius = 8;
			internal int weaponSpeed;
			internal int splashRadius; // use for bounce spell, the splash radius of bounce
			public float bouncePower = 1.0f; // bounce spell power decay after every bounce
			public float hurtDuration;

			public int kind;
			public TargetGroup targetGroup = TargetGroup.enemy;
			public AttackType attackType;
			public SpellExecuteType executeType;
			public TargetPosition targetPosition;
			public TargetPriority targetPriority;
			public TargetPriority2 targetPriority2;
			public ElementType elementType;
			public AttackTime[] attackTimes;
			public BranchSpellConfig[] branchs;
			public float energyCost = 1000.0f;
			public float delayTime;
			public bool isBad;
			public bool canBeDispeled;
			public BounceType bounceType;
			public int bounceCount;
			public WeaponRepeatType weaponRepeatType;
			/// <summary>
			/// Number of weapons launched per cast. Only SetRepeatDelayTime changes it, either to
			/// the delay array's length or back to 1.
			/// </summary>
			private int weaponsCount = 1;

			/// <summary>
			/// Per-weapon launch delays indexed by weapon. GetRepeatDelay gives 0 for any index
			/// past the end.
			/// </summary>
			private float[] weaponRepeatDelayTime;
			#region 升级用

			public float attackRate;
			public float apRate;
			public float extraDamage; // extra damage, maybe land protect effect will cancel it.
			// Customized property
			public double extra0;
			public double extra1;
			public double extra2;
			public double extra3;
			public int[] banFlags;
			public float interruptPower; // 打断强度
			public float steelArmorPower; // 硬直强度

			// auto launch
			public int autoSpellType;
			public int autoSpellLevel;
			public float autoSpellDuration; // 持续X秒后结束
			public float autoSpellDelay; // 延迟X秒释放，之后才开始计算持续时间

			private EffectConfig[] effects;
			private bool hasDamage;

			#endregion

			public SpellConfig()
			{
			}

			public SpellConfig(int type, int level)
			{
				this.type = type;
				this.level = level;
			}

			/// <summary>
			/// A single shared instance of each filter serves every spell config; targetFilter
			/// chooses among them by targetPriority2.
			/// </summary>
			internal static SpellTargetsFilter randomFilter = new RandomFilter();
			internal static SpellTargetsFilter farthestFirstFilter = new FarthestFirstFilter();
			internal static SpellTargetsFilter nearestFirstFilter = new NearestFirstFilter();

			#region 属性

			public bool AttackEnemy
			{
				get { return targetGroup == TargetGroup.enemy; }
			}

			public bool HasDamage
			{
				get { return hasDamage; }
			}

			public bool IsPassive
			{
				get { return triggerType == TriggerType.passive; }
			}

			public bool IsTapToLaunch
			{
				get { return triggerType == TriggerType.tapToLaunch; }
			}

			public float AffectWidth
			{
				// The value is stored as a path-unit integer, and get and set convert through
				// BattleManager, so callers work in engine units.
				get { return BattleManager.PathToEngine(affectWidth); }
				set { affectWidth = BattleManager.EngineToPath(value); }
			}

			public float AffectHeight
			{
				get { return BattleManager.PathToEngine(affectHeight); }
				set { affectHeight = BattleManager.EngineToPath(value); }
			}

			public float BounceRadius
			{
				get { return BattleManager.PathToEngine(bounceRadius); }
				set { bounceRadius = BattleManager.EngineToPath(value); }
			}

			public float WeaponSpeed
			{
				get { return BattleManager.PathToEngine(weaponSpeed); }
				set { weaponSpeed = BattleManager.EngineToPath(value); }
			}

			public float SplashRadius
			{
				get { return BattleManager.PathToEngine(splashRadius); }
				set { splashRadius = BattleManager.EngineToPath(value); }
			}

			public SpellConfig ShallowCopy()
			{
				// MemberwiseClone copies fields only, so arrays such as effects, attackTimes and
				// banFlags stay shared with the source until they are replaced.
				return (SpellConfig) MemberwiseClone();
			}

			public EffectConfig[] Effects
			{
				set
				{
					// Assigning also points each effect back at this spell and sets hasDamage once
					// any effect is a damage modifier. Assigning null leaves hasDamage as it was.
					effects = value;
					if (effects != null)
					{
						foreach (EffectConfig effect in effects)
						{
							effect.parentSpell = this;
							EffectConfig.Modifier type = effect.Type;
							if (type == EffectConfig.Modifier.damage)
							{
								hasDamage = true;
							}
						}
					}
				}
				get { return effects; }
			}

			// 召唤相关
			public int CallGhostType
			{
				// Summon spells read extra0 through extra3 as type, level, life and count. Type,
				// level and count are truncated to int.
				get { return (int) extra0; }
			}

			public int CallGhostLevel
			{
				get { return (int) extra1; }
			}

			public float CallGhostLife
			{
				get { return (float) extra2; }
			}

			public int CallGhostCount
			{
				get { return (int) extra3; }
			}

			// 移动技能相关

			internal float rushDuration
			{
				// Rush spells reuse extra0 as the duration, and PrepareRush writes it.
				get { return (float) extra0; }
			}

			internal int rushDistance
			{
				// extra1 holds the rush distance in engine units and is converted to path units on
				// every read.
				get { return BattleManager.EngineToPath((float) extra1); }
			}

			internal SpellTargetsFilter targetFilter
			{
				get
				{
					switch (targetPriority2)
					{
						case TargetPriority2.random:
							return randomFilter;
						case TargetPriority2.nearest:
							return nearestFirstFilter;
						case TargetPriority2.farthest:
							return farthestFirstFilter;
						default:
							// Any value outside the three defined cases yields null.
							return null;
						}
				}
			}

			#endregion

			public void SetExtra(double[] extraArray)
			{
				// Copies up to four values into extra0 through extra3 in order. Slots past the
				// array's length keep their previous values, and entries past the fourth are
				// ignored; for [2, 5] only extra0 and extra1 change.
				switch (extraArray.Length)
				{
					case 0:
						break;
					case 1:
						extra0 = extraArray[0];
						break;
					case 2:
						extra0 = extraArray[0];
						extra1 = extraArray[1];
						break;
					case 3:
						extra0 = extraArray[0];
						extra1 = extraArray[1];
						extra2 = extraArray[2];
						break;
					default:
						extra0 = extraArray[0];
						extra1 = extraArray[1];
						extra2 = extraArray[2];
						extra3 = extraArray[3];
						break;
				}
			}

			public void SetRepeatDelayTime(float[] weaponRepeatDelayTime)
			{
				this.weaponRepeatDelayTime = weaponRepeatDelayTime;
				// A null or empty array means one weapon; otherwise there is one weapon per entry.
				// For example, [0, 0.2, 0.4] gives three weapons launched 0, 0.2 and 0.4 after
				// delayTime.
				if (weaponRepeatDelayTime != null && weaponRepeatDelayTime.Length > 0)
				{
					weaponsCount = weaponRepeatDelayTime.Length;
				}
				else // default 1
				{
					weaponsCount = 1;
				}
			}

			public Army GetTargetArmy(Warrior source)
			{
				return GetTargetArmy(source.army);
			}

			// 移动技能

			public void PrepareRush(float rushDuration, float rushDistance)
			{
				// Turns this config into a rush spell by storing duration and distance in the
				// extra slots that rushDuration and rushDistance read back.
				executeType = SpellExecuteType.rush;
				extra0 = rushDuration;
				extra1 = rushDistance;
			}

			public Army GetTargetArmy(Army selfArmy)
			{
				// Only TargetGroup.self targets the caster's own army; every other group targets
				// the enemy.
				return targetGroup == TargetGroup.self ? selfArmy : selfArmy.enemy;
			}

			public Warrior[] Filter(Warrior source, List<Warrior> targets, int maxCount)
			{
				// Returns null when no target is wanted or none is offered. Otherwise the filter
				// chosen by targetPriority2 selects up to maxCount targets and is also given
				// targetPriority.
				if (maxCount <= 0 || targets.Count == 0)
				{
					return null;
				}
				return targetFilter.Filter(source, targets, targetPriority, maxCount);
			}

			public Warrior[] FindTraceTargets(Warrior source)
			{
				// Only trace spells pick targets here; aoe and rush spells get null.
				if (executeType != SpellExecuteType.trace)
				{
					return null;
				}
				Army targetArmy = GetTargetArmy(source.army);
				Warrior[] targets = null;
				// sameSpot asks for one target, which is then repeated on every weapon below.
				// Other repeat types ask for one target per weapon.
				int maxCount = weaponRepeatType == WeaponRepeatType.sameSpot ? 1 : weaponsCount;
				switch (targetPosition)
				{
					case TargetPosition.front:
						targets = targetArmy.GetFrontTargets(source, this, maxCount);
						break;

					case TargetPosition.random:
						targets = targetArmy.GetTraceRandomTargets(source, this, maxCount);
						break;

					case TargetPosition.arround:
						targets = targetArmy.GetRoundTargets(source, this, maxCount);
						break;
					case TargetPosition.mostFront:
						targets = targetArmy.GetMostFrontTargets(source, this, maxCount);
						break;
					case TargetPosition.parabola:
						targets = targetArmy.GetParabolaTargets(source, this, maxCount);
						break;
				}
				if (targets == null || targets.Length == 0)
				{
					return null;
				}
				// When fewer targets come back than there are weapons, the targets are cycled to
				// fill every weapon, except under randomOnce, which keeps one weapon per target
				// found. With five weapons and targets A and B, the result is A, B, A, B, A.
				if (targets.Length > 0 && targets.Length < weaponsCount && weaponRepeatType != WeaponRepeatType.randomOnce)
				{
					Warrior[] repeatTargets = new Warrior[weaponsCount];
					for (int i = 0, targetIndex = 0; i < weaponsCount; ++i)
					{
						repeatTargets[i] = targets[targetIndex++];
						if (targetIndex == targets.Length)
						{
							targetIndex = 0;
						}
					}
					targets = repeatTargets;
				}
				return targets;
			}

			internal void StartTraceAction(Warrior source, Warrior[] targets)
			{
				// Each target gets its own weapon action. The index i both tags the action and
				// picks its repeat delay.
				for (int i = 0; i < targets.Length; ++i)
				{
					Warrior target = targets[i];
					// The piercing chance is rolled per weapon from the caster's
					// throughAttackScale, so one cast can mix piercing and ordinary shots.
					float scale = source.GetDynamicAbility(AbilityType.throughAttackScale);
					bool through = source.Random.RandomBoolean(scale);
					WeaponAction weaponAction = CreateTraceAction(source, through);
					weaponAction.Index = i;
					weaponAction.Delay = delayTime + GetRepeatDelay(i);
					weaponAction.Start(source, target);
				}
			}

			private float GetRepeatDelay(int index)
			{
				if (weaponRepeatDelayTime != null && index < weaponRepeatDelayTime.Length)
				{
					return weaponRepeatDelayTime[index];
				}
				return 0;
			}

			internal void StartRushAction(Warrior source)
			{
				RushAction rushAction = source.ActionsPool.Allocate<RushAction>();
				// 当repeat weapons大于1时，所有技能同时生效，使用customize的方式加入一个所有技能全部生效的时间点
				if (weaponsCount > 1)
				{
					// Each delay is multiplied by 50 and truncated to a frame number, so delays of
					// 0, 0.25 and 0.5 give frames 0, 12 and 25.
					int[] executeFrames = new int[weaponsCount];
					for (int i = 0; i < weaponsCount; i++)
					{
						executeFrames[i] = (int) (GetRepeatDelay(i) * 50f);
					}
					rushAction.executeFrames = executeFrames;
					rushAction.executeType = ExecuteType.Customize;
				}
				else
				{
					// With a single weapon, the rush applies its effect once, when it finishes.
					rushAction.executeType = ExecuteType.OnFinished;
				}

				rushAction.Delay = delayTime;
				rushAction.sourceX = source.X;
				rushAction.sourceY = source.Y;
				rushAction.spellConfig = this;
				// rushDuration and rushDistance here are the properties that read extra0 and
				// extra1.
				rushAction.rushDuration = rushDuration;
				rushAction.rushDistance = rushDistance;
				rushAction.targetArmy = GetTargetArmy(source.army);
				rushAction.Start(source);
			}

			internal void GetParabolaPosition(Warrior source, out int targetX, out int targetY)
			{
				int rushDis = BattleManager.EngineToPath((float) extra0);
				int rushY = BattleManager.EngineToPath((float) extra1);
				// extra0 is a forward distance: left-side casters move right and others move left.
				// From x 100 with a 30-unit distance, the target x is 130 on the left side and 70
				// on the right. extra1 is added to y regardless of side.
				targetX = source.isLeftSide ? source.x + rushDis : source.x - rushDis;
				targetY = source.y + rushY;
			}

			internal bool FindRushTarget(Warrior source)
			{
				int attackX = source.x;
				int attackY = source.y;
				// The search box is affectWidth plus the rush distance wide. For front its centre
				// sits half that width beyond the leading edge, and for arround half that width
				// ahead of the caster's centre. Other positions centre it on the caster.
				int weaponAffectWidth = affectWidth + rushDistance;
				int weaponAffectHeight = affectHeight;
				switch (targetPosition)
				{
					case TargetPosition.front:
						attackX = source.isLeftSide ? source.right + weaponAffectWidth / 2 : source.left - weaponAffectWidth / 2;
						break;

					case TargetPosition.arround:
						attackX = source.isLeftSide ? source.x + weaponAffectWidth / 2 : source.x - weaponAffectWidth / 2;
						break;

					case TargetPosition.parabola:
						break;
				}
				// Only a null result from GetAOETargets counts as no target.
				return GetTargetArmy(source.army).GetAOETargets(source, attackX, attackY, weaponAffectWidth, weaponAffectHeight, this) != null;
			}

			internal Warrior[] FindAOETarget(Warrior source, out int targetX, out int targetY)
			{
				// The area starts centred on the caster, and arround keeps it there.
				targetX = source.x;
				targetY = source.y;
				switch (targetPosition)
				{
					case TargetPosition.front:
						// The area's centre sits half its width beyond the caster's leading edge.
						// A left-side caster with right edge 200 and affectWidth 40 gets centre
						// 220.
						targetX = source.isLeftSide ? source.right + affectWidth / 2 : source.left - affectWidth / 2;
						break;
					case TargetPosition.arround:
						break;
					case TargetPosition.parabola:
						GetParabolaPosition(source, out targetX, out targetY);
						break;
					case TargetPosition.mostFront:
						// mostFront returns the single front-most target itself without an area
						// query and moves only targetX to it, so targetY stays at the caster's y.
						Warrior[] mostFrontTargets = GetTargetArmy(source.army).GetMostFrontTargets(source, this, 1);
						if (mostFrontTargets != null && mostFrontTargets.Length > 0)
						{
							targetX = mostFrontTargets[0].x;
							return mostFrontTargets;
						}
						return null;
					case TargetPosition.random:
						// If no random spot can be found, the search aborts with null.
						if (!GetTargetArmy(source.army).GetRandomSpellSpot(out targetX, out targetY, source, this))
						{
							return null;
						}
						break;
				}
				return GetTargetArmy(source.army).GetAOETargets(source, targetX, targetY, affectWidth, affectHeight, this);
			}

			internal void StartAOEAction(Warrior source, int attackX, int attackY)
			{
				// One action is created per weapon, and attackX and attackY carry over between
				// iterations.
				for (int i = 0; i < weaponsCount; ++i)
				{
					UnTraceWeaponAction action = null;
					switch (targetPosition)
					{
						case TargetPosition.front:
							// front ignores the passed spot and builds its own geometry from the
							// caster.
							action = StartFrontAOEAction(source);
							break;
						case TargetPosition.random:
							// The first weapon uses the given spot. Later weapons pick a new
							// random spot under random and randomOnce, while sameSpot reuses the
							// last one.
							if (i != 0)
							{
								switch (weaponRepeatType)
								{
									case WeaponRepeatType.random:
									case WeaponRepeatType.randomOnce:
										GetTargetArmy(source.army).GetRandomSpellSpot(out attackX, out attackY, source, this);
										break;
								}
							}
							action = CreateUnTrace(source, source.X, source.Y, attackX, attackY, affectWidth, affectHeight);
							break;

						case TargetPosition.arround:
						case TargetPosition.mostFront:
						case TargetPosition.parabola:
							action = CreateUnTrace(source, source.X, source.Y, attackX, attackY, affectWidth, affectHeight);
							break;
					}
					if (action != null)
					{
						action.Delay = delayTime + GetRepeatDelay(i);
						action.Start(source);
					}
				}
			}

			internal void TryTriggerAutoSpell(Warrior source)
			{
				// A zero autoSpellType means no follow-up spell is set.
				if (autoSpellType == 0)
				{
					return;
				}
				if (autoSpellDelay > 0)
				{
					DelayedAction delayedAction = source.ActionsPool.Allocate<DelayedAction>(false);
					// The lambda runs after autoSpellDelay through a pooled DelayedAction. Both
					// paths cast silently with no explicit targets.
					delayedAction.Start(source, autoSpellDelay, () => AutoUseSpell(source, null, false, autoSpellType, autoSpellLevel, autoSpellDuration, true));
				}
				else
				{
					AutoUseSpell(source, null, false, autoSpellType, autoSpellLevel, autoSpellDuration, true);
				}
			}

			internal static void AutoUseSpell(Warrior source, Warrior[] targets, bool aoeFromTargets, int spellType, int spellLevel, float passiveDuration, bool silent)
			{
				// Configs are fetched by type and level, and an unknown pair does nothing.
				SpellConfig config = ConfigsManager.Instance.GetSpellConfig(spellType, spellLevel);
				if (config == null)
				{
					return;
				}
				Spell tempSpell = Spell.Create(config, source);
				// The created spell may resolve to another spell through GetActualSpell, and a
				// null result cancels the cast.
				Spell spell = tempSpell.GetActualSpell();
				if (spell == null)
				{
					return;
				}
				ExecuteAutoUseSpell(spell, targets, aoeFromTargets, passiveDuration, silent);
			}

			private static void ExecuteAutoUseSpell(Spell spell, Warrior[] targets, bool aoeFromTargets, float passiveDuration, bool silent)
			{
				bool isAOE = spell.config.executeType == SpellExecuteType.aoe;
				bool isTrace = spell.config.executeType == SpellExecuteType.trace;
				if (isTrace)
				{
					// 被动技能trace调用时，指的是直接选择指定目标作用
					spell.SetTraceTargets(targets);
				}
				spell.passiveDuration = passiveDuration; // <=0 无限
				spell.SetReady(); // force every spell is available, even in CD
				if (silent)
				{
					// 接trace时，指的是直接选择指定目标作用。
					if (isAOE)
					{
						// When aoeFromTargets is set and there is at least one target, the area is
						// searched around the first target instead of the caster. When
						// aoeFromTargets is false, targets is not read here.
						Warrior findSource = aoeFromTargets && targets.Length > 0 ? targets[0] : spell.source;
						if (!spell.FindAOETarget(findSource))
						{
							return;
						}
					}
					// Silent casts attack directly and skip Trigger. An AOE spell that finds no
					// target stops before attacking.
					spell.ExecuteAttack();
				}
				else
				{
					// Non-silent casts go through the spell's normal Trigger.
					spell.Trigger();
				}
			}

			private UnTraceWeaponAction StartFrontAOEAction(Warrior source)
			{
				int targetX;
				int frontX = source.isLeftSide ? source.right : source.left;
				int weaponAffectWidth;
				ExecuteType executeType;
				// A moving weapon has width 1 and flies from the caster's front edge to a point
				// affectWidth further on. A stationary weapon acts at one point once finished.
				if (weaponSpeed > 0)
				{
					// 使用移动中爆炸的，默认按一定距离爆炸
					weaponAffectWidth = 1;
					targetX = frontX + (source.isLeftSide ? affectWidth : -affectWidth);
					executeType = ExecuteType.Always; // triggered when passed a target
				}
				else
				{
					// width = 1表示横向全覆盖，与现有命名有点冲突
					if (affectWidth < 2)
					{
						// The clamp writes to this config's own field, so affectWidth stays at
						// least 2 for every later cast.
						affectWidth = 2;
					}
					weaponAffectWidth = affectWidth;
					// Source and target are the same point, half the width ahead of the front
					// edge. On the left side with right edge 200 and width 40, both are 220.
					frontX = targetX = frontX + (weaponAffectWidth / 2) * (source.isLeftSide ? 1 : -1);
					executeType = ExecuteType.OnFinished;
				}
				UnTraceWeaponAction action = CreateUnTrace(source, frontX, source.Y, targetX, source.Y, weaponAffectWidth, affectHeight);
				action.executeType = executeType;
				return action;
			}

			private UnTraceWeaponAction CreateUnTrace(Warrior source, int sourceX, int sourceY, int targetX, int targetY, int affectWidth, int affectHeight)
			{
				// The width and height parameters shadow the fields of the same name, so callers
				// choose the area, while speed always comes from weaponSpeed.
				UnTraceWeaponAction weaponAction = source.ActionsPool.Allocate<UnTraceWeaponAction>();
				weaponAction.sourceX = sourceX;
				weaponAction.sourceY = sourceY;
				weaponAction.targetX = targetX;
				weaponAction.targetY = targetY;
				weaponAction.affectWidth = affectWidth;
				weaponAction.affectHeight = affectHeight;
				weaponAction.speed = weaponSpeed;
				weaponAction.targetArmy = GetTargetArmy(source.army);
				weaponAction.spellConfig = this;
				return weaponAction;
			}

			private WeaponAction CreateTraceAction(Warrior source, bool through)
			{
				WeaponAction weaponAction;
				// Piercing shots always use a TraceThroughWeaponAction. Otherwise a zero
				// weaponSpeed selects a plain WeaponAction, and any other speed selects a
				// TraceWeaponAction that carries that speed.
				if (through)
				{
					TraceThroughWeaponAction traceThroughWeaponAction = source.ActionsPool.Allocate<TraceThroughWeaponAction>();
					traceThroughWeaponAction.speed = weaponSpeed;
					weaponAction = traceThroughWeaponAction;
				}
				else if (weaponSpeed == 0)
				{
					weaponAction = source.ActionsPool.Allocate<WeaponAction>();
				}
				else
				{
					TraceWeaponAction traceWeaponAction = source.ActionsPool.Allocate<TraceWeaponAction>();
					traceWeaponAction.speed = weaponSpeed;
					weaponAction = traceWeaponAction;
				}
				weaponAction.sourceX = source.X;
				weaponAction.sourceY = source.Y;
				weaponAction.spellConfig = this;
				return weaponAction;
			}
		}
	}
}
