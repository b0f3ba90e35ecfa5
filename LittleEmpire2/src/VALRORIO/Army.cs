/*
 * Runs one side of a battle: the warriors on the field, its heroes, a queue of warriors not yet on
 * the field, halos, summoned ghosts and the dead. LoadArmy resets everything and splits the army's
 * warriors into those created at once and a sorted pending queue. ActivateWarriors later brings
 * queued warriors in once their position reaches the side's Edge. LateUpdate starts deaths, moves
 * dead warriors out of warriorsInBattle, recounts the living and asks the battle manager to finish
 * when nothing is left. The many target queries scan warriorsInBattle and reuse one scratch
 * targets list, which each clears before filling.
 */
namespace VALRORIO {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using VALRORIO.Configs;
	using VALRORIO.Data;
	using VALRORIO.Utils;

	public class Army : Updatable {

		#region static
		/// <summary>
		/// How far, in engine units, a warrior may still be short of Edge and yet count as ready.
		/// FillWarriors and ActivateWarriors both use it, so a warrior is treated the same way at
		/// load time and later.
		/// </summary>
		internal const int ActiveMargin = 2;
		/// <summary>
		/// In FillWarriors, a warrior that is not ready and whose engine left is not below
		/// MaxColumns minus this gap is dropped rather than queued.
		/// </summary>
		internal const float pendingGap = 1;
		/// <summary>
		/// Orders warriors by horizontal position first and then by topGrid, both ascending. For
		/// the left side the key is leftGrid minus WidthGrid: leftGrid 5 with width 2 gives 3,
		/// which sorts before leftGrid 6 with width 1, giving 5. The right side compares leftGrid
		/// alone. Equal on both keys gives 0.
		/// </summary>
		private class CompareWarriorInfo : IComparer<WarriorInfo> {
			private bool isLeftSide;

			public CompareWarriorInfo(bool isLeftSide) {
				this.isLeftSide = isLeftSide;
			}

			/// <summary>
			/// Returns only the sign of each float difference, because casting the difference to
			/// int would turn a gap such as 0.5 into a tie.
			/// </summary>
			public int Compare(WarriorInfo o1, WarriorInfo o2) {
				float delta;
				if (isLeftSide) {
					delta = o1.leftGrid - o1.WidthGrid - (o2.leftGrid - o2.WidthGrid);
				} else {
					delta = (o1.leftGrid - o2.leftGrid);
				}

				if (delta > 0) {
					return 1;
				} else if (delta < 0) {
					return -1;
				}

				delta = (o1.topGrid - o2.topGrid);
				if (delta > 0) {
					return 1;
				} else if (delta < 0) {
					return -1;
				}

				return 0;
			}
		}

		/// <summary>
		/// Update and LateUpdate do work only while Fighting. StartFight sets Fighting, and Win or
		/// Lose end it.
		/// </summary>
		private enum State {
			Fighting,
			Win,
			Lose,
		}

		/// <summary>
		/// Extra test used by GetTargets after IsPossibleTarget. Passing null accepts every
		/// possible target.
		/// </summary>
		private delegate bool ValidTarget(Warrior target);

		#endregion

		#region fields

		internal bool isLeftSide = false;
		internal Army enemy;
		internal BattleManager battleManager;
		internal CompactArray<Hero> heros;
		private CompactArray<Halo> halos;
		/// <summary>
		/// Warriors that died with actions still running. They are kept out of warriorsInBattle but
		/// still stepped by UpdateActions until their UpdateActions returns true.
		/// </summary>
		internal CompactArray<Warrior> hasActionButDeadWarriors;
		/// <summary>
		/// Infos of dead warriors that count toward the result, filled by AddToDead.
		/// </summary>
		internal List<WarriorInfo> deadWarriors;
		/// <summary>
		/// Chosen by UpdateMostFrontWarrior. It keeps its old value when no warrior is fighting.
		/// </summary>
		private Warrior mostFrontWarrior;
		private State state;
		private ArmyInfo armyInfo;
		/// <summary>
		/// cutEnergy and antiCutEnergy are sums over the warriors created in LoadArmy.
		/// GetSelfCutEnergy compares this army's anti value against the enemy's cut value.
		/// </summary>
		private float cutEnergy;
		private float antiCutEnergy;
		private bool someoneIsMoving;
		/// <summary>
		/// Set to the number of created warriors in LoadArmy. Each LateUpdate then recounts only
		/// living soldiers, heroes and monsters. GetTargets and GetNearestFrontTarget return null
		/// at once when it is zero or less.
		/// </summary>
		private int warriorsCount;
		private bool autoSpell;
		internal CompactArray<Warrior> warriorsInBattle = new CompactArray<Warrior>();
		/// <summary>
		/// Scratch list reused by the target queries. Each query clears it before use.
		/// </summary>
		private List<Warrior> targets;
		/// <summary>
		/// Maps each summoning warrior to its live ghosts. When the owner dies, LateUpdate starts
		/// every listed ghost dying.
		/// </summary>
		private Dictionary<Warrior, List<Warrior>> ghosts;
		private CompareWarriorInfo compareWarrior;
		/// <summary>
		/// Created on the first ghost summon: LeftCircle or RightCircle, depending on the side.
		/// </summary>
		private CirclePlaceFinder placeFinder;

		#endregion

		#region Constructors

