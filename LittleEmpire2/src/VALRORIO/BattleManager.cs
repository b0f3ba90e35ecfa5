/*
 * Runs a fixed-step battle between two armies, from loading through fighting to a result.
 * PrepareFight or PrepareReplay sets things up, and LoadArmy moves the state to Ready, seeds the
 * random source, builds the path grid and starts recording. Fight moves the state to Fighting, and
 * Update then advances whole 1/50-second frames, carrying leftover time to the next call. Each
 * frame updates both armies, moves the view centre after the left army's front warrior, runs
 * queued manipulations (recording each one with its frame) and steps the path simulator unless
 * frozen. Finish ends a fight by throwing FinishException, which Update catches to stop its frame
 * loop.
 */
using System;
using System.Collections.Generic;

using VALRORIO.Actions;
using VALRORIO.Configs;
using VALRORIO.Utils;
using VALRORIO.Data;
using VALRORIO.Path;

namespace VALRORIO
{
	public class BattleManager
	{
		/// <summary>
		/// Every simulated frame advances time by FixedFrameTime, which is 0.02 seconds at this
		/// rate.
		/// </summary>
		public const int FPS = 50;
		public const float FixedFrameTime = 1.0f / FPS;
		/// <summary>
		/// One engine grid unit spans this many path cells; EngineToPath multiplies by it and
		/// rounds, and PathToEngine divides by it.
		/// </summary>
		public const int GridToPathScale = 4; // 足够精确

		public enum State
		{
			Unknown,
			Ready,
			Fighting,
			Finished,
		}

		public delegate void RunHandler();
		public delegate void WarriorHandler( Warrior warrior);
		
		/// <summary>
		/// Backing delegates for the public events below; each one is invoked directly after a null
		/// check.
		/// </summary>
		RunHandler onStart;
		RunHandler onFinish;
		RunHandler onJumpToEnd;
		RunHandler onFreezingStart;
		RunHandler onFreezingEnd;
		
		WarriorHandler onAddWarrior;

		readonly int gridRows;
		readonly int gridColumns;
		readonly int gridCenterGap;
		readonly int maxColumns;
		readonly float gridSize;
		
		readonly float marginLeft;
		readonly float marginTop;
		readonly float halfGridWidth;
		readonly float halfGridHeight;
		/// <summary>
		/// Horizontal view centre in engine units; it starts at halfGridWidth and is moved in
		/// Update to follow the left army's front warrior, while gridY stays fixed.
		/// </summary>
		float gridX;
		float gridY;

		Army[] armies;
		/// <summary>
		/// Commands queued for the next frame; ExecuteManipulations stamps, records and executes
		/// them, then empties the list.
		/// </summary>
		List<Manipulation> manipulations = new List<Manipulation>();
		internal PathManager simulator;
		PlaybackRecorder playbackRecorder;
		PlaybackPlayer playbackPlayer;

		internal BattleRandom random;
		BattleResult result;
		State state = State.Unknown;
		bool failedByConstrain = false;
		bool revertShow;
		internal ActionsPool actionsPool;
		
		/// <summary>
		/// Simulated time consumed by the last Update call, always a whole number of frames.
		/// </summary>
		float previousUpdatedTime = 0;
		/// <summary>
		/// Elapsed time too short to fill a frame, carried into the next Update.
		/// </summary>
		float timeNotCounted = 0;
		/// <summary>
		/// Seconds of fighting left before a TimeoutManipulation is posted; Fight resets it to
		/// 3600.
		/// </summary>
		float timeupLeftTime = 3600;
		internal DeltaHpManager deltaHpManager;
		int initialRandomSeed;
		int warriorId;
		private int frameCount;
		/// <summary>
		/// Frames passed while frozen; FightingTotalTime subtracts them.
		/// </summary>
		private int freezingFrameCount;
		
		/// <summary>
		/// Nesting count of freeze requests; while it is above zero, Update skips army actions and
		/// does not step the path simulator.
		/// </summary>
		internal int freeze;
		
