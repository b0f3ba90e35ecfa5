/*
 * Drives the battle scene's camera and its endlessly repeating backdrop, and keeps this scene's
 * lightmaps apart within the global lightmap list. Awake copies settings from an
 * XDataBattleSceneController on the same object, and Start then sets up the camera and records the
 * lightmap range used by the scene's renderers. The FlyTo methods send left-side warriors along
 * paths to grid slots and set the state to MoveForward. Each Update then moves the camera through
 * Follow and fires FlyToCallback once when the move ends. In repeat scenes, every Update also
 * keeps three copies of RepeatObject leapfrogging ahead of the camera, and OnDestroy destroys the
 * camera and strips this scene's lightmaps.
 */
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.Base.ResMgr;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.UnityEx;
using VALRORIO.Data;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using Random = UnityEngine.Random;
using System;

namespace Assets.Scripts.Battle
{
	public class BattleSceneController : MonoBehaviour
	{
		/// <summary>
		/// Idle does nothing in Update, while MoveForward makes Update advance the camera toward
		/// targetPosition until Follow reports that it is done.
		/// </summary>
		private enum State
		{
			Idle,
			MoveForward
		}

		public Transform MainCamera;
		public Transform RepeatObject;
		public float SceneLength;
		public float RepeatOffset;
		public Transform RootTransform;
		private State state;
		private bool changed;
		private int currentSceneIndex;
		private Vector3 startPosition = Vector3.zero;
		private Vector3 targetPosition = Vector3.zero;
		private Vector3 startForward = Vector3.zero;
		private Vector3 targetForward = Vector3.zero;
		private Vector3 initialCameraPosition = Vector3.zero;
		private Vector3 initialCameraForward = Vector3.zero;
		private float transitionTime;
		private InstanceLevelData levelData;
		/// <summary>
		/// Three backdrop copies ordered by x. Index 0 starts as RepeatObject, and 1 and 2 are
		/// clones made by CloneAndUpdateRoot and later rotated.
		/// </summary>
		private Transform[] sceneRoots = new Transform[3];

		/// <summary>
		/// Denominator for Follow's progress; both FlyTo methods start transitionTime at this
		/// value.
		/// </summary>
		private float maxTransitTime = 5f;//总移动时间
		/// <summary>
		/// Lowest lightmap index used under RootTransform, or -1 if none; RecordLightmaps sets it.
		/// </summary>
		private int firstLightmapIndex = -1;
		/// <summary>
		/// Number of slots from firstLightmapIndex up to the highest used index, inclusive; 0 means
		/// nothing is recorded or the range was already removed.
		/// </summary>
		private int lightmapCount;
		private Vector3 OriginalCameraPos;
		private Vector3 OriginalRepeatPos;

		public Action FlyToCallback;

		/// <summary>
		/// When an XDataBattleSceneController sits on the same object, its values overwrite the
		/// serialized fields and the enabled flag before Start runs Initiate.
		/// </summary>
		private void Awake()
		{
			var comp = GetComponent<XDataBattleSceneController>();
			if (comp != null)
			{
				enabled = comp.enabled;

				MainCamera = comp.MainCamera;
				RepeatObject = comp.RepeatObject;
				SceneLength = comp.SceneLength;
				RepeatOffset = comp.RepeatOffset;
				RootTransform = comp.RootTransform;
			}
		    
		}

		private void Start()
		{
			Initiate();
		}

		/// <summary>
		/// Destroys the camera's object as well, then removes this scene's recorded range from
		/// LightmapSettings.
		/// </summary>
		private void OnDestroy()
		{
			if (null != MainCamera)
			{
				Destroy(MainCamera.gameObject);
				MainCamera = null;
			}
			RemoveLightmaps();
			Destroy(gameObject);
		}