		/// <summary>
		/// warriorsInBattle is created at its declaration. halos and placeFinder stay null until
		/// first needed.
		/// </summary>
		public Army(BattleManager battleManager, bool isLeft) {
			this.isLeftSide = isLeft;
			this.battleManager = battleManager;
			this.heros = new CompactArray<Hero>();
			this.hasActionButDeadWarriors = new CompactArray<Warrior>();
			this.deadWarriors = new List<WarriorInfo>();
			this.deadHeros = new CompactArray<Hero>();
			this.targets = new List<Warrior>();
			this.ghosts = new Dictionary<Warrior, List<Warrior>>();
			this.pendingWarriors = new CompactArray<WarriorInfo>();
			this.compareWarrior = new CompareWarriorInfo(isLeft);
		}

		#endregion

		#region Properties

		public ArmyInfo ArmyInfo {
			get {
				return armyInfo;
			}
		}

		public bool NoHeroLeft {
			get {
				return heros.IsEmpty;
			}
		}

		public Hero FirstHero {
			get {
				return heros.First;
			}
		}

		public Warrior MostFrontWarrior {
			get {
				return mostFrontWarrior;
			}
		}

		public CompactArray<Hero> Heros {
			get {
				return this.heros;
			}
		}

		public bool IsLeftSide {
			get {
				return isLeftSide;
			}
		}

		public List<WarriorInfo> DeadWarriors {
			get {
				return deadWarriors;
			}
		}

		internal CompactArray<Hero> deadHeros;
		public CompactArray<Hero> DeadHeros {
			get {
				return deadHeros;
			}
		}

		public bool SomeoneIsMoving {
			get {
				return someoneIsMoving;
			}
		}

		public int WarriorsCount {
			get { 
				return warriorsCount;
			}
		}

		public bool IsLost {
			get {
				return this.state == State.Lose;
			}
		}

		/// <summary>
		/// Kept sorted by compareWarrior. ActivateWarriors reads it from the front and stops at the
		/// first warrior that is not ready, so the order decides who may enter.
		/// </summary>
		private CompactArray<WarriorInfo> pendingWarriors;

		#endregion

		#region Action Properties

		/// <summary>
		/// Line that a warrior's engine left must reach before it is created: GridLeft for the left
		/// side, GridRight for the right.
		/// </summary>
		internal float Edge {
			get {
				return this.isLeftSide ? battleManager.GridLeft : battleManager.GridRight;
			}
		}

		internal Utils.BattleRandom Random {
			get {
				return this.battleManager.random;
			}
		}

		public BattleManager BattleManager {
			get {
				return this.battleManager;
			}
		}

		/// <summary>
		/// Engine left of the front queued warrior, or 0 when the queue is empty.
		/// </summary>
		internal float FirstPendingWarriorX {
			get {
				WarriorInfo first = pendingWarriors.First;
				if (first != null) {
					return first.GetEngineLeft(isLeftSide, battleManager);
				} else {
					return 0;
				}
			}
		}

		public bool IsAutoSpell {
			get {
				return autoSpell;
			}
		}

		public bool IsP { get; set; }

		private int spellInterruptCount = 0;

		public int SpellInterruptCount {
			get {
				return spellInterruptCount;
			}
		}

		#endregion

		#region Action Method

		/// <summary>
		/// Resets per-battle data so the object can be loaded again. state is not touched here,
		/// because StartFight sets it. warriorsInBattle is emptied through ClearActions.
		/// </summary>
		internal void Clear() {
			armyInfo = null;
			enemy = null;
			halos = null;
			mostFrontWarrior = null;
			autoSpell = false;
			spellInterruptCount = 0;
			warriorsCount = 0;
			heros.Clear();
			deadWarriors.Clear();
			deadHeros.Clear();
			targets.Clear();
			ghosts.Clear();
			pendingWarriors.Clear();
			ClearActions();
		}

		/// <summary>
		/// Stops the actions of dead and living warriors alike and then empties both lists. This
		/// also removes every warrior from the battle.
		/// </summary>
		public void ClearActions() {
			if (hasActionButDeadWarriors.Count > 0) {
				hasActionButDeadWarriors.Foreach(
					delegate (Warrior warrior) {
						if (warrior != null) {
							warrior.ClearActions();
						}
					});
				hasActionButDeadWarriors.Clear();
			}

			if (warriorsInBattle.Count > 0) {
				warriorsInBattle.Foreach(
					delegate (Warrior warrior) {
						if (warrior != null) {
							warrior.ClearActions();
						}
					});
				warriorsInBattle.Clear();
			}
		}

		/// <summary>
		/// Calls Clear first so nothing from an earlier battle remains. With a null armyInfo the
		/// army stays empty. The energy sums cover only the warriors created now, not the queued
		/// ones.
		/// </summary>
		public void LoadArmy(ArmyInfo armyInfo, Army enemy, bool isP) {
			Clear();
			this.IsP = isP;
			this.enemy = enemy;
			this.armyInfo = armyInfo;
			if (armyInfo != null) {
				FillWarriors(armyInfo.AllWarriors);
				this.warriorsCount = this.warriorsInBattle.Count;
				cutEnergy = 0;
				antiCutEnergy = 0;
				for (int i = 0; i < warriorsCount; i++) {
					Warrior warrior = warriorsInBattle[i];
					cutEnergy += warrior.GetDynamicAbility(AbilityType.cutEnergy);
					antiCutEnergy += warrior.GetDynamicAbility(AbilityType.antiCutEnergy);
				}
			}
		}

		public TechSegment GetTechSegment(int index) {
			if (armyInfo != null && armyInfo.TechSegments != null && index >= 0 && index < armyInfo.TechSegments.Length) {
				return armyInfo.TechSegments[index];
			}

			return null;
		}