		public BattleManager( float gridSize, int gridRows, int gridColumns, int gridCenterGap,// 布阵格子尺寸和范围
			int maxColumns,
			float marginTop, float marginLeft // 绘图偏移
			)
		{
			random = new BattleRandom();
			actionsPool = new ActionsPool();
			deltaHpManager = new DeltaHpManager();

			this.gridSize = gridSize;
			this.gridRows = gridRows;
			this.gridColumns = gridColumns;
			this.gridCenterGap = gridCenterGap;
			
			// Two deployment halves plus the centre gap, e.g. 6 columns each with a gap of 2 gives
			// 14.
			GridWidth = gridColumns * 2 + gridCenterGap;
			// The path grid is sized from maxColumns, so it is never narrower than the deployment
			// area.
			this.maxColumns = Math.Max(maxColumns, GridWidth);
			
			halfGridWidth = GridWidth * 0.5f;
			halfGridHeight = gridRows * 0.5f;
			
			gridX = halfGridWidth;
			gridY = halfGridHeight;

			this.marginLeft = marginLeft;
			this.marginTop = marginTop;

			// Index 0 is the left army and index 1 the right; LeftArmy, RightArmy and Update
			// depend on this order.
			armies = new Army[] {
				new Army( this, true),
				new Army( this, false)
			};
		}

		public event RunHandler OnStart
		{
			add { onStart += value; }
			remove { onStart -= value; }
		}

		public event RunHandler OnFinish
		{
			add { onFinish += value; }
			remove { onFinish -= value; }
		}

		public event RunHandler OnJumpToEnd
		{
			add { onJumpToEnd += value; }
			remove { onJumpToEnd -= value; }
		}
		
		public event RunHandler OnFreezingStart
		{
			add { onFreezingStart += value; }
			remove { onFreezingStart -= value; }
		}
		
		public event RunHandler OnFreezingEnd
		{
			add { onFreezingEnd += value; }
			remove { onFreezingEnd -= value; }
		}
		
		public event WarriorHandler OnAddWarrior
		{
			add { onAddWarrior += value; }
			remove { onAddWarrior -= value; }
		}
		
		/// <summary>
		/// Converts seconds to frames, e.g. 1.5 s * 50 = 75 frames.
		/// </summary>
		public static int ToFrame( float duration)
		{
			return BattleMath.SafeRound( duration * FPS);
		}

		// 游戏配置
		public int GridRows
		{
			get { return gridRows; }
		}

		public int GridColumns
		{
			get { return gridColumns; }
		}
		
		public int GridCenterGap
		{
			get { return gridCenterGap; }
		}

		public int MaxColumns
		{
			get { return maxColumns; }
		}

		public float GridSize
		{
			get { return gridSize; }
		}
		
		public BattleMode BattleMode {
			get;
			private set;
		}

		// 引擎数据
		public Army ShowingLeftArmy
		{
			// Swaps sides when the view is mirrored, so the army drawn on the left is returned.
			get { return revertShow ? RightArmy : LeftArmy; }
		}
		
		public Army LeftArmy
		{
			get { return armies[0]; }
		}
		
		public Army RightArmy
		{
			get { return armies[1]; }
		}
		
		public Hero LeftFirstHero
		{
			get { return LeftArmy.FirstHero; }
		}
		
		public bool IsReplay
		{
			get { return playbackPlayer != null; }
		}
		
		public int FrameCount
		{
			get { return frameCount; }
		}
		
		public float FightingTotalTime
		{
			// Excludes frozen frames, e.g. 500 frames with 100 frozen gives 400 * 0.02 = 8
			// seconds.
			get {return (frameCount - freezingFrameCount) * BattleManager.FixedFrameTime;}
		}

		public int InitialRandomSeed
		{
			get { return initialRandomSeed; }
		}
		
		public bool IsFighting
		{
			get {return state == State.Fighting;}
		}

		public bool IsReady
		{
			get {return state == State.Ready;}
		}

		public bool IsFinished
		{
			get {return state == State.Finished;}
		}
		
		public bool FailedByConstrain
		{
			get { return failedByConstrain; }
		}
		
		public BattleResult Result
		{
			get { return result; }
		}
		
		public float PreviousUpdatedTime
		{
			get { return previousUpdatedTime;}
		}
		
		public float MarginLeft
		{
			get { return marginLeft; }
		}

		public float MarginTop
		{
			get { return marginTop; }
		}
		
		public float ScreenCenterX
		{
			get { return marginLeft + gridX  * gridSize; }
		}

		public float ScreenCenterY
		{
			get { return marginTop + gridY  * gridSize; }
		}
		
		public float WorldCenterX
		{
			get { return marginLeft + gridX  * gridSize; }
		}

