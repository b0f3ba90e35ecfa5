/*
 * Keeps the embattle board as a fixed 6x6 array of BattleGridData cells. Each cell tracks whether
 * a unit stands on it, which actor it refers to, and its linked GameBoardPiece. Setting a cell's
 * Root or IsOccupied runs Refresh, which keeps the piece's look and referencedActor in step with
 * the occupied flag. DataSysBattleGrid builds every cell up front and offers bounds-checked
 * lookups and bulk resets, and its static fields hold board geometry shared by callers.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.DataSystem
{
	public class BattleGridData
	{
		public GameBoardPiece script;
		private int row;
		private int col;
		private GameObject root;
		private bool occupied;

		public bool groupSetOccupied;

		public int widthOffset;
		public int heightOffset;

		/// <summary>
		/// The referenced actor. only refer != null, soldier grid could be replaced by Enemy.
		/// </summary>
		public LogicObjs.LogicObj referencedActor;

		public bool isMyArmy;

		public SelectCharacterIDs warriorCurrentIdData = new SelectCharacterIDs (0, 0);

		public BattleGridData (int r, int c)
		{
			this.row = r;
			this.col = c;
		}

		/// <summary>
		/// Gets or sets the game object.
		/// </summary>
		/// <value>The game object.</value>
		public GameObject Root
		{ 
			get { 
				return this.root;
			}
			set {
				this.root = value;

				if (this.root != null)
				{
					// Caches the piece component and redraws it to match the current occupied
					// state.
					this.script = this.root.GetComponent<GameBoardPiece> ();
					Refresh ();
				}
			} 
		}

		public bool IsOccupied
		{ 
			get { 
				return this.occupied;
			}
			set {
				this.occupied = value;

				Refresh ();
			} 
		}

		/// <summary>
		/// Only a cell held by an actor whose character data is not marked as the player's army
		/// refuses placement. Empty cells, own units and actors without that component allow it.
		/// </summary>
		public bool CanOccupy
		{
			get { 
				if (this.occupied)
				{
					if (referencedActor != null)
					{
						var charDataComp = referencedActor.GetComp<LogicObjs.CharacterDataComp> (LogicObjs.LogicObj.CharacComps.CharacterDataComp);
						if (charDataComp != null && !charDataComp.isMyArmy)
						{
							return false;
						}
					}
				}
				return true;
			} 
		}

		/// <summary>
		/// Without a Root nothing happens, so referencedActor is kept even when the cell is
		/// unoccupied.
		/// </summary>
		public void Refresh ()
		{
			if (null == this.root)
				return;

			if (occupied)
			{
				script.PutSoldierOn ();
			}
			else
			{
				script.BackToNormal ();
				referencedActor = null;
			}
		}

		public void ClearData ()
		{
			// Setting the property runs Refresh, which resets the piece's look.
			this.IsOccupied = false;
			this.groupSetOccupied = false;
			this.referencedActor = null;
			warriorCurrentIdData = new SelectCharacterIDs (0, 0);
		}
	}

	public class DataSysBattleGrid : DataSys
	{
		public const int EngineRowNum = 6;
		public const int EngineColNum = 6;
		public const int EngineCenterGap = 2;
		public const float EngineGridSize = 0.6f;
		public const float ExtraBattleGapDistance = 0.9f; // Engine size to battle size gap

		public const int MaxbattleRowNum = EngineRowNum;
		public const int MaxbattleColNum = EngineColNum;

		public static float OffsetX = 0;
		public static readonly Vector3 boardZeroPosition = new Vector3 (-0.9f, 0, 2.25f);

		/// <summary>
		/// Mirrors the player board's x and shifts it by 0.375, giving x 0.525 and z 2.
		/// </summary>
		public static readonly Vector3 enemyBoardZeroPosition = new Vector3 (-boardZeroPosition.x - 0.375f, boardZeroPosition.y, 2f);

		public static int startRow = 0;
		public static int startCol = 0;

		public static int battleEndRow = DataSysBattleGrid.MaxbattleRowNum;
		public static int battleEndCol = 10;

		/// <summary>
		/// Half a cell minus 0.07, which is 0.23.
		/// </summary>
		public static float AdsorbDistance = EngineGridSize / 2 - 0.07f;

		public static float UserScreenInputYBaseoffset = 0;
		public static float UserScreenInputYWarrioroffset = 0;

		public static void ChangeEmbattleSize (int topCol, int topRow, int LeftCol,int BottomRow)
		{
		}

		private BattleGridData[,] battleGridArrayArray = new BattleGridData[MaxbattleRowNum, MaxbattleColNum];

		public DataSysBattleGrid (int id) : base(id)
		{
			for (int i = 0; i < MaxbattleRowNum; i++)
			{
				for (int j = 0; j < MaxbattleColNum; j++)
				{
					battleGridArrayArray [i, j] = new BattleGridData (i, j);
				}
			}
		}

		/// <summary>
		/// The first index is checked against the array's first dimension and the second against
		/// its second dimension; both are 6 here.
		/// </summary>
		public bool HaveThisGrid (int col, int row)
		{
			if (col < 0 || row < 0)
				return false;

			if (col >= battleGridArrayArray.GetLength (0) || row >= battleGridArrayArray.GetLength(1))
				return false;

			return true;
		}

		public BattleGridData GetGridData (int col, int row)
		{
			if (HaveThisGrid (col, row))
				return battleGridArrayArray [col, row];

			return null;
		}

		/// <summary>
		/// Off-board coordinates report as occupied, so callers treat them as blocked.
		/// </summary>
		public bool IsOccupied (int col, int row)
		{
			if (HaveThisGrid (col, row))
				return battleGridArrayArray [col, row].IsOccupied;

			return true;
		}

		/// <summary>
		/// Clears only the group placement flags; occupancy and referenced actors stay.
		/// </summary>
		public void ClearGridMark ()
		{
			for (int i = 0; i < MaxbattleRowNum; i++)
			{
				for (int j = 0; j < MaxbattleColNum; j++)
				{
					battleGridArrayArray [i, j].groupSetOccupied = false;
				}
			}
			
		}

		public void ClearAllGridData ()
		{
			for (int i = 0; i < MaxbattleRowNum; i++)
			{
				for (int j = 0; j < MaxbattleColNum; j++)
				{
					battleGridArrayArray [i, j].ClearData ();
				}
			}
		}
	}
}