		/// <summary>
		/// Makes this scene's lightmaps the whole global list: it copies the recorded range to the
		/// front and shifts each renderer's index down by firstLightmapIndex. Example: a range
		/// starting at 3 with count 2 turns lightmaps 3 and 4 into 0 and 1, so a renderer at 4 now
		/// points to 1. It does nothing when the range already starts at 0.
		/// </summary>
		public void ReduceLightmaps()
		{
			if (firstLightmapIndex > 0 && lightmapCount > 0)
			{
				//reduce lightmaps
				var lightmaps = LightmapSettings.lightmaps;
				var newLightmaps = new LightmapData[lightmapCount];
				Array.Copy(lightmaps, firstLightmapIndex, newLightmaps, 0, lightmapCount);
				LightmapSettings.lightmaps = newLightmaps;

				//correct index
				var renderers = RootTransform.GetComponentsInChildren<Renderer>(true);
				foreach (var r in renderers)
				{
					var index = r.lightmapIndex;
					// Indices of 0xFE and above are skipped, as in RecordLightmaps, so only
					// indices that were counted in the range are shifted.
					if (index >= 0 && index < 0xfe)
					{
						r.lightmapIndex -= firstLightmapIndex;
					}
				}

				// Keeps the stored range in step, so a later RemoveLightmaps cuts from index 0.
				firstLightmapIndex = 0;
			}
		}

		/// <summary>
		/// Clears the global list first. RemoveLightmaps then finds that the range no longer fits,
		/// copies nothing and just zeroes the recorded range.
		/// </summary>
		public void RemoveAllLightmaps()
		{
			LightmapSettings.lightmaps = new LightmapData[] { };
			RemoveLightmaps();
		}

		/// <summary>
		/// Cuts the recorded block out of the global list, keeping the entries before and after it
		/// in order, and returns how many were removed. Example: with 6 lightmaps, first 2 and
		/// count 3, entries 0-1 stay and entry 5 moves to index 2, leaving 3 and returning 3. If
		/// the block does not fit the list, nothing is copied and 0 is returned, but the record is
		/// still cleared.
		/// </summary>
		public int RemoveLightmaps()
		{
			var reducedCount = 0;
			if (lightmapCount > 0)
			{
				var lightmaps = LightmapSettings.lightmaps;
				if (firstLightmapIndex + lightmapCount <= lightmaps.Length)
				{
					reducedCount = lightmapCount;
					var newLightmaps = new LightmapData[lightmaps.Length - lightmapCount];
					Array.Copy(lightmaps, 0, newLightmaps, 0, firstLightmapIndex);
					var leftCount = newLightmaps.Length - firstLightmapIndex;
					if (leftCount > 0)
					{
						Array.Copy(lightmaps, firstLightmapIndex + lightmapCount, newLightmaps, firstLightmapIndex,
							leftCount);
					}
					LightmapSettings.lightmaps = newLightmaps;
				}
				firstLightmapIndex = 0;
				lightmapCount = 0;
			}
			return reducedCount;
		}