		public float WorldCenterZ
		{
			// World Z runs opposite to engine Y, hence the subtraction where ScreenCenterY adds.
			get { return marginTop - gridY  * gridSize; }
		}
		
		public bool IsRevertShow
		{
			get {return revertShow; }
		}
		
		public int RandomCount
		{
			get {return random.Count;}
		}

		public float RandomLastValue
		{
			get { return random.LastValue; }
		}

		public int RandomSeed
		{
			get {return random.GetRandomSeed(); }
		}
		
		public bool IsFreezing
		{
			get {return freeze > 0;}
		}
		
		public int GridWidth
		{
			get; private set;
		}

		internal int MinPathX
		{
			get { return 0; }
		}

		internal int MaxPathX
		{
			// Reads the simulator that LoadArmy creates, so it is only usable after an army has
			// been loaded.
			get { return simulator.Columns - 1; }
		}

		public float GridLeft
		{
			get { return gridX - GridWidth * 0.5f; }
		}

		public float GridRight
		{
			get { return gridX + GridWidth * 0.5f; }
		}

		public State GetState()
		{
			return state;
		}

		
		/// <summary>
		/// Null configs are ignored and the state is left unchanged. A fresh seed from
		/// ResetRandomSeed is used, and the posted manipulations run on frame 0 of the fight: one
		/// in PVE, two in PVP, none in other modes.
		/// </summary>
		public void PrepareFight( ArmyInfo leftArmy, ArmyInfo rightArmy, BattleMode mode)
		{
			if ( leftArmy == null || rightArmy == null)
				return;
			
			revertShow = false;
			playbackPlayer = null;
			LoadArmy( leftArmy, rightArmy, random.ResetRandomSeed(), mode);
			switch(mode) {
				case BattleMode.PVE:
					PostManipulation( new AutoSpellManipulation( false, true));
					break;
				case BattleMode.PVP:
					PostManipulation( new AutoSpellManipulation( false, true));
					PostManipulation( new AutoSpellManipulation( true, true));
					break;
			}
		}
		
		/// <summary>
		/// Once playbackPlayer is set, PostManipulation drops external commands, so only the replay
		/// feeds input.
		/// </summary>
		public void PrepareReplay( Playback playback, bool revertShow)
		{
			this.revertShow = revertShow;
			playbackPlayer = new PlaybackPlayer( playback);
			playbackPlayer.Prepare( this);
		}

		/// <summary>
		/// Only a Ready battle can start. Both armies get StartFight before the state becomes
		/// Fighting, and LateStartFight after it.
		/// </summary>
		public void Fight()
		{
			if ( state != State.Ready)
				return;
			
			timeupLeftTime = 3600;
			foreach ( Army m in armies)
				m.StartFight();
			state = State.Fighting;
			foreach ( Army m in armies)
				m.LateStartFight();

			if ( onStart != null)
				onStart();
		}

		public Hero GetLeftHero( int heroType)
		{
			return LeftArmy.GetHero( heroType);
		}

		/// <summary>
		/// Converts the screen point to engine units and checks the left army before the right; the
		/// first hit found is returned.
		/// </summary>
		public Warrior HitTestInScreen( float screenX, float screenY)
		{
			float engineX = ScreenToEngineX( screenX);
			float engineY = ScreenToEngineY( screenY);
			foreach ( Army m in armies)
			{
				Warrior w = m.HitTest( engineX, engineY);
				if ( w != null)
				{
					return w;
				}
			}
			return null;
		}