		/// <summary>
		/// Runs StartFight on the warriors created by LoadArmy. Warriors entering later get it
		/// through WalkInBattle instead. Setting Fighting last lets Update and LateUpdate begin
		/// their work.
		/// </summary>
		internal void StartFight() {
			warriorsInBattle.Foreach(
				delegate(Warrior warrior) {
					warrior.StartFight();
				});
			this.UpdateMostFrontWarrior();

			this.state = State.Fighting;
		}

		internal void LateStartFight() {
			warriorsInBattle.Foreach(
				delegate(Warrior warrior) {
					warrior.LateStartFight();
				});
		}

		/// <summary>
		/// Example: enemy cut 10 and own anti 4 gives 6. Anti 12 gives 0, since the result is
		/// clamped at zero. Needs enemy to be set, as LoadArmy does.
		/// </summary>
		public float GetSelfCutEnergy() {
			float ret = enemy.cutEnergy - this.antiCutEnergy;
			if (ret < 0) {
				ret = 0;
			}
			return ret;
		}

		/// <summary>
		/// Returns the first living hero whose Type matches, or null.
		/// </summary>
		public Hero GetHero(int heroType) {
			for (int i = heros.Count, j = 0; j < i; j++) {
				Hero hero = heros.Get(j);
				if (hero.Type == heroType) {
					return hero;
				}
			}

			return null;
		}

		public bool IsEnemy(Warrior warrior) {
			return (!(isLeftSide == warrior.isLeftSide));
		}

		/// <summary>
		/// A negative level means the owner's level. Every ghost is placed by placeFinder around
		/// the owner's engine rectangle using the configured grid size. Each gets techIndex -1, is
		/// converted to path coordinates and is walked into battle at once. The owner's list entry
		/// is created even when count is 0.
		/// </summary>
		public void AddGhostWarrior(Warrior owner, int type, int level, float life, int count) {
			if (level < 0) {
				level = owner.Level;
			}
			List<Warrior> list;
			ghosts.TryGetValue(owner, out list);
			if (list == null) {
				list = new List<Warrior>();
				ghosts[owner] = list;
			}

			if (placeFinder == null) {
				if (isLeftSide) {
					placeFinder = new LeftCircle(battleManager);
				} else {
					placeFinder = new RightCircle(battleManager);
				}
			}
			WarriorConfig config = ConfigsManager.Instance.GetWarriorConfig(type, level);
			placeFinder.Initiate(owner.EngineLeft, owner.EngineTop, owner.EngineWidth, owner.EngineHeight, config.gridWidth, config.gridHeight);

			for (int i = 0; i < count; i++) {
				WarriorInfo warriorInfo = WarriorInfo.Create(type, level, 0);
				float engineLeft;
				float engineTop;
				placeFinder.Next(out engineLeft, out engineTop);

				warriorInfo.techIndex = -1;
				Warrior gw = this.CreateWarrior(warriorInfo, true);
				gw.SetGhost(owner, life);
				gw.SetLeft(BattleManager.EngineToPathX(engineLeft));
				gw.SetTop(BattleManager.EngineToPathY(engineTop));
				Warrior walkinBattle = this.WalkInBattle(gw);
				if (walkinBattle != null) {
					list.Add(walkinBattle);
				}
			}
		}

		/// <summary>
		/// Win and Lose set the final state, which stops further Update and LateUpdate work, and
		/// pass the result to every warrior on the field.
		/// </summary>
		internal void Win() {
			this.state = State.Win;
			warriorsInBattle.Foreach(
				delegate(Warrior warrior) {
					warrior.Win();
				});
		}

		internal void Lose() {
			this.state = State.Lose;
			warriorsInBattle.Foreach(
				delegate(Warrior warrior) {
					warrior.Lose();
				});
		}

		/// <summary>
		/// True when there is no armyInfo or no constraint checker.
		/// </summary>
		internal bool PassConstrains() {
			if (armyInfo != null && armyInfo.ConstrainChecker != null) {
                return armyInfo.ConstrainChecker.Pass(this);
            }

            return true;
        }

		/// <summary>
		/// A failed constraint check calls Finish with the opposite of this side's flag. Warriors
		/// are still updated this frame while state is Fighting. The count and Items array are read
		/// once, so warriors added during the loop wait until the next frame.
		/// </summary>
		public virtual void Update() {
			if(!PassConstrains()) {
				battleManager.Finish(!isLeftSide, true);
			}
			if (state == State.Fighting) {
				int i = this.warriorsInBattle.Count;
				Warrior[] warriorItems = this.warriorsInBattle.Items;
				for (int j = 0; j < i; j++) {
					warriorItems[j].Update();
				}
			}
		}