		/// <summary>
		/// Moves each left-side warrior from where it stands to the slot that pveLayout gives for
		/// its type, placed 10 units right of the camera's x, and starts the camera moving 11 units
		/// along x. Left-side monsters are destroyed instead of moved. The callback runs from
		/// Update once Follow finishes.
		/// </summary>
		public void FlyTo1V1Enemy(Action callback)
		{
			FlyToCallback = callback;

			var dataUser = App.Game.DataSysMgr.DataSysUser;
			var crusade = dataUser.ViewUser.crusade;
			var usedSlots = new HashSet<int>();

			transitionTime = maxTransitTime;

			//enemies
			var enemies = App.Game.LogicSceneMgr.GetLogicObjsByType(LogicObjTypeID.OT_WARRIOR);
			foreach (var enemy in enemies)
			{
				var data = enemy.GetComp(LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;
				if (data != null && data.isLeftSide)
				{
					if (((GlobalType)data.Type).IsMonster())
					{
						App.Game.LogicSceneMgr.DestroyLogicObj(enemy.Guid);
						continue;
					}

					var go = enemy.Go;
					var from = go.transform.position;
					Vector3 to;
					var i = -1;
					// pveLayout is read as triples: a type, then two grid values passed to
					// GetPositionOffset. usedSlots makes warriors of one type take different
					// triples, with the first unused match winning.
					for (var k = 0; k + 2 < crusade.pveLayout.Count; k += 3)
					{
						if (crusade.pveLayout[k] == data.Type && usedSlots.Add(k))
						{
							i = k;
							break;
						}
					}
					if (i != -1)
					{
						var pos = Battle3DState.GetPositionOffset(
							crusade.pveLayout[i + 1], crusade.pveLayout[i + 2],
							2f, 2f, true);//enemy grid fixed left to right
						to = pos + DataSysBattleGrid.boardZeroPosition +
							 new Vector3(MainCamera.position.x + 10f, 0f, 0f);
					}
					else
					{
						// No free triple for this type, so the warrior just slides 10 units along
						// x.
						to = from + new Vector3(10f, 0f, 0f);
					}

					// Turns the warrior a quarter turn about the up axis from identity. StartMove
					// is called here without bezier, so WarriorTransition never changes this
					// facing during the move.
					go.transform.rotation = Quaternion.identity;
					go.transform.Rotate(Vector3.up, 90f);

					var tran = go.GetComponent<WarriorTransition>();
					if (tran == null)
					{
						tran = go.AddComponent<WarriorTransition>();
					}
					// Both control points are the same spot just past the target. The warrior's
					// move lasts 0.2 less than transitionTime.
					var control = new Vector3(to.x + 1f, 0f, to.z - 0.5f);
					tran.StartMove(from,
						control, control, to, transitionTime - 0.2f);
				}
			}

			startPosition = MainCamera.position;
			startForward = MainCamera.forward;
			targetPosition = MainCamera.position + new Vector3(11, 0, 0);
			targetForward = -targetPosition;
			targetForward.x = 0;
			targetForward.Normalize();

			// Hands control to Update, which calls Follow every frame from here on.
			state = State.MoveForward;
		}

		/// <summary>
		/// Follows the same flow as FlyTo1V1Enemy, but the slots come from the raid palace army
		/// data and the camera moves 10 units. Each warrior is first shifted back by
		/// DataSysBattleGrid.OffsetX, and its path starts from there.
		/// </summary>
		public void FlyToEventNextWave(Action callback)
		{
			FlyToCallback = callback;

			transitionTime = maxTransitTime;

			//enemies
			var dataUser = App.Game.DataSysMgr.DataSysUser;
			var viewUser = dataUser.ViewUser;
			var raidPalace = viewUser.raidPalace;
			var armyInfo = new ArmyInfo();
			armyInfo.Initiate(PlaybackElem.ToIntsInts(raidPalace.armyData.ToArray()), raidPalace.playbackVersion);

			var enemies = App.Game.LogicSceneMgr.GetLogicObjsByType(LogicObjTypeID.OT_WARRIOR);
			foreach (var enemy in enemies)
			{
				var data = enemy.GetComp(LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;
				if (data != null && data.isLeftSide)
				{
					var go = enemy.Go;
					var from = go.transform.position;

					//move back to previous position
					from.x -= DataSysBattleGrid.OffsetX;
					go.transform.position = from;

					from = go.transform.position;
					Vector3 to;
					// FindIndex returns the first match each time, so warriors of one type get the
					// same target.
					var i = armyInfo.AllWarriors.FindIndex(e => e.Type == data.Type);
					if (i != -1)
					{
						var warInfo = armyInfo.AllWarriors[i];
						var pos = Battle3DState.GetPositionOffset(
							warInfo.leftGrid, warInfo.topGrid,
							2f, 2f, true);//enemy grid fixed left to right
						to = pos + DataSysBattleGrid.boardZeroPosition +
						     new Vector3(MainCamera.position.x + 10f, 0f, 0f);
					}
					else
					{
						to = from + new Vector3(10f, 0f, 0f);
					}

					go.transform.rotation = Quaternion.identity;
					go.transform.Rotate(Vector3.up, 90f);

					var tran = go.GetComponent<WarriorTransition>();
					if (tran == null)
					{
						tran = go.AddComponent<WarriorTransition>();
					}
					var control = new Vector3(to.x + 1f, 0f, to.z - 0.5f);
					tran.StartMove(from,
						control, control, to, transitionTime - 0.2f);
				}
			}

			startPosition = MainCamera.position;
			startForward = MainCamera.forward;
			targetPosition = MainCamera.position + new Vector3(10, 0, 0);
			targetForward = -targetPosition;
			targetForward.x = 0;
			targetForward.Normalize();

			state = State.MoveForward;
		}

		/// <summary>
		/// Walks left-side temporary warriors to their own positions over about one second. Each
		/// one starts from a left-side battle warrior of the same type that IsPerfectMatch accepts,
		/// and that battle warrior is removed and destroyed at once. Without a match, the temporary
		/// warrior starts 0.2 scene lengths to the left in this object's space. Battle warriors
		/// left unmatched are destroyed at the end.
		/// </summary>
		private void Standby()
		{
			transitionTime = 1f;

			var preBattle = App.Game.LogicSceneMgr.GetLogicObjsByType(LogicObjTypeID.OT_TEMP_WARRIOR);
			var allBattle = App.Game.LogicSceneMgr.GetLogicObjsByType(LogicObjTypeID.OT_WARRIOR);

			foreach (var tempWarrior in preBattle)
			{
				var data = tempWarrior.GetComp(LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;
				if (data != null && data.isLeftSide)
				{
					Vector3 to;
					if (tempWarrior.IsLoaded)
					{
						to = tempWarrior.Go.transform.position;
					}
					else
					{
						to = tempWarrior.LocalPosition;
					}
					var hasPerfectMatch = false;
					var from = Vector3.zero;
					foreach (var battle in allBattle)
					{
						var battleData = battle.GetComp(LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;
						if (battleData != null && battleData.isLeftSide)
						{
							if (battleData.Type == data.Type && battleData.IsPerfectMatch(data.WarriorInfo))
							{
								from = battle.Go.transform.position;
								// The break right after Remove ends this inner loop before it
								// steps again over the changed collection.
								allBattle.Remove(battle);
								App.Game.LogicSceneMgr.DestroyLogicObjImm(battle.Guid);
								hasPerfectMatch = true;
								break;
							}
						}
					}
					if (!hasPerfectMatch)
					{
						from = transform.TransformPoint(to + new Vector3(-SceneLength * 0.2f, 0f, 0f));
					}
					// The move is set up only once the warrior's object has loaded, and the lambda
					// captures this warrior's from and to.
					tempWarrior.AddOnLoaded((go) =>
					                {
										var tran = go.GetComponent<WarriorTransition>();
										if (tran == null)
										{
											tran = go.AddComponent<WarriorTransition>();
										}
										var control = new Vector3(to.x + 1f, 0f, to.z - 0.5f);
										tran.StartMove(from, 
											control, control, to, transitionTime - 0.2f);
									});
				}
			}
			foreach (var warrior in allBattle)
			{
				App.Game.LogicSceneMgr.DestroyLogicObjImm(warrior.Guid);
			}
		}

		/// <summary>
		/// Counts transitionTime down by CameraTransition.GetMoveTime and moves the camera linearly
		/// from start to target by 1 - transitionTime/maxTransitTime, clamped at both ends.
		/// Example: with 5 in total and 2 left, progress is 0.6. It returns true only once
		/// transitionTime drops below -0.3, so the camera rests at the target briefly before the
		/// callback.
		/// </summary>
		private bool Follow()
		{
			transitionTime -= CameraTransition.GetMoveTime();
			float process = 1 - transitionTime/maxTransitTime;
			if (process <= 0)
			{
				MainCamera.position = startPosition;
			}
			else if(process >= 1)
			{
				MainCamera.position = targetPosition;
			}
			else
			{
				MainCamera.position = startPosition*(1-process) + targetPosition*process;
			}
			return transitionTime < -0.3f;
		}
		private void Update()
		{
			CloneAndUpdateRoot();

			// MoveForward switches back to Idle only after firing the callback once.
			switch (state)
			{
				case State.MoveForward:
					if (Follow())
					{
						if (null != FlyToCallback)
						{
							FlyToCallback();
							FlyToCallback = null;
						}
						state = State.Idle;
					}
					break;
			}
		}

		/// <summary>
		/// Keeps the backdrop endless in repeat scenes. The first time the camera passes
		/// RepeatOffset beyond sceneRoots[currentSceneIndex], two clones are made at 1 and 2
		/// SceneLength past RepeatObject. The next crossing moves the index to 1. Each further
		/// crossing moves the rearmost copy one SceneLength past the frontmost and rotates the
		/// array, so the camera is checked against sceneRoots[1] from then on.
		/// </summary>
		private void CloneAndUpdateRoot()
		{
			var battleState = App.Game.GameStateMgr.ActiveState as Battle3DState;
			if (!battleState.IsRepeatScene())
			{
				return;
			}

			if (MainCamera.position.x > sceneRoots[currentSceneIndex].position.x + RepeatOffset)
			{
				// A clone named "Repeate_Clone" anywhere in the scene marks the clones as already
				// made, so the names set below must match this string.
				if (null != GameObject.Find("Repeate_Clone"))
				{
					if (currentSceneIndex == 0)
					{
						currentSceneIndex = 1;
					}
					else if (currentSceneIndex == 1)
					{
						var t = sceneRoots[0];
						var pos = sceneRoots[2].localPosition;
						pos.x += SceneLength;
						t.localPosition = pos;
						sceneRoots[0] = sceneRoots[1];
						sceneRoots[1] = sceneRoots[2];
						sceneRoots[2] = t;
					}
					return;
				}

				var sceneClone = Instantiate<GameObject>(RepeatObject.gameObject).transform;
				sceneClone.name = "Repeate_Clone";
				sceneClone.parent = RepeatObject.parent;
				sceneClone.localPosition = Vector3.zero;
				sceneClone.localRotation = RepeatObject.localRotation;
				sceneClone.gameObject.CopyLightMapIndex(RepeatObject.gameObject);

				var pos2 = RepeatObject.localPosition;
				pos2.x += SceneLength;
				sceneClone.localPosition = pos2;
				sceneRoots[1] = sceneClone;

				//create the 3rd object
				sceneClone = Instantiate<GameObject>(RepeatObject.gameObject).transform;
				sceneClone.name = "Repeate_Clone";
				sceneClone.parent = RepeatObject.parent;
				sceneClone.localPosition = Vector3.zero;
				sceneClone.localRotation = RepeatObject.localRotation;
				sceneClone.gameObject.CopyLightMapIndex(RepeatObject.gameObject);

				pos2 = RepeatObject.localPosition;
				pos2.x += 2*SceneLength;
				sceneClone.localPosition = pos2;
				sceneRoots[2] = sceneClone;
			}
		}

		/// <summary>
		/// Sets up the battle camera and leaves it inactive, stores the camera and backdrop
		/// positions that ResetBattleCamera restores, seeds sceneRoots[0] and records the lightmap
		/// range.
		/// </summary>
		private void Initiate()
		{
			//setup camera
			var battleCamera = MainCamera.GetComponent<Camera>();
			battleCamera.cullingMask = LayerMask.NameToLayer("Everything");
			// Each XOR flips one layer bit, and & 31 keeps the shift within 0-31. NameToLayer
			// returns -1 for an unknown name, which becomes bit 31 here.
			battleCamera.cullingMask ^= (1 << (LayerMask.NameToLayer("GUI") & 31));
			battleCamera.cullingMask ^= (1 << (LayerMask.NameToLayer("SceneSwitching") & 31));
			battleCamera.cullingMask ^= (1 << (LayerMask.NameToLayer("Toast") & 31));
			battleCamera.cullingMask ^= (1 << (LayerMask.NameToLayer("Guide") & 31));
			battleCamera.cullingMask ^= (1 << (BattleObserveCamAI.FreezingLayer & 31));
			battleCamera.nearClipPlane = 0.3f;
			battleCamera.farClipPlane = 15000f;
			battleCamera.depth = -1f;
			MainCamera.gameObject.SetActive(false);

			OriginalCameraPos = MainCamera.position;
			OriginalRepeatPos = RepeatObject.localPosition;

			sceneRoots[0] = RepeatObject;

			RecordLightmaps();
		}

		/// <summary>
		/// Puts the camera back and lays the copies out again at 0, 1 and 2 SceneLength from the
		/// original backdrop position, in the current array order. currentSceneIndex is left
		/// unchanged.
		/// </summary>
		public void ResetBattleCamera()
		{
			MainCamera.position = OriginalCameraPos;
			if (sceneRoots[0] != null)
				sceneRoots[0].localPosition = OriginalRepeatPos;
			if (sceneRoots[1] != null)
			{
				var pos = OriginalRepeatPos;
				pos.x += SceneLength;
				sceneRoots[1].localPosition = pos;
			}
			if (sceneRoots[2] != null)
			{
				var pos = OriginalRepeatPos;
				pos.x += 2*SceneLength;
				sceneRoots[2].localPosition = pos;
			}
		}

		/// <summary>
		/// Shifts this whole scene object back along x by DataSysBattleGrid.OffsetX.
		/// </summary>
		public void ContinueBattle()
		{
			var pos = transform.position;
			pos.x -= DataSysBattleGrid.OffsetX;
			transform.position = pos;
		}

		/// <summary>
		/// Scans every renderer under RootTransform, inactive ones included, for the lowest and
		/// highest lightmap index below 0xFE, and stores the span as a first index and a count.
		/// Example: indices 2, 4 and 3 give first 2 and count 3. If none are found,
		/// firstLightmapIndex stays -1 and lightmapCount keeps its old value.
		/// </summary>
		private void RecordLightmaps()
		{
			firstLightmapIndex = -1;
			var lastLightmapIndex = -1;
			var renderers = RootTransform.GetComponentsInChildren<Renderer>(true);
			foreach (var r in renderers)
			{
				var index = r.lightmapIndex;
				if (index >= 0 && index < 0xfe)
				{
					if (firstLightmapIndex < 0 || firstLightmapIndex > index)
					{
						firstLightmapIndex = index;
					}
					if (lastLightmapIndex < 0 || lastLightmapIndex < index)
					{
						lastLightmapIndex = index;
					}
				}
			}

			if (firstLightmapIndex >= 0)
			{
				lightmapCount = lastLightmapIndex - firstLightmapIndex + 1;
			}
		}

		/// <summary>
		/// Restores position, rotation and camera only when changed is set, putting the camera at x
		/// 0 with the stored initial y and z. It always clears the level data and returns to Idle.
		/// </summary>
		public void Reset()
		{
			if (changed)
			{
				transform.position = new Vector3(0, 0, 0);
				transform.rotation = Quaternion.identity;
				MainCamera.position = new Vector3(0, initialCameraPosition.y, initialCameraPosition.z);
				MainCamera.forward = initialCameraForward;
				changed = false;
			}
			levelData = null;
			transitionTime = 0;
			state = State.Idle;
		}

		/// <summary>
		/// FogColor channels are treated as 0-255 and scaled to Unity's 0-1 range. With no color
		/// array, the fog is left unchanged.
		/// </summary>
		public static void SetFog(ISceneInfo sceneInfo)
		{
			if (sceneInfo.FogColor != null)
			{
				SetFog(new Color(sceneInfo.FogColor[0]/255f, sceneInfo.FogColor[1]/255f, sceneInfo.FogColor[2]/255f),
				       sceneInfo.FogStart, sceneInfo.FogEnd);
			}
		}

		public static void SetFog(Color fogColor, float fogStartDistance, float fogEndDistance)
		{
			RenderSettings.fogColor = fogColor;
			RenderSettings.fogStartDistance = fogStartDistance;
			RenderSettings.fogEndDistance = fogEndDistance;
		}

		/// <summary>
		/// Gathers the distinct shared materials of the active mesh renderers under RootTransform
		/// and sets _Index on those that use either color shader. Because the materials are shared,
		/// every other renderer using them changes too.
		/// </summary>
		public void ChangeColorIndex(int colorIndex)
		{
			var renderers = RootTransform.GetComponentsInChildren<MeshRenderer>();
			var materials = new List<Material>();
			foreach (var r in renderers)
			{
				foreach (var m in r.sharedMaterials)
				{
					if (!materials.Contains(m))
					{
						materials.Add(m);
					}
				}
			}
			foreach (var m in materials)
			{
				if (m != null && m.shader != null && m.shader.name != null)
				{
					var name = m.shader.name;
					if ("Custom/ColorDiffuse".Equals(name) || "Custom/ColorTerrain".Equals(name))
					{
						m.SetFloat("_Index", colorIndex);
					}
				}
			}
		}
	}
}