		// 更新引擎状态，elapsedTime单位秒
		public void Update( float elapsedTime)
		{
			// Example: with 0.005 s carried over and 0.05 s elapsed, 0.055 / 0.02 gives 2 frames
			// and 0.015 s is carried forward.
			float timeToBeUpdated = timeNotCounted + elapsedTime;
			int updateCount = (int)(timeToBeUpdated / FixedFrameTime);
			try {
				
				for( int i = 0; i < updateCount; ++i)
				{
					// Frames that fall while the battle is not Fighting do nothing but are still
					// counted as consumed time.
					if ( state != State.Fighting)
					{
						continue;
					}
					
					// While frozen, armies still run Update and LateUpdate, but their actions are
					// not advanced.
					if ( freeze == 0)
					{
						armies[0].UpdateActions();
						armies[1].UpdateActions();
					}
					armies[0].Update();
					armies[1].Update();
					// Hit point changes gathered during both armies' Update are applied before
					// either LateUpdate runs.
					deltaHpManager.Flush();
					armies[0].LateUpdate();
					armies[1].LateUpdate();
					
					// When the front warrior's whole X passes gridX, the view moves to it and the
					// right army is activated. When it falls more than GridColumns - 1 behind, the
					// view moves back without activation. Example: with gridX 7 and GridColumns 6,
					// the view moves forward at wx 8 and back at wx 1 or less.
					Warrior w = armies[0].MostFrontWarrior;
					int wx = (int)w.EngineX;
					if ( wx > (int)gridX)
					{
						gridX = w.EngineX;
						RightArmy.ActivateWarriors();
					}
					else if ( wx < (int)gridX - GridColumns + 1)
					{
						gridX = w.EngineX;
					}

					if (playbackPlayer != null) {
						// Receives the current frame number before queued manipulations run, while
						// frameCount is not yet incremented.
						playbackPlayer.Update(frameCount);
					}
					ExecuteManipulations();
					// Incremented only after manipulations have been stamped with frameCount, so
					// recorded frames match the frame they ran in.
					frameCount++;
					
					if ( freeze > 0)
					{
						freezingFrameCount++;
					}
					else
					{
						simulator.Update();
					}

					timeupLeftTime -= FixedFrameTime;
					if ( timeupLeftTime < 0)
					{
						// The timeout command is queued here and takes effect in the next frame's
						// ExecuteManipulations.
						PostManipulationInternal(new TimeoutManipulation());
					}
				}
			} catch ( FinishException) {
				armies[0].ClearActions();
				armies[1].ClearActions();
				if (freeze > 0) {
					freeze = 0;
					if (onFreezingEnd != null)
						onFreezingEnd();
				}
			}
			// Counts every computed frame as consumed even when the loop ended early, so the
			// skipped frames' time is not carried over.
			previousUpdatedTime = FixedFrameTime * updateCount;
			timeNotCounted = timeToBeUpdated - previousUpdatedTime;
		}

		/// 马上结束战斗
		public void JumpToFinsh()
		{
			// Pending manipulations run once more so the playback contains them. Both armies then
			// lose and the result is built from the playback so far. Unlike Finish, this throws no
			// exception and also works from the Ready state.
			if (state != State.Finished) {
				ExecuteManipulations();
				state = State.Finished;

				foreach (Army a in armies)
					a.Lose();

				playbackPlayer = null;
				result.InitiateJump(playbackRecorder.GetPlayback());
				if (onJumpToEnd != null)
					onJumpToEnd();
			}
		}

		public void Finish( bool leftWin, bool failedByConstrain = false)
		{
			Finish(leftWin, false, failedByConstrain);
		}
		
		public void Finish( bool leftWin, bool isTimeout, bool failedByConstrain)
		{
			// Only a Fighting battle can be finished, so repeated calls do nothing.
			if ( state == State.Fighting) {
				state = State.Finished;
				// rightWin is taken before the constraint check, so a left win that fails the
				// constraints leaves both armies losing.
				bool rightWin = !leftWin;
				if ( leftWin && !LeftArmy.PassConstrains())
				{
					leftWin = false;
					failedByConstrain = true;
				}
				this.failedByConstrain = failedByConstrain;
				foreach ( Army m in armies)
				{
					if ( m.IsLeftSide)
					{
						if ( leftWin)
						{
							m.Win();
						}
						else
						{
							m.Lose();
						}
					}
					else
					{
						if ( rightWin)
						{
							m.Win();
						}
						else
						{
							m.Lose();
						}
					}
				}
				playbackPlayer = null;
				result.Initiate( leftWin, isTimeout, playbackRecorder.GetPlayback(), LeftArmy.deadWarriors, RightArmy.deadWarriors);
				
				if ( onFinish != null)
				{
					onFinish();
				}
				// Ends the current Update loop; callers outside Update receive this exception
				// themselves.
				throw new FinishException();
			}
		}

		public void PostManipulation( Manipulation manipulation)
		{
			// 在回放播放器不存在的情况下才能执行外部通过PostManipulation的操作
			if ( playbackPlayer == null)
			{
				manipulations.Add( manipulation);
			}
		}
		
		/// <summary>
		/// Skips the replay check, so engine-generated commands such as the timeout still reach the
		/// queue during a replay.
		/// </summary>
		internal void PostManipulationInternal( Manipulation manipulation)
		{
			manipulations.Add( manipulation);
		}

