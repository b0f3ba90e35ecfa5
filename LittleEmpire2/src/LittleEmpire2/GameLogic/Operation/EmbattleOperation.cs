/*
 * Handles touch input on the pre-battle formation screen, so the player can lift, drag and drop
 * warriors and heroes onto a grid of battle cells, and can also fill the grid automatically. Input
 * arrives through a listener registered in the constructor. CaptureInputAction sends drag, press,
 * drag-exit and click events to UpdateCurrentInputAction, which turns the screen point into a
 * terrain point and snaps it to cells. From there it either previews the placement or commits it
 * through PutWarriorOnGrid and PutOneWarrior. The piece being moved is tracked in the static
 * DataSysCharacter.CurrentActiveCharacterGID, in draggingWarrior when it was lifted from the
 * board, and in the asynchronously loaded fingerModal preview. Release undoes the listener and
 * guide subscriptions made by the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using config;
using Guide;
using VALRORIO.Data;
using LittleEmpire2.Base.InputManager;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using view;

namespace LittleEmpire2.GameLogic.Operation
{
	/// <summary>
	/// Cells are 0.6 world units wide, and indexes grow toward smaller x and z from
	/// DataSysBattleGrid.boardZeroPosition. A piece anchored at (col,row) covers columns col down
	/// to col-width+1 and rows row to row+height-1.
	/// </summary>
	class EmbattleOperation : OperationMgr
	{
		/// <summary>
		/// While this is eViewEnemy, clicks are ignored by CaptureInputAction.
		/// </summary>
		public static Battle3DState.EBattleCameraMoveType cameraMoveType = Battle3DState.EBattleCameraMoveType.eNone;
		private const string CharacterHitTestTag = "CharacterHitTest";
		private const string CharacterDragLayer = "CharacterDrag";
		/// <summary>
		/// Holds clones of fingerModal keyed by index; ShowGroupModel adds to it, and ClearModelRes
		/// destroys only the inactive clones before clearing it.
		/// </summary>
		private Dictionary<int, GameObject> activeCharacterModelList = new Dictionary<int, GameObject>();
		/// <summary>
		/// This is the x/z offset from the touch point to the picked character's root, set by
		/// GetActorByScreenPosition and added in UpdateDataByWorldPosition so the piece does not
		/// jump under the finger. It is zero when the pick came from the grid lookup.
		/// </summary>
		private Vector3 dragOffset = Vector3.zero;
		public bool PreventInputAction;
		bool bottomAlign = false;
		bool leftAlign = false;
		/// <summary>
		/// Set when a drag starts on empty ground; while it is set, drags do not pick characters
		/// and presses are ignored, until the drag exits.
		/// </summary>
		bool isDragScene = false;
		GameObject fingerModal = null;
		/// <summary>
		/// ClearModelRes increments this value. MakeSureResPrepared captures it, and its load
		/// callback destroys any model that finishes loading after the value has changed.
		/// </summary>
		int fingerModalLoadVersion = 0;

		DataSysBattleGrid battleGrids;
		DataSysWarrior warriorSysData;


		/// <summary>
		/// This is non-null only while a piece lifted from the board is moved; its leftGrid/topGrid
		/// are used to swap or return it. When it is null, the piece comes from the BattleMainFrame
		/// list and hero counts are checked.
		/// </summary>
		VALRORIO.Data.WarriorInfo draggingWarrior = null;


		/// <summary>
		/// These queues are filled by AutoFormation, split by the hero config's attackRange (1 or
		/// less goes to the short queue).
		/// </summary>
		Queue<long> shortDisHeros = new Queue<long>();
		Queue<long> longDisHeros = new Queue<long>();

		Queue<int> shortDisWarriors = new Queue<int>();
		Queue<int> longDisWarriors = new Queue<int>();

		private bool newbeGuidePutHeroMark = false;

		/// <summary>
		/// Registers the input listener and the guide callback; Release removes both, so every
		/// instance must be released.
		/// </summary>
		public EmbattleOperation()
		{
			listener = new InputActionListener();
			listener.active = true;
			listener.callBack = CaptureInputAction;
			listener.prior = InputActionPrior.INPUT_OP;
			App.InputMgr.ActionMgr.RegisterListener(listener);
			
			InitBattleGridGameObjectReference();

			// Any guide step advance sets dragGuidePass, which UpdateDataByWorldPosition requires
			// before it snaps a piece to cells.
			Guide.GuideManager.Instance().onNextStep += DragGuidePass;
		}

		private bool dragGuidePass = false;

		/// <summary>
		/// important, this method can be used to avoid GameObject find is needed.
		/// </summary>
		public void InitBattleGridGameObjectReference()
		{
			// The "as" casts leave these fields null if the data system is not of the expected
			// type.
			battleGrids = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_BATTLE) as DataSysBattleGrid;
			warriorSysData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;
		}

		/// <summary>
		/// This starts as a one-slot array whose slot is null; CreateAllVALRORIOHeroInfos replaces
		/// it before GetVALRORIOHero and GetFriends search it.
		/// </summary>
		private VALRORIO.Warrior[] VALRORIOHeros = new VALRORIO.Warrior[1];

		void DragGuidePass(UnityEngine.GameObject obj,int index)
		{
			dragGuidePass = true;
		}

		/// <summary>
		/// Drops the drag state and highlight tweens first, then destroys the preview, every
		/// hit-test box added by CreateHeroGroup and the tracked clones. Only then does it
		/// unregister.
		/// </summary>
		public override void Release()
		{

			draggingWarrior = null;
			StopWarriorSelectedByClick();

			DataSysCharacter.CurrentActiveCharacterGID.Clear();
			if (fingerModal != null)
			{
				GameObject.Destroy(fingerModal);
				fingerModal = null;
			}
			var characterHits = GameObject.FindGameObjectsWithTag(CharacterHitTestTag);
			if (null != characterHits)
			{
				for (int i = 0; i < characterHits.Length; i++)
				{
					GameObject.Destroy(characterHits[i]);
				}
			}
			ClearModelRes();

			App.InputMgr.ActionMgr.UnRegisterListener(listener);

			Guide.GuideManager.Instance().onNextStep -= DragGuidePass;
		}

		/// <summary>
		/// Input is ignored when PreventInputAction is set, the user level is 0, a guide runs,
		/// battle resources are not ready, or the character show frame is open.
		/// </summary>
		protected override void CaptureInputAction(InputAction inputAction)
		{
			if (PreventInputAction)
			{
				return;
			}
			
			DataSysUser sysUser = App.Game.DataSysMgr.DataSysUser;
			
			if (0 == sysUser.ViewUser.level)
			{
				return;
			}

			if (Guide.GuideManager.Instance().InGuide)
			{
				return;
			}
			if (!Battle3DState.AllResReady || App.Game.GUIFrameMgr.IsActive(UI.GUIFrameId.CharacterShowFrame))
			{
				return;
			}

			switch (inputAction.id)
			{
			// A drag with no active piece tries to pick a character under the finger, and falls
			// back to a scene drag when none is found. A drag with an active piece, such as one
			// chosen from the UI list, only moves the preview.
			case InputActionType.OnePointDrag:
				if (Guide.GuideManager.Instance().InGuide && Guide.GuideManager.Instance().CurrentGuideItem().Type == Guide.GuideType.TYPE_BEGIN)
				{	
					dragGuidePass = false;
				}
				else
				{
					dragGuidePass = true;
				}

				IA_OnePointDrag dragAction = inputAction as IA_OnePointDrag;
				if (isDragScene)
				{
					DragScene(dragAction.pos);
				}
				else 
				{
					if (DataSysCharacter.CurrentActiveCharacterGID.HaveNoData())
					{
						LogicObj onDragLogicObj = GetActorByScreenPosition(dragAction.pos);

						if (null != onDragLogicObj) 
						{
							CharacterDataComp theDragCharacterData = onDragLogicObj.GetComp(LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;
							draggingWarrior = theDragCharacterData.WarriorInfo;
							// The lifted character's cells are deactivated and its logic object
							// destroyed, so until the drop it exists only as
							// CurrentActiveCharacterGID and draggingWarrior.
							theDragCharacterData.SetGridsActive(false);
							DataSysCharacter.CurrentActiveCharacterGID = theDragCharacterData.CharacterIDs;

							App.Game.LogicSceneMgr.DestroyLogicObj(onDragLogicObj.Guid);
							UpdateCurrentInputAction(dragAction.pos, InputActionType.OnePointDrag);
							// ForceUIPenerate stays set for the whole piece drag; the drag-exit,
							// click and scene-drag paths clear it.
							InputMgr.ForceUIPenerate = true;
							
							isDragScene = false;
						}
						else
						{
							isDragScene = true;
							DragScene(dragAction.pos);
						}
					}
					else
					{
						battleGrids.ClearGridMark();
						UpdateCurrentInputAction(dragAction.pos, InputActionType.OnePointDrag);
						InputMgr.ForceUIPenerate = true;
						StopWarriorSelectedByClick();
					}
				}
				break;

			// A press lifts a character the same way a drag does and also clears the grid mark.
			// When nothing is hit, it does not start a scene drag.
			case InputActionType.OnePointPress:
				IA_OnePointPress pressAction = inputAction as IA_OnePointPress;
				if (isDragScene)
				{
					break;
				}
				if (DataSysCharacter.CurrentActiveCharacterGID.HaveNoData())
				{
					LogicObj onDragLogicObj = GetActorByScreenPosition(pressAction.pos);

					if (null != onDragLogicObj) 
					{
						CharacterDataComp theDragCharacterData = onDragLogicObj.GetComp(LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;
						draggingWarrior = theDragCharacterData.WarriorInfo;
						theDragCharacterData.SetGridsActive(false);
						DataSysCharacter.CurrentActiveCharacterGID = theDragCharacterData.CharacterIDs;
						App.Game.LogicSceneMgr.DestroyLogicObj(onDragLogicObj.Guid);
						
						battleGrids.ClearGridMark();
						UpdateCurrentInputAction(pressAction.pos, InputActionType.OnePointDrag);
						InputMgr.ForceUIPenerate = true;
						isDragScene = false;						
					}
				}
				else
				{
					battleGrids.ClearGridMark();
					UpdateCurrentInputAction(pressAction.pos, InputActionType.OnePointDrag);
					InputMgr.ForceUIPenerate = true;
					StopWarriorSelectedByClick();
				}
				break;

			case InputActionType.OnePointDragExit:
				isDragScene = false;
				if (DataSysCharacter.CurrentActiveCharacterGID.HaveNoData())
				{
					ClearModelRes();
				}
				else
				{				
					IA_OnePointDragExit dragExitAction = inputAction as IA_OnePointDragExit;
					// The drop is committed before the selection is cleared, because
					// UpdateCurrentInputAction reads CurrentActiveCharacterGID to find the config.
					UpdateCurrentInputAction(dragExitAction.pos, InputActionType.OnePointDragExit);
					RefreshBattleGrids();
					DataSysCharacter.CurrentActiveCharacterGID.Clear();
					draggingWarrior = null;
					InputMgr.ForceUIPenerate = false;
					ClearModelRes();
				}
				break;

			// A tap with an active piece places it at the tapped point, with no upward screen
			// offset, as if a drag had ended there.
			case InputActionType.OnePointClick:
				IA_OnePointClick click = inputAction as IA_OnePointClick;
				if (cameraMoveType == Battle3DState.EBattleCameraMoveType.eViewEnemy)
				{
					break;
				}
				if (DataSysCharacter.CurrentActiveCharacterGID.HaveNoData())
				{
					StopWarriorSelectedByClick();
					ClearModelRes();
				}
				else
				{
					PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(DataSysCharacter.CurrentActiveCharacterGID.GID);
					UpdateDataByWorldPosition(GetWarriorWorldPos(click.pos, Vector2.zero), conf, InputActionType.OnePointDragExit);
					
					if (draggingWarrior != null)
					{
						draggingWarrior = null;
					}
					else if(!BattleMainFrame.HaveThisWarrior(DataSysCharacter.CurrentActiveCharacterGID))
					{
						StopWarriorSelectedByClick();
					}
					
					
					InputMgr.ForceUIPenerate = false;
					ClearModelRes();
					DataSysCharacter.CurrentActiveCharacterGID.Clear();
				}
				break;
			}
		}

		private void StopWarriorSelectedByClick()
		{
			if (BattleMainFrame.Instance.IsActive)
			{
				// Calls the frame's wrapped function by its name string, and only while the frame
				// is active.
				BattleMainFrame.Instance.CallWapperFunction("StopAllAlphaTween", null);
			}
		}

		void DragScene(Vector2 screenPosition)
		{
			InputMgr.ForceUIPenerate = false;
		}

		/// <summary>
		/// Reads the config from the current selection; on drag it also makes sure the preview
		/// model is loading. The screen point is raised by GetScreenInputOffsetY so the piece shows
		/// above the finger.
		/// </summary>
		void UpdateCurrentInputAction(Vector2 screenPosition, int InputAction)
		{
			config.PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(DataSysCharacter.CurrentActiveCharacterGID.GID);
			if (InputAction == InputActionType.OnePointDrag)
			{
				MakeSureResPrepared(conf, DataSysCharacter.CurrentActiveCharacterGID.ID);
			}
			UpdateDataByWorldPosition(GetWarriorWorldPos(screenPosition, GetScreenInputOffsetY(conf)), conf, InputAction);
		}

		void RefreshBattleGrids()
		{
			// Rows run in the outer loop, and GetGridData takes (column, row).
			for (int i = 0; i < DataSysBattleGrid.battleEndRow; i++)
			{
				for (int j = 0; j < DataSysBattleGrid.battleEndCol; j++)
				{
					BattleGridData data = battleGrids.GetGridData(j, i);
					if(data != null)
					{
						data.Refresh ();
					}
				}
			}
		}
		
		public void HideBattleGrids()
		{
			for (int i = 0; i < DataSysBattleGrid.battleEndRow; i++)
			{
				for (int j = 0; j < DataSysBattleGrid.battleEndCol; j++)
				{
					BattleGridData data = battleGrids.GetGridData(j, i);
					if(data != null && null != data.Root)
					{
						data.Root.SetActive(false);
					}
				}
			}
		}

		void ChangeGridCachedData(int col, int row, config.PBWarriorItemConf conf)
		{
			// Flags the whole rectangle as not fitting when it would cross column 0 or the last
			// row. For example, col 0 with width 2 gives 0+1-2 = -1 < 0.
			bool notEnoughGrid = col + 1 - conf.GetUIWidth() < 0 || row + conf.GetUIHeight() > DataSysBattleGrid.battleEndRow;
			for (int i = 0; i < DataSysBattleGrid.battleEndRow; i++)
			{
				for (int j = 0; j < DataSysBattleGrid.battleEndCol; j++)
				{
					BattleGridData data = battleGrids.GetGridData(j, i);
					if (data == null || data.groupSetOccupied || null == data.script) //如果已经涂红,则不重复设置
					{
						continue;
					}
					//如果落在矩形范围内那么就设置格子有人，否则就判断是否有人		
					if (i >= row && i < (row + conf.GetUIHeight()) && j <= col && j > col - conf.GetUIWidth())
					{
						if (notEnoughGrid)
						{
							data.script.NotEnoughGrid();
						}
						else
						{
							data.script.InputEnter(data.IsOccupied);
						}
						data.groupSetOccupied = true;
					}
					else
					{
						data.Refresh();
					}
				}
			}

		}

		/// <summary>
		/// Finds the first own temporary warrior that IsPerfectMatch the target rectangle and moves
		/// it to the lifted piece's old anchor, so the two swap. It needs draggingWarrior to be
		/// non-null.
		/// </summary>
		bool TryToExchangeWarriorInRectSuccess(VALRORIO.Data.WarriorInfo warriorInfo)
		{
			return null != App.Game.LogicSceneMgr.FindLogicObj(LogicObjTypeID.OT_TEMP_WARRIOR, (logicObj)=>
			                                           {
				CharacterDataComp targetCharacter = logicObj.GetComp(LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;
				if(targetCharacter.isMyArmy && targetCharacter.IsPerfectMatch(warriorInfo))
				{
					targetCharacter.SetLeftTop(draggingWarrior.leftGrid, draggingWarrior.topGrid);
					// The swapped warrior is centred as a 2x2 piece whatever its config size.
					logicObj.Go.transform.position = GetWarriorCenterPosition((int)draggingWarrior.leftGrid, (int)draggingWarrior.topGrid, 2, 2);
					return true;
				}
				return false;
			});
		}

		/// <summary>
		/// A lifted piece first tries a swap; otherwise, or when no swap is possible, overlapping
		/// heroes are pushed off. The result is false only when that removal refuses.
		/// </summary>
		bool ModifylappedWarriorsByRectArea(VALRORIO.Data.WarriorInfo warriorInfo)
		{
			bool removeSucc = true;
			if (draggingWarrior != null)
			{
				if (!TryToExchangeWarriorInRectSuccess(warriorInfo))
				{
					removeSucc = RemoveAllWarriorOverLappedThisRectArea(warriorInfo);
				}
			}
			else
			{
				removeSucc = RemoveAllWarriorOverLappedThisRectArea(warriorInfo);
			}
			return removeSucc;
		}

		/// <summary>
		/// All overlaps are checked before anything is removed, so a refusal caused by an
		/// overlapping Type 20000000 leaves the board unchanged. Each overlapped hero then goes
		/// back to the BattleMainFrame list, and its cells and logic object are removed.
		/// </summary>
		bool RemoveAllWarriorOverLappedThisRectArea(VALRORIO.Data.WarriorInfo warriorInfo)
		{
			List<CharacterDataComp> overLappedCharacters = new List<CharacterDataComp> ();
			
			List<LogicObj> logicObjs = App.Game.LogicSceneMgr.GetLogicObjsByType (LogicObjTypeID.OT_TEMP_WARRIOR);
			foreach (LogicObj selected in logicObjs)
			{
				CharacterDataComp targetCharacter = selected.GetComp(LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;
				if (targetCharacter.isMyArmy && targetCharacter.IsHero && targetCharacter.Intersect(warriorInfo, true))
				{
					if (targetCharacter.Type == 20000000)
					{
						return false;
					}
					overLappedCharacters.Add(targetCharacter);
				}
			}

			foreach (CharacterDataComp cdc in overLappedCharacters)
			{
				BattleMainFrame.BackOneWarrior(cdc.CharacterIDs);
				cdc.SetGridsActive(false);

				App.Game.LogicSceneMgr.DestroyLogicObj(cdc.Owner.Guid);
			}
			return true;
		}

		/// <summary>
		/// Acts only for a lifted piece or a warrior held by BattleMainFrame. A new piece hitting
		/// the hero limit shows a message with the level's battleCount instead of being placed.
		/// </summary>
		public void PutWarriorOnGrid(int col, int row, config.PBWarriorItemConf conf, GameObject res)
		{
			if(draggingWarrior != null || BattleMainFrame.HaveThisWarrior(DataSysCharacter.CurrentActiveCharacterGID))
			{
				GridRect rect = new GridRect (col, row, conf.GetUIWidth(), conf.GetUIHeight ());
				if(CanPutSelfWarrior(rect))
				{
					//如果hero放置位置覆盖了有兵的grid，那么需要把兵推回去
					if (ModifylappedWarriorsByRectArea(new HeroInfo(conf.gid, 0, 0, 0, 0, col, row)))
					{
						if(draggingWarrior == null && BattleMainFrame.EnoughHerosInBattle())
						{
							DataSysUser sysUser = App.Game.DataSysMgr.DataSysUser;
							UICommon.ShowMessageBox(string.Format(MultilanguageMgr.GetMutiText("text_1808"), App.Game.ConfigureMgr.GetUserLevelConf(sysUser.ViewUser.level).battleCount));
						}
						else
						{
							PutOneWarrior(col, row, conf, DataSysCharacter.CurrentActiveCharacterGID, res);
							App.Game.GUIFrameMgr.GetFrame(GUIFrameID.BattleMainFrame).CallWapperFunction("CalculateMyFightCap", null);
						}
					}
				}
				// 如果交换兵或者从外面拖动兵上
				if(draggingWarrior != null)
				{
					// PutOneWarrior clears draggingWarrior on success, so if it is still set here
					// the drop failed. The piece is then put back at its saved leftGrid/topGrid by
					// a recursive call.
					PutWarriorOnGrid((int)draggingWarrior.leftGrid, (int)draggingWarrior.topGrid, conf, fingerModal);
				}
			}
			if(null != res)
			{
				GameObject.Destroy(res);
			}
		}

		/// <summary>
		/// For a new piece this refuses a warrior already used, a full hero count, or an occupied
		/// anchor cell; only the anchor cell is checked here. A lifted piece skips these checks.
		/// </summary>
		public LogicObj PutOneWarrior(int col, int row, config.PBWarriorItemConf conf, SelectCharacterIDs IDs, GameObject res = null)
		{
			if (conf == null)
			{
				return null;
			}

			if (res != null)
			{
				GameObject.Destroy(res);
			}

			if (draggingWarrior == null) // 如果是从战场拖动兵则不用判断是否超出英雄数量等信息
			{
				BattleGridData data = battleGrids.GetGridData(col, row);
				if (BattleMainFrame.IsWarriorUsed(IDs)
				    || BattleMainFrame.EnoughHerosInBattle() 
				    || data.IsOccupied)
				{
					return null;
				}
			}
			LogicObj logic = CreateHeroGroup(conf, IDs.ID, col, row, false);
	
			CharacterDataComp characterComp = logic.GetComp (LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;
			// The data component gets the selection's GID and ID, level 0 and the anchor cell.
			characterComp.Initiate (IDs.GID, IDs.ID, 0,col, row, true, true);
			if (draggingWarrior != null)
			{
				draggingWarrior = null;
			}
			else
			{
				// Only new pieces are counted as used; a lifted piece was already counted when it
				// was first placed.
				BattleMainFrame.UseOneWarrior (IDs);
			}

			return logic;
		}

		/// <summary>
		/// Places without the used, count or occupancy checks and records the warrior through
		/// ForceUseOneWarrior.
		/// </summary>
		public LogicObj ForcePutOneWarrior(int col, int row, config.PBWarriorItemConf conf, SelectCharacterIDs IDs)
		{
			if (conf == null)
			{
				return null;
			}
			LogicObj logic = CreateHeroGroup(conf, IDs.ID, col, row, false);
			
			CharacterDataComp characterComp = logic.GetComp (LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;
			characterComp.Initiate (IDs.GID, IDs.ID, 0, col, row, true, true);
			
			BattleMainFrame.ForceUseOneWarrior (IDs);

			return logic;
		}

		/// <summary>
		/// Forgets the preview reference without destroying it. The version bump makes pending
		/// preview loads discard their result.
		/// </summary>
		void ClearModelRes()
		{
			fingerModal = null;
			fingerModalLoadVersion++;
			if (activeCharacterModelList.Count > 0)
			{
				foreach (var model in activeCharacterModelList.Values)
				{
					if (!model.activeSelf)
					{
						GameObject.Destroy(model);
					}
				}
				activeCharacterModelList.Clear();
			}
		}

		void HideGroupModels()
		{
			foreach (var model in activeCharacterModelList.Values)
			{
				model.SetActive(false);
			}
		}

		/// <summary>
		/// Reuses the clone stored at index, reactivating it and restarting "idle", or clones
		/// fingerModal, which must then be loaded.
		/// </summary>
		void ShowGroupModel(int index, Vector3 position)
		{
			GameObject model;
			if (activeCharacterModelList.ContainsKey(index))
			{
				model = activeCharacterModelList[index];
				if (!model.activeSelf)
				{
					model.SetActive(true);
					PlayAnimation(model.GetComponent<Animator>());
				}
			}
			else
			{
				model = GameObject.Instantiate(fingerModal) as GameObject;
				PlayAnimation(model.GetComponent<Animator>());
				activeCharacterModelList.Add(index, model);
			}
			model.transform.position = position;
		}
	
		void PlayAnimation(Animator anitor)
		{
			if (null != anitor)
			{
				anitor.Play("idle");
			}
		}

		/// <summary>
		/// Returns the stored clone and activates it as a side effect, or returns null when the
		/// index is unknown.
		/// </summary>
		GameObject GetGroupModel(int Index)
		{
			if (activeCharacterModelList.ContainsKey(Index))
			{
				GameObject model = activeCharacterModelList[Index];
				model.SetActive(true);
				return model;
			}
			else
			{
				return null;
			}
		}

		//通过传进来的左上角的grid坐标获得warrior中心战场世界坐标
		public Vector3 GetWarriorCenterPosition(int col, int row, int width, int height)
		{
			// With boardZeroPosition at the origin, col 3, row 1 and a 2x2 size give x = -0.3 -
			// 1.8 + 0.3 = -1.8 and z = -0.3 - 0.6 - 0.3 = -1.2, the middle of columns 2-3 and rows
			// 1-2.
			return new Vector3(DataSysBattleGrid.boardZeroPosition.x - 0.3f - col * 0.6f + (width - 1) * 0.6f * 0.5f, 0, 
			                   DataSysBattleGrid.boardZeroPosition.z - 0.3f - row * 0.6f - (height - 1) * 0.6f * 0.5f);
		}
		
		/// <summary>
		/// Does nothing until the preview has loaded; the grid refresh runs before
		/// ChangeGridCachedData marks the new rectangle.
		/// </summary>
		void UpdateDargModalAndClearTempData(Vector3 position)
		{
			if (fingerModal != null)
			{
				fingerModal.transform.position = position;
				HideGroupModels();
				RefreshBattleGrids();
			}
		}

		Vector2 GetScreenInputOffsetY(config.PBWarriorItemConf conf)
		{
			// The offset is a share of Screen.height that grows with the config height, so taller
			// pieces are lifted further above the finger.
			return new Vector2(0, (DataSysBattleGrid.UserScreenInputYBaseoffset +
			                      DataSysBattleGrid.UserScreenInputYWarrioroffset * conf.height) * Screen.height);
		}
		
		Vector3 GetWarriorWorldPos(Vector2 screenPos, Vector2 screenOffset)
		{
			return App.Game.LogicSceneMgr.GetTerrainInsect(screenPos + screenOffset);
		}

		void MakeSureResPrepared(config.PBWarriorItemConf conf, long id)
		{
			// Drag events that arrive before the first load finishes each start another load; a
			// later result destroys the earlier one.
			if (fingerModal == null)
			{
				int loadVersion = fingerModalLoadVersion;
				LogicObj logic = CreateHeroGroup(conf, id, 0, 0, true);
				logic.AddOnLoaded ((GameObject go) => 
				                 {
					if(loadVersion != fingerModalLoadVersion)
					{
						GameObject.Destroy(go);
						return;
					}
					if(fingerModal != null)
						GameObject.Destroy(fingerModal);
					fingerModal = go;
				});
			}
		}

		LogicObj CreateHeroGroup(config.PBWarriorItemConf conf, long id, int leftGrid, int topGrid, bool removeLogicObj)
		{
			VALRORIO.Data.WarriorInfo heroInfo = null;
			int sex = App.Game.DataSysMgr.DataSysUser.ViewUser.userInfo.sex;
			LogicObj heroLogicObj = LogicObjFactory.CreateTempWarroir(SysUtil.GenId(), conf, true, sex);
			// The object is centred on its rectangle through GetWarriorCenterPosition.
			heroLogicObj.LocalPosition = GetWarriorCenterPosition(leftGrid, topGrid, conf.GetUIWidth(), conf.GetUIHeight());
			heroLogicObj.AddOnLoaded ((GameObject heroGo) =>
			                          {
				// The hit box uses 70% of the skinned mesh height; a mesh 2 units tall gives a box
				// 0.6×1.4×0.6 centred 0.7 above the root.
				float height = heroGo.transform.GetComponentInChildren<SkinnedMeshRenderer>().bounds.size.y * 0.7f;
				GameObject goHitTestRoot = GameObject.Instantiate(Resources.Load("CharacterHitTester")) as GameObject;
				goHitTestRoot.layer = LayerMask.NameToLayer(CharacterDragLayer);
				goHitTestRoot.tag = CharacterHitTestTag;
				goHitTestRoot.transform.parent = heroGo.transform;
				goHitTestRoot.transform.localPosition = new Vector3(0, height * 0.5f, 0);
				goHitTestRoot.transform.localScale = new Vector3(0.6f, height, 0.6f);
				//模型反转至正站位姿势
				Transform t = heroGo.transform;
				// With removeLogicObj set, only the loaded GameObject is wanted as the drag
				// preview, so the logic object is released after loading.
				t.Rotate(Vector3.up, 90);
				if (removeLogicObj)
				{
					heroLogicObj.Release(false);
				}
				else
				{
					InitiateDataComp(heroLogicObj, heroInfo);
				}
			});
			return heroLogicObj;
		}

		static void InitiateDataComp(LogicObj logicObj, VALRORIO.Data.WarriorInfo warriorInfo)
		{
			if (null != logicObj && warriorInfo != null)
			{
				CharacterDataComp dataComp = logicObj.GetComp (LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;
				if (null != dataComp)
				{
					dataComp.Initiate(warriorInfo.Type, warriorInfo.source, warriorInfo.level, warriorInfo.leftGrid, warriorInfo.topGrid, true, true);
				}
			}
		}

		
		/// <summary>
		/// Tries the grid cell under the point first and falls back to raycasting every hit-test
		/// box. Only the raycast path sets a non-zero dragOffset.
		/// </summary>
		LogicObj GetActorByScreenPosition(Vector2 screenPos) 
		{
			Vector3 _pos = GetWarriorWorldPos(screenPos, Vector2.zero);
			if(_pos.x <= DataSysBattleGrid.boardZeroPosition.x && _pos.z <= DataSysBattleGrid.boardZeroPosition.z)
			{
				// Rounds to the nearest cell. With the origin at zero and x = -1.6, (−0.3 +
				// 1.6)/0.6 + 0.5 ≈ 2.67, so the column is 2, whose cell spans -1.2 to -1.8.
				int _col = (int)((DataSysBattleGrid.boardZeroPosition.x - 0.3f - _pos.x) / 0.6f + 0.5f);
				int _row = (int)((DataSysBattleGrid.boardZeroPosition.z - 0.3f - _pos.z) / 0.6f + 0.5f);
				if (_col >= 0 && _row >= 0 && _col < DataSysBattleGrid.battleEndCol && _row < DataSysBattleGrid.battleEndRow)
				{
					DataSysBattleGrid _gridData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_BATTLE) as DataSysBattleGrid;
					BattleGridData _battlegridData = _gridData.GetGridData(_col, _row);
					if (_battlegridData != null && _battlegridData.isMyArmy && null != _battlegridData.referencedActor)
					{
						dragOffset = Vector3.zero;
						return _battlegridData.referencedActor;
					}

				}
			}

			UnityEngine.Camera main = App.Game.LogicSceneMgr.Camera.UnityCamera;	
			Ray r = main.ScreenPointToRay(new Vector3(screenPos.x, screenPos.y, 0));
			
			GameObject[] hits = GameObject.FindGameObjectsWithTag(CharacterHitTestTag);
			for (int i = 0; i < hits.Length; i++)
			{
				RaycastHit hit;
				if (hits[i].GetComponent<BoxCollider>().Raycast(r, out hit, Mathf.Infinity))
				{
					// The hit box is parented to the character root, so the LogicObj is looked up
					// under that parent.
					LogicObj lo = hit.transform.parent.GetComponentInChildren<LogicObj>();
					dragOffset.x = hit.transform.parent.position.x - _pos.x;
					dragOffset.z = hit.transform.parent.position.z - _pos.z;
					return lo;
				}
			}
			return null;
		}

		void UpdateDataByWorldPosition(Vector3 worldPos, config.PBWarriorItemConf conf, int inputAction)
		{
			worldPos += dragOffset;
			// tempLeft and tempTop are the centres of the anchor column and anchor row for a piece
			// centred at worldPos.
			float tempLeft = worldPos.x - (conf.GetUIWidth() - 1) * 0.6f * 0.5f;
			float tempTop = worldPos.z + (conf.GetUIHeight() - 1) * 0.6f * 0.5f;
			//add martrix's centre grid offset 2 x 2, offset 0.3 easy fix the place board size bug
			int col = (int)((DataSysBattleGrid.boardZeroPosition.x - 0.3f - tempLeft) / 0.6f * 0.5f) * 2 + 1;
			// With the origin at zero, a 2x2 piece at (-1.8, -1.2) gives tempLeft -2.1 and tempTop
			// -0.9, so col = (int)1.5*2+1 = 3 and row = (int)1.0*2 = 2. Columns land on odd and
			// rows on even indexes.
			int row = (int)((DataSysBattleGrid.boardZeroPosition.z - 0.3f - tempTop) / 0.6f * 0.5f + 0.5f) * 2;
			bool findCloseGrid = false;

			//最大X最大Z的格子位置
			float boardMaxX = DataSysBattleGrid.boardZeroPosition.x - DataSysBattleGrid.startCol * 0.6f;
			float boardMaxZ = DataSysBattleGrid.boardZeroPosition.z - DataSysBattleGrid.startRow * 0.6f;

			// A point beyond both board edges falls through to the not-found handling below.
			if(tempLeft > boardMaxX && tempTop> boardMaxZ)
			{
			}
			else if(tempLeft <= boardMaxX && tempTop <= boardMaxZ && dragGuidePass)
			{
				if(col <= DataSysBattleGrid.battleEndCol - 1 && row < DataSysBattleGrid.battleEndRow - conf.GetUIHeight() + 1)
				{
					//right down
					if(col >= DataSysBattleGrid.startCol + (conf.GetUIWidth() - 1) && row >= DataSysBattleGrid.startRow)
					{
						if(inputAction == InputActionType.OnePointDrag)
						{
							//need show firgure lodal
							UpdateDargModalAndClearTempData(worldPos);
							ChangeGridCachedData(col, row, conf);
						}
						else if (inputAction == InputActionType.OnePointDragExit)
						{
							PutWarriorOnGrid(col, row, conf, fingerModal);
						}
						findCloseGrid = true;
					}
				}
			}
			// Off the board, a drag only moves the preview. A drop of a lifted piece either
			// returns it to its old cells or sends it back to the list, and the preview is
			// destroyed.
			if(!findCloseGrid)
			{
				if (inputAction == InputActionType.OnePointDrag)
				{
					UpdateDargModalAndClearTempData(worldPos);
				}
				else if (inputAction == InputActionType.OnePointDragExit)
				{
					if(draggingWarrior != null)
					{
						//主角不允许拖动直接放回原来位置
						if(draggingWarrior.Type == 20000000)
						{
							PutWarriorOnGrid((int)draggingWarrior.leftGrid, (int)draggingWarrior.topGrid, conf, fingerModal);
						}
						else
						{
							//在外面删除了兵那么也需要删除出征总数量
							BattleMainFrame.BackOneWarrior(DataSysCharacter.CurrentActiveCharacterGID);
							App.Game.GUIFrameMgr.GetFrame(GUIFrameID.BattleMainFrame).CallWapperFunction("CalculateMyFightCap", null);
						}
					}
					if (fingerModal != null)
					{
						GameObject.Destroy(fingerModal);
						fingerModal = null;
					}
					ClearModelRes();
				}
			}
		}

		void TryShowEnemyInfo(Vector2 screenPos)
		{
			// Enemy tips are suppressed while the newbie guide arrow points at that named UI path.
			if (App.Game.NewbieGuideMgr.ActiveNewbieGuide != null && App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "MainUIS/SoldierBoard/AnchorBottom/WarriorItem1")
			{
				return;
			}

			Vector3 _pos = GetWarriorWorldPos(screenPos, Vector2.zero);
			Vector2 groundPos = new Vector2(_pos.x, _pos.z);
			
			// Stops at the first enemy temporary warrior whose ClickTest covers the ground point.
			App.Game.LogicSceneMgr.FindLogicObj(LogicObjTypeID.OT_TEMP_WARRIOR,(logicObj)=>{
				CharacterDataComp cdc = logicObj.GetComp(LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;

				if (null != cdc && !cdc.isMyArmy && cdc.ClickTest(groundPos))
				{
					ShowWarriorInfo(cdc.CharacterIDs, cdc.Level);
					return true;
				}
				return false;
			});
		}

		void ShowWarriorInfo(SelectCharacterIDs ids, int level)
		{		
			// The static fields must be set before the frame is activated or refreshed, because it
			// reads them.
			EnemyWarriorTipsFrame.level = level;
			EnemyWarriorTipsFrame.showIDs = ids;
			if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.EnemyWarriorTipsFrame))
			{
				EnemyWarriorTipsFrame.Instance.ShowInfo();
			}
			else
			{
				App.Game.GUIFrameMgr.Active(GUIFrameID.EnemyWarriorTipsFrame);
			}
		}

		/// <summary>
		/// Places carried heroes as 2x2 pieces, with all short-range heroes first so they take the
		/// first free cells found by GetFirstEmptyCell.
		/// </summary>
		public void AutoFormation()
		{
			draggingWarrior = null;

			shortDisHeros.Clear ();
			longDisHeros.Clear ();

			//使用LBE.Warriors 角色，用于计算战斗力
			CreateAllVALRORIOHeroInfos();

			//初始化Hero和Warrior队列
			List<PBViewHero> heros = new List<PBViewHero>();
			foreach (long item in BattleMainFrame.CarryedHeros.Keys)
			{
				heros.Add(warriorSysData.GetHero(item));
			}
			foreach (PBViewHero item in heros)
			{
				PBWarriorItemConf heroConf = App.Game.ConfigureMgr.GetHeroConf(item.id);
				if (heroConf.attackRange <= 1)
					shortDisHeros.Enqueue(item.id);
				else
					longDisHeros.Enqueue(item.id);
			}

			//开始放置
			PutHero(shortDisHeros);
			PutHero(longDisHeros);
			newbeGuidePutHeroMark = false;
			
			App.Game.GUIFrameMgr.GetFrame(GUIFrameID.BattleMainFrame).CallWapperFunction("CalculateMyFightCap", null);
		}

		/// <summary>
		/// Scans the same column range (c down to c-width+1) and row range as the placement
		/// rectangle and fails on the first occupied cell.
		/// </summary>
		public bool IsEmptyCell(GridRect rect)
		{
			//遍历是否占用了这个矩形内的Grids
			for (int i = rect.c; i > rect.c - rect.width; i--)
			{
				for (int j = rect.r; j < rect.r + rect.height; j++)
				{
					if (battleGrids.IsOccupied(i, j))
					{
						return false;
					}
				}
			}
			return true;
		}

		//可以放置的角色：角色包含，不能只覆盖一部分或者将自己的矩形显示出一部分怪物的矩形（数据完全匹配）
		public bool CanPutSelfWarrior(GridRect rect)
		{
			// Fails when any covered cell is missing from the grid or cannot be occupied.
			for (int i = rect.c; i > rect.c - rect.width; i--)
			{
				for (int j = rect.r; j < rect.r + rect.height; j++)
				{
					if(!battleGrids.HaveThisGrid(i, j) || !battleGrids.GetGridData(i, j).CanOccupy)
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Stops at the first hero for which no free 2x2 cell exists, leaving the rest in the
		/// queue.
		/// </summary>
		public void PutHero(Queue<long> heros)
		{
			while (heros.Count > 0)
			{
				long heroId = heros.Dequeue();
				GridRect tempRect = GetFirstEmptyCell(2, 2, 0);
				if (tempRect != null)
				{
					PBWarriorItemConf heroConf = App.Game.ConfigureMgr.GetHeroConf(heroId);
					PutOneWarrior(tempRect.c, tempRect.r, heroConf, new SelectCharacterIDs(heroId, heroConf.gid), null);
				}
				else
				{
					//没地方放置了
					break;
				}
			}
		}

		private void PutWarrior(Queue<int> warriors)
		{
			while (warriors.Count > 0)
			{
				// Peeks and dequeues only while more than one item remains, so for [a, b] both are
				// placed and b is still in the queue afterwards.
				int warriorGid = warriors.Peek();
				PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(warriorGid);
				GridRect tempRect = GetFirstEmptyCell(conf.width, conf.height, 0);
				if (tempRect != null)
				{
					PutOneWarrior(tempRect.c, tempRect.r, conf, new SelectCharacterIDs(0, conf.gid), null);
				}

				if (warriors.Count > 1)
				{
					warriors.Dequeue();
				}
				else
				{
					break;
				}
			}
		}

		/// <summary>
		/// Matches the carried hero ids against the user's hero list, skips ids not found, and
		/// builds the warriors from the matches.
		/// </summary>
		void CreateAllVALRORIOHeroInfos()
		{
			List<PBViewHero> battleHeroInfos = new List<PBViewHero>();
			DataSysUser userSysData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
			DataSysWarrior warriorSysData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;

			foreach (long heroId in warriorSysData.CarryedHeros)
			{
				PBViewHero _hero = userSysData.ViewUser.heroes.Find(e =>
				{
					return e.id == heroId;
				});

				if (_hero != null)
				{
					battleHeroInfos.Add(_hero);
				}
			}
			VALRORIOHeros = GameLogicUtil.CreateWarriors (battleHeroInfos.ToArray());
		}

		int DefaultComparator(PBViewHero lhs, PBViewHero rhs)
		{
			int ret;
			float lhsFightPower = GetFightPower(lhs);
			float rhsFightPower = GetFightPower(rhs);
			if (lhsFightPower == rhsFightPower)
			{
				ret = 0;
			}
			else
			{
				// Higher fight power sorts first: a lower lhs returns 1.
				ret = (lhsFightPower < rhsFightPower) ? 1 : -1;
			}
			return ret;
		}


		public float GetFightPower(PBViewHero Hero)
		{
			VALRORIO.Warrior Warrior = GetVALRORIOHero(Hero);
			float Cap = 0;
			return Cap;
		}

		public GridRect GetFirstEmptyCell(int width, int height, int addRow = 0)
		{
			GridRect rect = new GridRect();
			rect.c = 0;
			rect.r = 0;
			rect.width = width;
			rect.height = height;
			int row = DataSysBattleGrid.startRow;
			row += addRow;
			// Columns are scanned upward from the first that fits the width, and rows from the
			// bottom-most fit up to startRow plus addRow. With startCol 0, startRow 0,
			// battleEndRow 4 and a 2x2 size, (1,2) is tried first.
			for (int c = DataSysBattleGrid.startCol + width - 1; c < DataSysBattleGrid.battleEndCol; c++)
			{
				for (int r = DataSysBattleGrid.battleEndRow - height; r >= row; r--)
				{
					rect.c = c;
					rect.r = r;
					if (IsEmptyCell(rect))
					{
						// The same GridRect instance is mutated and returned.
						return rect;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// the VALRORIO hero is searched by static query
		/// 这里用static query的方法搜索对应的hero，在英雄特别多的时候性能会不好。
		/// </summary>
		/// <returns>The VALRORIO hero.</returns>
		/// <param name="Hero">Hero.</param>
		VALRORIO.Warrior GetVALRORIOHero(PBViewHero Hero)
		{
			// Returns the first warrior whose Type equals the hero's gid, or null when there is no
			// match.
			VALRORIO.Warrior findedWarrior = null;
			for (int i = 0; i < VALRORIOHeros.Length; i++)
			{
				if (VALRORIOHeros[i].Type == Hero.gid)
				{
					findedWarrior = VALRORIOHeros[i];
					break;
				}
			}
			return findedWarrior;
		}

		/// <summary>
		/// Collects the Type of every warrior whose Id differs from CurHeroId.
		/// </summary>
		int[] GetFriends(int CurHeroId)
		{
			List<int> Friends = new List<int>();
			foreach (VALRORIO.Warrior Warrior in VALRORIOHeros)
			{
				if (Warrior.Id != CurHeroId)
				{
					Friends.Add(Warrior.Type);
				}
			}
			return Friends.ToArray();
		}
	}
}