		/// <summary>
		/// Two passes keep the loop indexes stable. The first pass only reads and records, and the
		/// second nulls dead entries before Compact removes the gaps.
		/// </summary>
		internal void LateUpdate() {
			if (state == State.Fighting) {
				this.warriorsCount = 0;
				this.someoneIsMoving = false;
				bool warriorDied = false;

				int i = this.warriorsInBattle.Count;
				Warrior[] warriorItems = this.warriorsInBattle.Items;
				for (int j = 0; j < i; j++) {
					Warrior warrior = warriorItems[j];

					// A warrior whose hp has reached zero is told to start dying. The switch below
					// then acts on whatever state that leaves it in.
					if (warrior.currentHp <= 0) {
						warrior.StartDie();
					}

					WarriorCategory category = warrior.Category;
					Warrior.State s = warrior.WarriorState;
					switch (s) {
						case VALRORIO.Warrior.State.dead:
							warriorDied = true;

							// Warriors with unfinished actions are handed to
							// hasActionButDeadWarriors so UpdateActions keeps stepping them after
							// removal.
							if (warrior.HasActions) {
								hasActionButDeadWarriors.Add(warrior);
							}

							if (warrior.IsHero) {
								heros.Remove((Hero)warrior);
							}

							List<Warrior> list;
							ghosts.TryGetValue(warrior, out list);
							if (list != null && list.Count > 0) {
								foreach (Warrior warr in list) {
									warr.StartDie();
								}

								list.Clear();
							}

							// A dead ghost removes itself from its owner's list, so a later owner
							// death does not touch it again.
							if (warrior.IsGhost) {
								ghosts.TryGetValue(warrior.GhostOwner, out list);
								if (list != null) {
									list.Remove(warrior);
								}
							}
							break;
						default:
							// Only soldiers, heroes and monsters keep the army alive. A wall alone
							// counts as nothing.
							switch (category) {
								case WarriorCategory.Soldier:
								case WarriorCategory.Hero:
								case WarriorCategory.Monster:
									this.warriorsCount++;
									// Once one counted warrior is moving, the flag stays true for
									// the rest of the pass.
									if (!this.someoneIsMoving) {
										this.someoneIsMoving = warrior.IsMoving;
									}
									break;
								default:
									break;
							}

							break;
					}
				}

				if (warriorDied) {
					warriorItems = this.warriorsInBattle.Items;
					for (int j = 0; j < i; j++) {
						Warrior warrior = warriorItems[j];
						if (warrior.IsDead) {
							warriorsInBattle.SetNull(j);
						}
					}
					this.warriorsInBattle.Compact();
				}

				// Example: an army with one wall and one soldier and an empty queue finishes in
				// the frame its soldier dies, because the wall is not counted.
				if (this.warriorsCount == 0 && pendingWarriors.Count == 0) {
					this.battleManager.Finish(!this.isLeftSide, false);
				}

				this.UpdateMostFrontWarrior();
			}
		}

		/// <summary>
		/// The results of living warriors' UpdateActions are ignored. For dead warriors a true
		/// result drops them, and Compact then closes the gaps.
		/// </summary>
		public void UpdateActions() {
			int i = warriorsInBattle.Count;
			Warrior[] items = warriorsInBattle.Items;
			for (int j = 0; j < i; j++) {
				items[j].UpdateActions();
			}

			int k = hasActionButDeadWarriors.Count;
			items = hasActionButDeadWarriors.Items;
			for (int j = 0; j < k; j++) {
				if (items[j].UpdateActions()) {
					hasActionButDeadWarriors.SetNull(j);
				}
			}

			hasActionButDeadWarriors.Compact();
		}

		/// <summary>
		/// Example: on the left side with Edge 10 and ActiveMargin 2, a queued warrior at engine
		/// left 8.5 passes because it is at least 8, while one at 7 stops the loop and everything
		/// behind it waits. Passed slots are nulled and compacted once at the end.
		/// </summary>
		public void ActivateWarriors() {
			if (pendingWarriors.Count > 0) {
				bool activated = false;

				float edge = this.Edge;
				for (int i = pendingWarriors.Count, j = 0; j < i; ++j) {
					WarriorInfo warriorInfo = pendingWarriors[j];

					bool predicate;
					if (isLeftSide) {
						predicate = (warriorInfo.GetEngineLeft(isLeftSide, battleManager) >= edge - ActiveMargin);
					} else {
						predicate = (warriorInfo.GetEngineLeft(isLeftSide, battleManager) <= edge + ActiveMargin);
					}

					if (predicate) {
						activated = true;

						Warrior warrior = this.CreateWarrior(warriorInfo, false);
						WalkInBattle(warrior);

						pendingWarriors.SetNull(j);
					} else {
						break;
					}
				}

				if (activated) {
					pendingWarriors.Compact();
				}
			}
		}