		public BattleResult FightToEnd( ArmyInfo leftArmyConfig, ArmyInfo rightArmyConfig, BattleMode mode)
		{
			PrepareFight( leftArmyConfig, rightArmyConfig, mode);
			Fight();
			
			// Runs synchronously until the battle is finished.
			return UpdateToEnd();
		}

		public BattleResult ReplayToEnd( Playback playback)
		{
			PrepareReplay( playback, false);
			Fight();
			
			return UpdateToEnd();
		}
		
		internal void RequestStartFreeze()
		{
			// Freezing applies only in PVE. Requests nest, and OnFreezingStart fires only on the
			// first one.
			if (BattleMode == BattleMode.PVE) {
				freeze++;
				if ( freeze == 1 && onFreezingStart != null)
				{
					onFreezingStart();
				}
			}
		}
		
		internal void RequestStopFreeze()
		{
			if (BattleMode == BattleMode.PVE) {
				freeze--;
				// Unmatched stop requests are clamped at zero, and every stop request that leaves
				// the count at zero raises OnFreezingEnd.
				if ( freeze < 0)
					freeze = 0;
				
				if ( freeze == 0 && onFreezingEnd != null)
				{
					onFreezingEnd();
				}
			}
		}

		internal float PathToScreenX( float pathX)
		{
			return EngineToScreenX( PathToEngineX( pathX));
		}
		
		internal float PathToScreenY( float pathY)
		{
			return EngineToScreenY( PathToEngineY( pathY));
		}
		
		internal float PathToWorldX( float pathX)
		{
			return EngineToWorldX( PathToEngineX( pathX));
		}
		
		internal float PathToWorldZ( float pathY)
		{
			return EngineToWorldZ( PathToEngineY( pathY));
		}

		public float EngineToScreenSize( float engineSize)
		{
			return engineSize * gridSize;
		}
		
		public float EngineToScreenX( float engineX)
		{
			if ( revertShow)
			{
				// Mirrors X across the grid width, e.g. GridWidth 14 and engineX 3 place the point
				// 11 grid units from the margin.
				return marginLeft + (halfGridWidth  * 2 - engineX) * gridSize;
			}
			else
			{
				return marginLeft + engineX * gridSize;
			}
		}
		
		public float EngineToScreenY( float engineY)
		{
			// 上下无需镜像
			return marginTop + engineY * gridSize;
		}
		
		public float ScreenToEngineX( float screenX)
		{
			if ( revertShow)
			{
				// Inverse of the mirrored EngineToScreenX: (marginLeft - screenX) / gridSize
				// equals engineX - GridWidth, and adding GridWidth back recovers engineX.
				return (marginLeft - screenX) / gridSize + halfGridWidth * 2;
			}
			else
			{
				return (screenX - marginLeft) / gridSize;
			}
		}
		
		public float ScreenToEngineY( float screenY)
		{
			// 上下无需镜像
			return (screenY - marginTop) / gridSize;
		}

		public float EngineToWorldX( float engineX)
		{
			if ( revertShow)
			{
				return marginLeft + (halfGridWidth  * 2 - engineX) * gridSize;
			}
			else
			{
				return marginLeft + engineX * gridSize;
			}
		}

		public float EngineToWorldZ( float engineY)
		{
			// 上下无需镜像
			return marginTop - engineY * gridSize;
		}

		public float EngineToWorldDirX( float engineDirX)
		{
			return revertShow ? -engineDirX : engineDirX;
		}
		
		public float EngineToWorldDirZ( float engineDirY)
		{
			return -engineDirY;
		}

		public int AllocateWarriorId()
		{
			// Ids run 0, 1, 2 and so on, restarting at 0 after each Clear.
			return warriorId++;
		}

		public Playback GetPlayback()
		{
			if ( result != null)
				return result.Playback;
			return null;
		}

		internal void LoadArmy( ArmyInfo leftArmyConfig, ArmyInfo rightArmyConfig, int randomSeed, BattleMode mode)
		{
			// 进入准备状态
			state = State.Ready;
			this.BattleMode = mode;
			gridX = halfGridWidth;
			initialRandomSeed = randomSeed;
			random.SetRandomSeed( randomSeed);
			Clear();
			
			// 布阵
			simulator = new PathManager( gridRows * GridToPathScale + 2, MaxColumns * GridToPathScale);
			
			playbackRecorder = new PlaybackRecorder();
			playbackRecorder.Start( leftArmyConfig, rightArmyConfig, randomSeed, mode);
			
			bool leftAi = false;
			bool rightAi = false;
			
			// In PVE the left side's flag follows IsRevertShow, which PrepareFight has just
			// cleared, and the right side gets the opposite. Both are true in PVP and both false
			// in any other mode.
			switch(mode) {
				case BattleMode.PVE:
					leftAi = IsRevertShow ? false : true;
					rightAi = !leftAi;
					break;
				case BattleMode.PVP:
					leftAi = rightAi = true;
					break;
			}
			LeftArmy.LoadArmy( leftArmyConfig, RightArmy, leftAi);
			RightArmy.LoadArmy( rightArmyConfig, LeftArmy, rightAi);
		}

		/// <summary>
		/// Resets counters, pools, armies and queued commands, and creates a new BattleResult so
		/// any earlier result object is left untouched.
		/// </summary>
		public void Clear()
		{
			failedByConstrain = false;
			previousUpdatedTime = 0;
			timeNotCounted = 0;
			frameCount = 0;
			freezingFrameCount = 0;
            
			warriorId = 0;
			freeze = 0;
			deltaHpManager.Clear();
			actionsPool.Clear();

			foreach ( Army m in armies)
				m.Clear();
			
			manipulations.Clear();
			result = new BattleResult();
		}
		
		/// <summary>
		/// Example: engine 2.25 becomes path X 9 and path Y 10, and PathToEngineY(10) returns 2.25
		/// again.
		/// </summary>
		internal static int EngineToPath( float value) {
			return BattleMath.SafeRound( value * GridToPathScale);
		}
		
		internal static int EngineToPathX( float value) {
			return EngineToPath( value);
		}
		
		internal static int EngineToPathY( float value) {
			return EngineToPath( value) + 1;
		}
		
		internal static float PathToEngine( float value) {
			return value / (float)GridToPathScale;
		}
		
		internal static float PathToEngineX( float value) {
			return PathToEngine( value);
		}
		
		internal static float PathToEngineY( float value) {
			return PathToEngine( value - 1);
		}

		internal Agent AddAgent( int left, int top, int width, int height, int affectX, int affectY)
		{
			// Shrinks the footprint by the penalty on every side, e.g. penalty 1 turns an 8 by 8
			// box at (4,4) into 6 by 6 at (5,5).
			int penalty = ConfigsManager.Instance.PenaltySize;
			return simulator.AddAgent( left + penalty, top + penalty, width - penalty * 2, height - penalty * 2, penalty, affectX, affectY);
		}

		/// <summary>
		/// Converts an engine rectangle to path cells and applies the same shrink as AddAgent, so
		/// the test matches the footprint an agent would get.
		/// </summary>
		internal bool CanOccupyByGrid( float gridLeft, float gridTop, float gridWidth, float gridHeight)
		{
			int penalty = ConfigsManager.Instance.PenaltySize;
			int left = EngineToPathX( gridLeft);
			int top = EngineToPathY( gridTop);
			int width = EngineToPath( gridWidth);
			int height = EngineToPath( gridHeight);
			return CanOccupy( left + penalty, top + penalty, width - penalty * 2, height - penalty * 2);
		}

		internal bool CanOccupy( int left, int top, int width, int height)
		{
			return simulator.CanOccupy( left, top, width, height);
		}

		void ExecuteManipulations()
		{
			// Each command gets its frame number and is recorded before it executes, so a replay
			// sees it on the same frame.
			int count = manipulations.Count;
			if (count > 0)
			{
				for ( int i = 0; i < count; ++i)
				{
					Manipulation m = manipulations[i];
					m.Frame = frameCount;
					playbackRecorder.Record( m);
					m.Execute(this);
				}
				manipulations.Clear();
			}
		}
		
		internal void FireAddWarrior( Warrior warrior)
		{
			if ( onAddWarrior != null)
			{
				onAddWarrior( warrior);
			}
		}

		public BattleResult UpdateToEnd()
		{
			while (true) {
				// Feeds 5-second chunks, 250 frames each, until something finishes the battle.
				Update(5);
				if (IsFinished)
					break;
			}
			return result;
		}
	}
}