		/// <summary>
		/// Returns the first warrior in list order whose own hit test accepts the point.
		/// </summary>
		public Warrior HitTest(float x, float y) {
			if (warriorsInBattle != null) {
				int i = warriorsInBattle.Count;
				Warrior[] warriorItems = this.warriorsInBattle.Items;
				for (int j = 0; j < i; j++) {
					Warrior warrior = warriorItems[j];
					if (warrior.HitTest(x, y)) {
						return warrior;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Builds a new list on each call, so the result is not affected by later queries.
		/// </summary>
		public List<Warrior> GetRoundWarriors(Warrior centerWarrior, int radius) {
			List<Warrior> ret = new List<Warrior>();
			int i = warriorsInBattle.Count;
			Warrior[] warriorItems = this.warriorsInBattle.Items;
			for (int j = 0; j < i; j++) {
				Warrior target = warriorItems[j];
				if (centerWarrior.IsTargetValid(target) && centerWarrior.IsTargetInRoundRange(target, radius)) {
					ret.Add(target);
				}
			}

			return ret;
		}

		public bool HasFrontFriends(Warrior source) {
			int i = warriorsInBattle.Count;
			Warrior[] warriorItems = this.warriorsInBattle.Items;
			for (int j = 0; j < i; j++) {
				Warrior target = warriorItems[j];
				if (source.IsTargetValid(target) && source.IsFriendStraightfront(target)) {
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// The distance limit is inclusive: a friend exactly minDistanceX away is returned.
		/// </summary>
		public List<Warrior> GetBackwardFriends(Warrior source, int minDistanceX) {
			List<Warrior> ret = new List<Warrior>();
			int i = warriorsInBattle.Count;
			Warrior[] warriorItems = this.warriorsInBattle.Items;
			for (int j = 0; j < i; j++) {
				Warrior target = warriorItems[j];
				if (source.IsTargetValid(target) && source.IsFriendStraightBack(target)) {
					int distance = source.GetDistanceX(target);
					if (distance <= minDistanceX) {
						ret.Add(target);
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// Appends to the caller's list without clearing it.
		/// </summary>
		public void GetTouchedBackwards(Warrior source, bool leftDirection, List<Warrior> backs) {
			int i = warriorsInBattle.Count;
			Warrior[] warriorItems = this.warriorsInBattle.Items;
			for (int j = 0; j < i; j++) {
				Warrior target = warriorItems[j];
				if (source.IsTargetValid(target) && source.IsTouchedBack(target, leftDirection)) {
					backs.Add(target);
				}
			}
		}

		/// <summary>
		/// Uses the reverse test of GetTouchedBackwards: a target counts when it is touching source
		/// from behind. Appends to the caller's list without clearing it.
		/// </summary>
		public void GetTouchedFront(Warrior source, bool leftDirection, List<Warrior> fronts) {
			int i = warriorsInBattle.Count;
			Warrior[] warriorItems = this.warriorsInBattle.Items;
			for (int j = 0; j < i; j++) {
				Warrior target = warriorItems[j];
				if (source.IsTargetValid(target) && target.IsTouchedBack(source, leftDirection)) {
					fronts.Add(target);
				}
			}
		}

		/// <summary>
		/// With preferNoWall, walls are set aside, and the last wall seen is returned only when no
		/// other target is in range. Without it, walls compete like any other target.
		/// </summary>
		public Warrior GetRandomRoundWarrior(Warrior centerWarrior, int radius, bool preferNoWall) {
			Warrior wallTarget = null;

			targets.Clear();
			int i = warriorsInBattle.Count;
			Warrior[] warriorItems = this.warriorsInBattle.Items;
			for (int j = 0; j < i; j++) {
				Warrior target = warriorItems[j];
				if (centerWarrior.IsTargetValid(target) && centerWarrior.IsTargetInRoundRange(target, radius)) {
					if (preferNoWall && target.IsWall) {
						wallTarget = target;
					} else {
						targets.Add(target);
					}
				}
			}

			return GetRandomTarget() ?? wallTarget;
		}

		public Warrior GetRandomHero() {
			return GetRandomHero(null);
		}

		/// <summary>
		/// Picks among fighting heroes other than excludeHero, or returns null when none is left.
		/// </summary>
		public Warrior GetRandomHero(Warrior excludeHero) {
			targets.Clear();
			int i = warriorsInBattle.Count;
			Warrior[] warriorItems = this.warriorsInBattle.Items;
			for (int j = 0; j < i; j++) {
				Warrior target = warriorItems[j];
				if (target != excludeHero && target.IsHero && target.IsFighting) {
					targets.Add(target);
				}
			}

			return GetRandomTarget();
		}

		/// <summary>
		/// Draws from the battle's shared random source, so each call advances the same sequence
		/// every other random choice in the battle uses.
		/// </summary>
		private Warrior GetRandomTarget() {
			Warrior target = null;
			int count = targets.Count;
			if (count > 0) {
				target = targets[battleManager.random.RandomInt(count)];
			}

			return target;
		}

		/// <summary>
		/// Returns the fighting hero with the lowest currentHp. On a tie the hero that comes first
		/// in the list wins.
		/// </summary>
		public Warrior GetWeakHero() {
			Warrior ret = null;

			int i = warriorsInBattle.Count;
			Warrior[] warriorItems = this.warriorsInBattle.Items;
			for (int j = 0; j < i; j++) {
				Warrior target = warriorItems[j];
				if (target.IsHero && target.IsFighting) {
					if (ret == null) {
						ret = target;
					} else if (target.currentHp < ret.currentHp) {
						ret = target;
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// ToArray copies the scratch list, so the returned array survives later queries.
		/// </summary>
		public Warrior[] GetAllHero() {
			targets.Clear();
			int i = warriorsInBattle.Count;
			Warrior[] warriorItems = this.warriorsInBattle.Items;
			for (int j = 0; j < i; j++) {
				Warrior target = warriorItems[j];
				if (target.IsHero && target.IsFighting) {
					targets.Add(target);
				}
			}

			return targets.ToArray();
		}

		public Warrior[] GetAllHero(Warrior excludeHero) {
			targets.Clear();
			int i = warriorsInBattle.Count;
			Warrior[] warriorItems = this.warriorsInBattle.Items;
			for (int j = 0; j < i; j++) {
				Warrior target = warriorItems[j];
				if (target != excludeHero && target.IsHero && target.IsFighting) {
					targets.Add(target);
				}
			}

			return targets.ToArray();
		}

		/// <summary>
		/// Rocks are never targets. Walls are targets only for the groundleaper spell kind.
		/// </summary>
		public static bool IsPossibleTarget(Warrior source, Warrior possibleTarget, SpellConfig spellConfig) {
			return (possibleTarget != null
					   && possibleTarget.IsFighting
					   && !possibleTarget.config.rock
					   && !(spellConfig.kind != SpellConfig.Kind.groundleaper && possibleTarget.IsWall));
		}

		/// <summary>
		/// Measures horizontal distance only, and skips walls, non-fighting warriors and source
		/// itself. On a tie the first found wins.
		/// </summary>
		public Warrior GetNearestTarget(Warrior source) {
			int bestDistance = 0;
			Warrior nearestWarrior = null;

			int i = warriorsInBattle.Count;
			Warrior[] warriorItems = this.warriorsInBattle.Items;
			for (int j = 0; j < i; j++) {
				Warrior target = warriorItems[j];
				if (source != target && !target.IsWall && target.IsFighting) {
					int distance = System.Math.Abs(target.x - source.x);
					if (nearestWarrior == null || distance < bestDistance) {
						nearestWarrior = target;
						bestDistance = distance;
					}
				}
			}

			return nearestWarrior;
		}

		/// <summary>
		/// The first fighting warrior seeds the search. After that the left side keeps the largest
		/// x and the right side the smallest x, so the result is the warrior furthest toward the
		/// enemy.
		/// </summary>
		private void UpdateMostFrontWarrior() {
			int max = 0;
			bool found = false;
			int i = this.warriorsInBattle.Count;
			Warrior[] warriorItems = this.warriorsInBattle.Items;
			for (int j = 0; j < i; j++) {
				Warrior warrior = warriorItems[j];
				if (!warrior.IsFighting) {
					continue;
				}

				bool predicate;
				if (!found) {
					predicate = true;
				} else if (isLeftSide) {
					predicate = (warrior.x > max);
				} else {
					predicate = (warrior.x < max);
				}

				if (predicate) {
					found = true;
					mostFrontWarrior = warrior;
					max = mostFrontWarrior.x;
				}
			}
		}

		/// <summary>
		/// Searches only the heros list and measures by path distance, unlike GetNearestTarget.
		/// </summary>
		public Warrior GetNearestHero(Warrior source) {
			int bestDistance = 0;
			Warrior nearestHero = null;

			int i = heros.Count;
			for (int j = 0; j < i; j++) {
				Warrior target = heros.Get(j);
				if (target.IsFighting) {
					int distance = source.GetPathDistance(target);
					if (nearestHero == null || distance < bestDistance) {
						nearestHero = target;
						bestDistance = distance;
					}
				}
			}

			return nearestHero;
		}

		/// <summary>
		/// Anything that is not a hero and not a wall counts here, monsters included.
		/// </summary>
		public Warrior GetNearestSoldier(Warrior source) {
			int bestDistance = 0;
			Warrior nearestSoldier = null;

			int i = warriorsInBattle.Count;
			Warrior[] warriorItems = this.warriorsInBattle.Items;
			for (int j = 0; j < i; j++) {
				Warrior target = warriorItems[j];
				if (!target.IsHero && !target.IsWall && target.IsFighting) {
					int distance = source.GetPathDistance(target);
					if (nearestSoldier == null || distance < bestDistance) {
						nearestSoldier = target;
						bestDistance = distance;
					}
				}
			}

			return nearestSoldier;
		}

		/// <summary>
		/// Only targets that overlap source vertically are considered. The nearest of them is then
		/// chosen by horizontal distance.
		/// </summary>
		public Warrior GetNearestFrontTarget(Warrior source, SpellConfig spellConfig) {
			if (warriorsCount <= 0)
				return null;

			int distance = 0;
			Warrior warrior = null;
			int i = warriorsInBattle.Count;
			Warrior[] warriorItems = this.warriorsInBattle.Items;
			for (int j = 0; j < i; j++) {
				Warrior target = warriorItems[j];
				if (source != target && IsPossibleTarget(source, target, spellConfig) && source.IsYIntersect(target)) {
					int currentDistance = source.GetDistanceX(target);
					if (warrior == null || currentDistance < distance) {
						warrior = target;
						distance = currentDistance;
					}
				}
			}

			return warrior;
		}

		/// <summary>
		/// The target must overlap the source's vertical span widened by attackRangeY on each side.
		/// Friends of the same Type are excluded. Other friends count only if they are ahead in x
		/// and start within range past the source's leading edge. Example: a left-side source with
		/// right 20 and range 5 accepts a friend with left 24 but not one with left 26. Enemies
		/// only need horizontal distance within range.
		/// </summary>
		public static bool IsInFrontArea(Warrior source, Warrior target, int attackRangeX, int attackRangeY) {
			int top = source.top - attackRangeY;
			int bottom = source.bottom + attackRangeY;

			if (!(top >= target.bottom || bottom <= target.top)) {
				if (source.isLeftSide == target.isLeftSide) {
					if (source.Type == target.Type) {
						return false;
					} else {
						if (source.isLeftSide) {
							return (target.x - source.x >= 0 && !(source.right + attackRangeX < target.left));
						} else {
							return (target.x - source.x <= 0 && !(source.left - attackRangeX > target.right));
						}
					}
				} else {
					return (source.GetDistanceX(target) <= attackRangeX);
				}
			} else {
				return false;
			}
		}

		/// <summary>
		/// The x test is inclusive and the y test strict, so a target exactly distanceY away
		/// vertically is outside.
		/// </summary>
		public static bool IsInRoundArea(Warrior source, Warrior possibleTarget, int distanceX, int distanceY) {
			return possibleTarget.GetDistanceX(source) <= distanceX && possibleTarget.GetDistanceY(source) < distanceY;
		}

		internal void SpellInterrupt() {
			spellInterruptCount++;
		}

		#region Find Warrior

		/// <summary>
		/// With no target, a random spot is returned instead: x is measured back from GridRight by
		/// a random amount within GridWidth, and y is a random row. The false result tells the
		/// caller the spot is not a warrior's.
		/// </summary>
		internal bool GetRandomSpellSpot(out int targetX, out int targetY, Warrior source, SpellConfig spellConfig) {
			Warrior[] targets = GetTraceRandomTargets(source, spellConfig, 1);
			if (targets != null && targets.Length > 0) {
				targetX = targets[0].x;
				targetY = targets[0].y;
				return true;
			} else {
				targetX = BattleManager.EngineToPathX(battleManager.GridRight - battleManager.random.Random(battleManager.GridWidth));
				targetY = BattleManager.EngineToPathY(battleManager.random.Random(battleManager.GridRows));
				return false;
			}
		}

		/// <summary>
		/// For the arround position the width is halved with integer division, so 7 becomes 3. The
		/// result is not filtered and has no count limit.
		/// </summary>
		internal Warrior[] GetRushFrontTargets(Warrior source, SpellConfig spellConfig) {
			int attackRangeX = spellConfig.affectWidth;
			int attackRangeY = spellConfig.affectHeight;
			if (spellConfig.targetPosition == SpellConfig.TargetPosition.arround) {
				attackRangeX /= 2;
			}
			return GetTargets(source,
				spellConfig,
				0,
				delegate (Warrior target) { return (source != target && Army.IsInFrontArea(source, target, attackRangeX, attackRangeY)); }, false);
		}

		public Warrior[] GetFrontTargets(Warrior source, SpellConfig spellConfig, int maxCount) {
			int attackRangeX = spellConfig.affectWidth;
			int attackRangeY = spellConfig.affectHeight;
			return GetTargets(source,
												spellConfig,
												maxCount,
												delegate (Warrior target) { return (source != target && Army.IsInFrontArea(source, target, attackRangeX, attackRangeY)); }, true);
		}

		/// <summary>
		/// The source's Y and halfHeight are read once, before the scan.
		/// </summary>
		public Warrior[] GetMostFrontTargets(Warrior source, SpellConfig spellConfig, int maxCount) {
			int sourceY = source.Y;
			int sourceHalfHeight = source.halfHeight;
			return GetTargets(source,
												spellConfig,
												maxCount,
												delegate (Warrior target) { return (source != target && target.IsYIntersect(sourceY, sourceHalfHeight)); }, true);
		}

		/// <summary>
		/// No shape test is applied, so spellConfig.Filter alone chooses among every possible
		/// target.
		/// </summary>
		public Warrior[] GetTraceRandomTargets(Warrior source, SpellConfig spellConfig, int maxCount) {
			return GetTargets(source, spellConfig, maxCount, null, true);
		}

		internal Warrior[] GetRoundTargets(Warrior source, SpellConfig spellConfig, int maxCount) {
			int distanceX = spellConfig.affectWidth;
			int distanceY = spellConfig.affectHeight;
			return GetTargets(source,
								spellConfig,
								maxCount,
								delegate (Warrior target) { return Army.IsInRoundArea(source, target, distanceX, distanceY); }, true);
		}

		/// <summary>
		/// The hit point comes from the spell's parabola for this source. Targets are measured from
		/// that point: x inclusive, y strict.
		/// </summary>
		internal Warrior[] GetParabolaTargets(Warrior source, SpellConfig spellConfig, int maxCount) {
			int touchX, touchY;
			int distanceX = spellConfig.affectWidth;
			int distanceY = spellConfig.affectHeight;
			spellConfig.GetParabolaPosition(source, out touchX, out touchY);

			return GetTargets(source,
													spellConfig,
													maxCount,
													delegate (Warrior target) { return (target.GetDistanceX(touchX) <= distanceX && target.GetDistanceY(touchY) < distanceY); }, true);
		}

		/// <summary>
		/// Width and height are halved to get the reach from the centre: 10 by 6 gives 5 and 3,
		/// both inclusive. The result is not filtered.
		/// </summary>
		internal Warrior[] GetAOETargets(Warrior source, int centerX, int centerY, int aoeWidth, int aoeHeight, SpellConfig spellConfig)
		{
			int distanceX = aoeWidth / 2;
			int distanceY = aoeHeight / 2;

			return GetTargets(source,
							spellConfig,
							0,
							delegate (Warrior target) { return (target.GetDistanceX(centerX) <= distanceX && target.GetDistanceY(centerY) <= distanceY); }, false);
		}

		/// <summary>
		/// Returns null when no counted warrior is alive, even if walls remain. When unfiltered, it
		/// returns null for no match rather than an empty array. When filtered, spellConfig.Filter
		/// decides the final set and maxCount.
		/// </summary>
		private Warrior[] GetTargets(Warrior source, SpellConfig spellConfig, int maxCount, ValidTarget validTarget, bool filter = true) {
			if (warriorsCount <= 0) {
				return null;
			}

			targets.Clear();
			int i = warriorsInBattle.Count;
			Warrior[] warriorItems = this.warriorsInBattle.Items;
			for (int j = 0; j < i; j++) {
				Warrior target = warriorItems[j];
				if (IsPossibleTarget(source, target, spellConfig)) {
					if (validTarget == null || validTarget(target)) {
						targets.Add(target);
					}
				}
			}

			if (filter) {
				return spellConfig.Filter(source, targets, maxCount);
			} else {
				if (targets.Count > 0) {
					return targets.ToArray();
				} else {
					return null;
				}
			}
		}

		#endregion

		#region Dead Warriors

		/// <summary>
		/// Only warriors counted toward the result are recorded, and only those have their own
		/// halos stripped from the field here.
		/// </summary>
		public void AddToDead(Warrior deadWarrior) {
			if (deadWarrior.CountedToResult) {
				deadWarriors.Add(deadWarrior.warriorInfo);
				RemoveHalo(deadWarrior);
				if (deadWarrior.IsHero) {
					deadHeros.Add((Hero)deadWarrior);
				}
			}
		}

		#endregion

		#region Walk In Battle

		/// <summary>
		/// Used for warriors entering after the fight has begun, so each gets StartFight and
		/// LateStartFight itself. AddWarrior as written always returns true.
		/// </summary>
		protected Warrior WalkInBattle(Warrior warrior) {
			if (AddWarrior(warrior)) {
				warrior.StartFight();
				warrior.LateStartFight();
				return warrior;
			}

			return null;
		}

		/// <summary>
		/// Existing halos are applied before the warrior joins the list. A new hero takes over the
		/// army's current autoSpell setting.
		/// </summary>
		private bool AddWarrior(Warrior warrior) {
			if (halos != null) {
				halos.Foreach(warrior.AddHalo);
			}

			battleManager.FireAddWarrior(warrior);
			if (warrior.IsHero) {
				Hero hero = (Hero)warrior;
				hero.spellBehavior.autoSpell = autoSpell;
				heros.Add(hero);
			}

			warriorsInBattle.Add(warrior);
			warrior.StartIdle();

			return true;
		}

		#endregion

		#region AutoSpell

		/// <summary>
		/// The value is kept so heroes added later through AddWarrior inherit it.
		/// </summary>
		internal void SetAutoSpell(bool autoSpell) {
			this.autoSpell = autoSpell;
			heros.Foreach(
				delegate(Hero hero) {
					hero.spellBehavior.autoSpell = autoSpell;
				});
		}

		#endregion

		#region Halo

		/// <summary>
		/// Adding the same halo twice does nothing. Only fighting warriors get it now, and later
		/// arrivals get it in AddWarrior.
		/// </summary>
		internal void AddHalo(Halo halo) {
			if (halos == null) {
				halos = new CompactArray<Halo>();
			}

			if (halos.Contains(halo)) {
				return;
			}

			int i = warriorsInBattle.Count;
			Warrior[] warriorItems = this.warriorsInBattle.Items;
			for (int j = 0; j < i; j++) {
				Warrior warrior = warriorItems[j];
				if (warrior.IsFighting) {
					warrior.AddHalo(halo);
				}
			}

			halos.Add(halo);
		}

		/// <summary>
		/// Entries are nulled during Foreach and compacted afterwards, so indexes stay valid while
		/// iterating.
		/// </summary>
		internal void RemoveHalo(Warrior owner, EffectConfig effectConfig) {
			if (halos != null) {
				halos.Foreach(
					delegate(Halo halo, int index) {
						if (halo.getOwner() == owner && halo.getEffectConfig() == effectConfig) {
							this.RemoveHalo(halo);
							halos.SetNull(index);
						}
					});
				halos.Compact();
			}
		}

		/// <summary>
		/// Removes every halo owned by this warrior, in the same null-then-compact way.
		/// </summary>
		private void RemoveHalo(Warrior owner) {
			if (halos != null) {
				halos.Foreach(
					delegate(Halo halo, int index) {
						if (halo.getOwner() == owner) {
							this.RemoveHalo(halo);
							halos.SetNull(index);
						}
					});
				halos.Compact();
			}
		}

		/// <summary>
		/// Takes the halo off each fighting warrior. Non-fighting warriors are skipped.
		/// </summary>
		private void RemoveHalo(Halo halo) {
			int i = warriorsInBattle.Count;
			Warrior[] warriorItems = this.warriorsInBattle.Items;
			for (int j = 0; j < i; j++) {
				Warrior warrior = warriorItems[j];
				if (warrior.IsFighting) {
					warrior.RemoveHalo(halo);
				}
			}
		}

		#endregion

		#region Fill Warriors

		/// <summary>
		/// Walls are forced to column GridColumns, row 0, one column wide and every row tall, and
		/// are always created. Other warriors are created if ready, otherwise queued, or dropped
		/// when too far out. Both groups are sorted, and creation follows that order, with
		/// AddWarrior alone because StartFight later covers them.
		/// </summary>
		private void FillWarriors(IEnumerable<WarriorInfo> warriors) {
			if (warriors != null) {
				List<WarriorInfo> toCreate = new List<WarriorInfo>();
				foreach (WarriorInfo warriorInfo in warriors) {
					if (warriorInfo.IsWall) {
						warriorInfo.leftGrid = battleManager.GridColumns;
						warriorInfo.topGrid = 0;
						warriorInfo.config.gridWidth = 1;
						warriorInfo.config.gridHeight = battleManager.GridRows;
						toCreate.Add(warriorInfo);
					} else {
						bool predicate;
						float edge = Edge;
						if (isLeftSide) {
							predicate = (warriorInfo.GetEngineLeft(isLeftSide, battleManager) >= edge - ActiveMargin);
						} else {
							predicate = (warriorInfo.GetEngineLeft(isLeftSide, battleManager) <= edge + ActiveMargin);
						}

						if (predicate) {
							toCreate.Add(warriorInfo);
						} else {
							float engineLeft = warriorInfo.GetEngineLeft(isLeftSide, battleManager);
							if (engineLeft < this.BattleManager.MaxColumns - pendingGap) {
								pendingWarriors.Add(warriorInfo);
							}
						}
					}
				}

				toCreate.Sort(compareWarrior);
				pendingWarriors.Sort(compareWarrior);

				foreach (WarriorInfo warriorInfo in toCreate) {
					Warrior warrior = this.CreateWarrior(warriorInfo, false);
					this.AddWarrior(warrior);
				}
			}
		}

		/// <summary>
		/// Each warrior gets a fresh id from the battle manager. Army is assigned before
		/// InitiatePosition is called.
		/// </summary>
		private Warrior CreateWarrior(WarriorInfo warriorInfo, bool ghost) {
			Warrior ret = ArmyHelper.CreateWarrior(warriorInfo, this.armyInfo, battleManager.AllocateWarriorId(), ghost);
			ret.Army = this;
			ret.InitiatePosition();
			return ret;
		}

		#endregion

		#endregion
	}
}
