/*
 * Builds and runs the crusade map: twelve levels, each with a stage base, a chest stand, a chest
 * and a cloud mask, plus an airboat that flies between levels. PushToCrusadeField loads the
 * prefabs, finds their parts by scene path, spawns soldiers, reconfigures the camera and places
 * the boat. PopFromCrusadeField destroys all of that and restores the camera. Clicks come in
 * through HitTest, which routes them to level or chest handlers. Those handlers read the user's
 * crusade progress (currentStage, finalFinished) to decide which frames to open, whether a chest
 * reward may be requested and where the boat flies. Update keeps a UI indicator pinned over
 * whichever level or chest was last chosen.
 */
namespace LittleEmpire2.GameLogic.City
{

	using LittleEmpire2.GameLogic.Camera;
	using LittleEmpire2.GameLogic.DataSystem;
	using LittleEmpire2.GameLogic.HttpMsgSender;
	using LittleEmpire2.GameLogic.Operation;
	using LittleEmpire2.GameLogic.UI;
	using LittleEmpire2.GameLogic.UI.LogicFrame;
	using rpc;
	using System;
	using System.Collections;
	using System.Linq;
	using UnityEngine;
	using view;

	public class CrusadeField : MonoBehaviour
	{
		/// <summary>
		/// Level models, clouds and the airboat anchor are found by absolute paths under this root,
		/// so this component's object must sit at this scene path.
		/// </summary>
		public const string FieldPath = "/ROOT/root/CrusadeField";
		private const string CrusadeLevelPrefabPath = "Crusade/CrusadeLevelModels";
		private const string CrusadeLevelAirboatPrefabPath = "Crusade/LevelAirboat";
		private const string CrusadeLevelMaskPrefabPath = "Crusade/CrusadeLevelCloud";
		private const string CrusadeChest1PrefabPath = "AirWarChest1";
		private const string CrusadeChest2PrefabPath = "AirWarChest2";
		private const string CrusadeChestLightPath = "changjing_baoxiang";
		private const string CrusadeFlagPrefabPath = "AirWarFlag";
		private const string AirboatAnchorPath = "/ROOT/root/CrusadeField/AirboatAnchor";
		private const string LevelModelNamePrefix = "/ROOT/root/CrusadeField/CrusadeLevelModels/airshipbase_";
		private const string LevelMaskNamePrefix = "/ROOT/root/CrusadeField/CrusadeLevelCloud/cloud_";
		/// <summary>
		/// Sizes every per-level array below; each level uses two models from the level prefab, one
		/// cloud mask, one chest slot and one flag slot.
		/// </summary>
		private const int LevelCount = 12;
		private const float AirboatSpeed = 50f;
		private const float AirboatRotateDuration = 2.5f;
		/// <summary>
		/// Camera pose saved when entering the crusade so PopFromCrusadeField can put it back.
		/// </summary>
		private Vector3 originCameraPosition;
		private Quaternion originCameraRotation;

		public bool IsInCrusade { get; private set; }

		public CrusadeField()
		{
			this.IsInCrusade = false;
		}

		private static string GetLevelModelName(int index)
		{
			// Level i uses models airshipbase_(2i) for the stage and airshipbase_(2i+1) for the
			// chest stand; for example, level 3 uses airshipbase_6 and airshipbase_7.
			return "/ROOT/root/CrusadeField/CrusadeLevelModels/airshipbase_" + (index);
		}

		private static string GetLevelMaskName(int index)
		{
			// Cloud names are one-based, so level 0 uses cloud_1 and level 11 uses cloud_12.
			return "/ROOT/root/CrusadeField/CrusadeLevelCloud/cloud_" + (index + 1);
		}

		private void DestroySoldierManager()
		{
			if (this.soldierManager != null)
			{
				// Clears the field before removing the component, so PushToCrusadeField will fetch
				// or add a fresh manager next time.
				this.soldierManager = null;
				Radical.RemoveComponent(base.gameObject, typeof(CrusadeSoldierManager));
			}
		}

		/// <summary>
		/// Closed and Opened freeze the chest clip at its first or last frame, CanOpen also shows
		/// the shared highlight, and OpenAnime plays the opening once.
		/// </summary>
		private enum ChestState
		{
			Closed,
			CanOpen,
			Opened,
			OpenAnime
		}

		private Transform fieldTransform;
		private Transform airboatTransform;
		/// <summary>
		/// Height and depth added to a level's position to get the boat's hover point.
		/// </summary>
		private readonly Vector3 AirboatOffset = new Vector3(0f, 45f, 5f);
		private GameObject levelSetObj;
		private GameObject levelMaskSetObj;
		private GameObject airboatObj;
		private CrusadeSoldierManager soldierManager;
		private Transform[] levelTransformSet;
		private Transform[] chestTransformSet;
		private GameObject[] levelMaskSet;
		private GameObject[] chestSet;
		private GameObject[] flagSet;
		private Camera mainCam;
		private GameObject chestLight;
		/// <summary>
		/// Set while CrusadeMoveCoroutine runs; animated moves requested during that time are
		/// ignored.
		/// </summary>
		private bool airboatMoving;
		/// <summary>
		/// World transform the UI level indicator follows each frame; set by SetIndicatorForLevel
		/// or SetIndicatorForChest.
		/// </summary>
		private Transform indicatorTransformBase;

		/// <summary>
		/// currentStage counts from one, so with currentStage 3, chests 0 and 1 are Opened, chest 2
		/// is CanOpen and chests 3 to 11 are Closed. When the crusade is finished, every chest is
		/// Opened, and with no crusade data every chest is Closed.
		/// </summary>
		private CrusadeField.ChestState GetChestState(int index)
		{
			CrusadeField.ChestState result = CrusadeField.ChestState.Closed;
			DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
			PBViewCrusade crusade = dataSysUser.ViewUser.crusade;
			if (crusade != null)
			{
				if (crusade.finalFinished)
				{
					result = CrusadeField.ChestState.Opened;
				}
				else if (index < crusade.currentStage - 1)
				{
					result = CrusadeField.ChestState.Opened;
				}
				else if (index == crusade.currentStage - 1)
				{
					result = CrusadeField.ChestState.CanOpen;
				}
			}
			return result;
		}

		private void DoChestAction(GameObject chest, CrusadeField.ChestState state)
		{
			if (chest == null)
			{
				return;
			}
			Animation animation = chest.GetComponent<Animation>();
			string clipName = "Take 001";
			AnimationState animationState = animation[clipName];
			switch (state)
			{
			case CrusadeField.ChestState.Closed:
				animationState.normalizedTime = 0f;
				animationState.speed = 0f;
				animation.Play(clipName);
				break;
			case CrusadeField.ChestState.CanOpen:
				animationState.normalizedTime = 0f;
				animationState.speed = 0f;
				animation.Play(clipName);
				// One highlight object is created lazily and then reparented to whichever chest is
				// currently openable, so only one chest glows at a time.
				if (this.chestLight == null)
				{
					UnityEngine.Object original = Resources.Load("changjing_baoxiang");
					this.chestLight = (GameObject)UnityEngine.Object.Instantiate(original);
				}
				this.chestLight.SetActive(true);
				this.chestLight.transform.parent = chest.transform.parent;
				this.chestLight.transform.localPosition = new Vector3(0f, 0f, 1f);
				break;
			case CrusadeField.ChestState.Opened:
				animationState.normalizedTime = 1f;
				animationState.speed = 0f;
				animation.Play(clipName);
				break;
			case CrusadeField.ChestState.OpenAnime:
				// Hides the shared highlight before the opening plays.
				this.chestLight.SetActive(false);
				animationState.normalizedTime = 0f;
				animationState.speed = 1f;
				animation.Play(clipName);
				ParticleSystem particles = chest.GetComponentInChildren<ParticleSystem>();
				if (particles != null)
				{
					particles.Play();
				}
				break;
			}
		}

		private void Update()
		{
			// Projects the followed transform into screen space with the map camera, then back
			// into the UI camera's world space. Z is set to 0 so the indicator stays on the UI
			// plane.
			if (CrusadeFrameWrapper.ActiveWrapper != null && this.indicatorTransformBase != null)
			{
				Vector3 position = this.indicatorTransformBase.position;
				Vector3 screenPoint = this.mainCam.WorldToScreenPoint(position);
				Vector3 indicatorPosition = CrusadeFrameWrapper.ActiveWrapper.baseType.uiCamera.ScreenToWorldPoint(screenPoint);
				indicatorPosition.z = 0f;
				CrusadeFrameWrapper.ActiveWrapper.baseType.LevelIndicatorObj.transform.position = indicatorPosition;
			}
		}

		private void InitLevelObjects()
		{
			// Only runs after PushToCrusadeField has instantiated and renamed the level prefab,
			// because the lookups below depend on its name and parent.
			if (this.levelSetObj != null)
			{
				this.levelTransformSet = new Transform[LevelCount];
				this.chestTransformSet = new Transform[LevelCount];
				this.levelMaskSet = new GameObject[LevelCount];
				this.chestSet = new GameObject[LevelCount];
				this.flagSet = new GameObject[LevelCount];
				UnityEngine.Object chest1Prefab = Resources.Load("AirWarChest1");
				UnityEngine.Object chest2Prefab = Resources.Load("AirWarChest2");
				for (int i = 0; i < LevelCount; i++)
				{
					this.levelTransformSet[i] = GameObject.Find(CrusadeField.GetLevelModelName(i * 2)).transform;
					// Colliders are added so HitTest can raycast against each stage and chest
					// stand.
					this.levelTransformSet[i].gameObject.AddComponent<BoxCollider>();
					this.chestTransformSet[i] = GameObject.Find(CrusadeField.GetLevelModelName(i * 2 + 1)).transform;
					this.chestTransformSet[i].gameObject.AddComponent<BoxCollider>();
					UnityEngine.Object original = chest2Prefab;
					// Levels 2, 5, 8 and 11 (every third level) get the first chest prefab, and
					// all others get the second.
					if ((i + 1) % 3 == 0)
					{
						original = chest1Prefab;
					}
					if (original != null)
					{
						GameObject chest = (GameObject)UnityEngine.Object.Instantiate(original);
						chest.transform.parent = this.chestTransformSet[i];
						chest.transform.localPosition = new Vector3(0f, 0f, 1f);
						this.chestSet[i] = chest;
						// Chests open in the state matching the current progress, so a re-entered
						// map shows earlier rewards already opened.
						this.DoChestAction(chest, this.GetChestState(i));
					}
					this.levelMaskSet[i] = GameObject.Find(CrusadeField.GetLevelMaskName(i));
				}
			}
		}

		/// <summary>
		/// 刷新小旗子
		/// </summary>
		public void RefershFlags()
		{
			DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
			PBViewCrusade crusade = dataSysUser.ViewUser.crusade;
			if (crusade != null)
			{
				UnityEngine.Object flagPrefab = Resources.Load("AirWarFlag");
				int flagCount = 0;
				// flagCount is 0, so this loop never runs and no flag is created.
				for (int i = 0; i < flagCount && i < LevelCount; i++)
				{
					if (flagPrefab != null)
					{
						GameObject flagGo = (GameObject)UnityEngine.Object.Instantiate(flagPrefab);
						flagGo.transform.parent = this.levelTransformSet[i];
						flagGo.transform.localPosition = new Vector3(0f, 0f, 1f);
						this.flagSet[i] = flagGo;
					}
				}
			}
		}

		/// <summary>
		/// 清除小旗子
		/// </summary>
		public void ClearFlag()
		{
			// Destroys each flag slot; empty slots hold null. This must run before flagSet is set
			// to null.
			GameObject[] array = this.flagSet;
			for (int i = 0; i < array.Length; i++)
			{
				UnityEngine.Object.Destroy(array[i]);
			}
		}

		public void PushToCrusadeField(int levelIndex, bool animating, Action moveAnimationCallback = null)
		{
			// The camera is cached here because Update uses it to position the indicator.
			this.mainCam = App.Game.LogicSceneMgr.Camera.UnityCamera;
			NormalCamAI cameraAI = (NormalCamAI)App.Game.LogicSceneMgr.Camera.CameraAI;
			if (cameraAI != null)
			{
				cameraAI.StopMoveCam();
			}
			// Entering again while already in the crusade does nothing, so the map is not built
			// twice.
			if (!this.IsInCrusade)
			{
				if (this.fieldTransform == null)
				{
					this.fieldTransform = base.transform;
				}
				if (this.airboatTransform == null)
				{
					this.airboatTransform = GameObject.Find("/ROOT/root/CrusadeField/AirboatAnchor").transform;
				}
				if (this.soldierManager == null)
				{
					this.soldierManager = base.GetComponent<CrusadeSoldierManager>();
					if (this.soldierManager == null)
					{
						this.soldierManager = base.gameObject.AddComponent<CrusadeSoldierManager>();
					}
				}
				UnityEngine.Object levelModelsPrefab = Resources.Load("Crusade/CrusadeLevelModels");
				this.levelSetObj = (GameObject)UnityEngine.Object.Instantiate(levelModelsPrefab, new Vector3(0f, 0f, -420f), Quaternion.identity);
				// Renaming removes the "(Clone)" suffix that Instantiate adds, so the absolute
				// paths used by InitLevelObjects and GetLevelMaskName resolve.
				this.levelSetObj.name = "CrusadeLevelModels";
				this.levelSetObj.transform.parent = this.fieldTransform;
				UnityEngine.Object levelCloudPrefab = Resources.Load("Crusade/CrusadeLevelCloud");
				this.levelMaskSetObj = (GameObject)UnityEngine.Object.Instantiate(levelCloudPrefab, new Vector3(0f, 0f, -420f), Quaternion.identity);
				this.levelMaskSetObj.name = "CrusadeLevelCloud";
				this.levelMaskSetObj.transform.parent = this.fieldTransform;
				// Must run before Spawn and FocusCameraOnLevel, which read levelTransformSet.
				this.InitLevelObjects();
				this.soldierManager.Spawn((from e in this.levelTransformSet
				select e.position).ToArray<Vector3>());
				UnityEngine.Object airboatPrefab = Resources.Load("Crusade/LevelAirboat");
				this.airboatObj = (GameObject)UnityEngine.Object.Instantiate(airboatPrefab);
				this.airboatObj.transform.parent = this.airboatTransform;
				if (cameraAI != null)
				{
					// Swaps in crusade input handling and limits the camera: the base bound is the
					// rectangle x from -380 to 380, z from -180 to -178, and the plane lies at
					// height -80. The camera's yaw is zeroed, and it starts at (-330, 20, -280).
					App.Game.LogicSceneMgr.OperationMgr = new CrusadeOperationMgr();
					NormalCamAI.Constrain constrain = new NormalCamAI.Constrain();
					float centerX = 0f;
					float cameraY = 20f;
					float cameraZ = -280f;
					float halfWidth = 380f;
					constrain.CameraMaxY = 100f;
					constrain.CameraMinY = 0f;
					constrain.cameraBaseBound = new Rect(centerX - halfWidth, cameraZ + 100f, halfWidth * 2f, 2f);
					constrain.plane = new Plane(Vector3.up, new Vector3(centerX, cameraY - 100f, cameraZ));
					cameraAI.SetConstrain(constrain);
					Quaternion localRotation = cameraAI.Camera.Go.transform.localRotation;
					Vector3 eulerAngles = localRotation.eulerAngles;
					eulerAngles.y = 0f;
					localRotation.eulerAngles = eulerAngles;
					// The original pose is saved before the camera is moved, which is what
					// PopFromCrusadeField restores.
					this.originCameraPosition = cameraAI.Camera.Go.transform.localPosition;
					this.originCameraRotation = cameraAI.Camera.Go.transform.localRotation;
					cameraAI.Camera.Go.transform.localRotation = localRotation;
					cameraAI.Camera.Go.transform.localPosition = new Vector3(-330f, cameraY, cameraZ);
					this.IsInCrusade = true;
				}
				this.FocusCameraOnLevel(levelIndex);
				this.SetLevelMaskIndex(levelIndex);
				DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
				PBViewCrusade crusade = dataSysUser.ViewUser.crusade;
				if (crusade != null && !crusade.finalFinished)
				{
					this.SetIndicatorActive(true);
					// The boat goes to the level before levelIndex while the indicator marks
					// levelIndex. A levelIndex of -1 marks level 0 and hides the boat.
					this.SetIndicatorForLevel((levelIndex == -1) ? 0 : levelIndex);
					this.MoveToLevel(levelIndex - 1, animating, moveAnimationCallback);
				}
				else
				{
					this.SetIndicatorActive(false);
				}
				this.RefershFlags();
			}
		}

		public void ReturnBoatToOriginalPosition()
		{
			DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
			PBViewCrusade crusade = dataSysUser.ViewUser.crusade;
			if (crusade != null && !crusade.finalFinished)
			{
				// Places the boat one level before the current stage without animation; with
				// currentStage 1 the index is -1, which hides it.
				this.MoveToLevel(crusade.currentStage - 2, false, null);
			}
		}

		public void StartCrusade()
		{
			this.FocusCameraOnLevel(0);
			this.SetLevelMaskIndex(0);
			this.SetIndicatorActive(true);
			// Flies the boat in from the left to level 0, then opens the challenge frame for level
			// 0 once it arrives.
			this.MoveToLevel(0, true, delegate
			{
				CrusadeChallengeFrame.Instance.CrusadeLevelIndex = 0;
				App.Game.GUIFrameMgr.Active(GUIFrameID.CrusadeChallengeFrame);
			});
		}

		public void ResetCrusadeField()
		{
			this.FocusCameraOnLevel(0);
			this.SetLevelMaskIndex(0);
			this.SetIndicatorActive(true);
			// Index -1 hides the boat, and mask index 0 keeps every cloud visible.
			this.MoveToLevel(-1, false, null);
			this.RefreshChestState();
			this.ClearFlag();
			this.RefershFlags();
		}

		/// <summary>
		/// Undoes PushToCrusadeField: destroys the spawned objects, clears the arrays, restores
		/// building input and puts the camera back where it was.
		/// </summary>
		public void PopFromCrusadeField()
		{
			if (this.IsInCrusade)
			{
				this.DestroySoldierManager();
				// Flags are cleared before flagSet is set to null, because ClearFlag iterates that
				// array.
				this.ClearFlag();
				this.levelTransformSet = null;
				this.chestTransformSet = null;
				this.chestSet = null;
				this.flagSet = null;
				if (this.levelSetObj != null)
				{
					UnityEngine.Object.Destroy(this.levelSetObj);
					this.levelSetObj = null;
				}
				if (this.levelMaskSetObj != null)
				{
					UnityEngine.Object.Destroy(this.levelMaskSetObj);
					this.levelMaskSetObj = null;
				}
				if (this.airboatObj != null)
				{
					UnityEngine.Object.Destroy(this.airboatObj);
					this.airboatObj = null;
				}
				App.Game.LogicSceneMgr.OperationMgr = new BuildingOperationMgr();
				NormalCamAI normalCamAI = App.Game.LogicSceneMgr.Camera.CameraAI as NormalCamAI;
				if (normalCamAI != null)
				{
					normalCamAI.Camera.Go.transform.localPosition = this.originCameraPosition;
					normalCamAI.Camera.Go.transform.localRotation = this.originCameraRotation;
				}
				this.IsInCrusade = false;
			}
		}

		private void FocusCameraOnLevel(int index)
		{
			Vector3 position = App.Game.LogicSceneMgr.Camera.UnityCamera.transform.position;
			// Only the camera's x changes, aligned with the level; a negative index uses level 0's
			// x.
			position.x = this.levelTransformSet[Mathf.Max(index, 0)].position.x;
			this.SetIndicatorForLevel(index);
			App.Game.LogicSceneMgr.Camera.UnityCamera.transform.position = position;
		}

		public void SetIndicatorForLevel(int index)
		{
			// Negative indices leave the followed transform unchanged.
			if (index >= 0)
			{
				this.indicatorTransformBase = this.levelTransformSet[index];
			}
		}

		public void SetIndicatorForChest(int index)
		{
			if (index >= 0)
			{
				this.indicatorTransformBase = this.chestTransformSet[index];
			}
		}

		public void SetIndicatorActive(bool active)
		{
			CrusadeFrameWrapper.IndicatorActive = active;
		}

		private void RefreshChestState()
		{
			// Chest slots whose prefab failed to load hold null, and DoChestAction returns early
			// for them.
			for (int i = 0; i < this.chestSet.Count<GameObject>(); i++)
			{
				this.DoChestAction(this.chestSet[i], this.GetChestState(i));
			}
		}

		private void SetLevelMaskIndex(int index)
		{
			// Clouds before index are hidden and clouds from index onward are shown. With index 4,
			// clouds 0 to 3 hide and 4 to 11 show, and a negative index shows them all.
			for (int i = 0; i < index; i++)
			{
				if (this.levelMaskSet[i] != null)
				{
					this.levelMaskSet[i].SetActive(false);
				}
			}
			// This loop stops at the first level whose cloud was not found.
			for (int j = Mathf.Max(index, 0); j < LevelCount && this.levelMaskSet[j] != null; j++)
			{
				this.levelMaskSet[j].SetActive(true);
			}
		}

		/// <summary>
		/// Tests only each stage's and chest's own collider, so other scene objects do not block a
		/// hit. Stages are checked before chests, the first hit is handled, and true means a click
		/// was consumed.
		/// </summary>
		public bool HitTest(Vector3 clickPos)
		{
			bool result = false;
			Ray ray = App.Game.LogicSceneMgr.Camera.UnityCamera.ScreenPointToRay(clickPos);
			for (int i = 0; i < this.levelTransformSet.Length; i++)
			{
				Transform levelTransform = this.levelTransformSet[i];
				RaycastHit raycastHit;
				if (levelTransform.GetComponent<Collider>().Raycast(ray, out raycastHit, float.PositiveInfinity))
				{
					this.OnLevelHit(i);
					result = true;
					break;
				}
			}
			if (!result)
			{
				for (int j = 0; j < this.chestTransformSet.Length; j++)
				{
					Transform chestTransform = this.chestTransformSet[j];
					RaycastHit raycastHit;
					if (chestTransform.GetComponent<Collider>().Raycast(ray, out raycastHit, float.PositiveInfinity))
					{
						this.OnChestHit(j);
						result = true;
						break;
					}
				}
			}
			return result;
		}

		private void MoveAirboatToTransform(Transform trans)
		{
			// Moves the anchor, not the boat object, because the boat is parented under the
			// anchor.
			this.airboatTransform.position = trans.position + this.AirboatOffset;
		}

		public void MoveToLevel(int index, bool animating, Action animationCallback)
		{
			// A negative index hides the boat instead of moving it.
			if (index >= 0)
			{
				if (!this.airboatTransform.gameObject.activeSelf)
				{
					this.airboatTransform.gameObject.SetActive(true);
				}
				Vector3 targetPosition;
				if (index < LevelCount)
				{
					targetPosition = this.levelTransformSet[index].position;
				}
				else
				{
					// An index past the last level targets a point 100 units to the camera's right
					// of level 11, used for the final fly-off.
					targetPosition = this.levelTransformSet[11].position + App.Game.LogicSceneMgr.Camera.UnityCamera.transform.right * 100f;
				}
				targetPosition += this.AirboatOffset;
				// The next level is used only to face the boat after arrival; on the last level it
				// equals the target, so no turn follows.
				Vector3 nextPosition = (index + 1 < LevelCount) ? this.levelTransformSet[index + 1].position : targetPosition;
				if (animating)
				{
					if (!this.airboatMoving)
					{
						// If a move is already running, this request and its callback are dropped.
						this.airboatMoving = true;
						Vector3 fromPosition;
						if (index == 0)
						{
							// Level 0 has no previous level, so the boat enters from 100 units to
							// the camera's left.
							fromPosition = targetPosition - App.Game.LogicSceneMgr.Camera.UnityCamera.transform.right * 100f;
						}
						else
						{
							fromPosition = this.levelTransformSet[index - 1].position + this.AirboatOffset;
						}
						base.StartCoroutine(this.CrusadeMoveCoroutine(fromPosition, targetPosition, nextPosition, animationCallback));
					}
				}
				else
				{
					this.MoveAirboatToTransform(this.levelTransformSet[index]);
					Quaternion rotation = Quaternion.LookRotation(nextPosition - targetPosition);
					// Only the yaw is kept, because the target includes the hover offset while the
					// next level's position does not, and the difference tilts vertically.
					rotation = Quaternion.Euler(0f, rotation.eulerAngles.y, 0f);
					this.airboatTransform.rotation = rotation;
				}
			}
			else
			{
				this.airboatTransform.gameObject.SetActive(false);
			}
		}

		private IEnumerator CrusadeMoveCoroutine(Vector3 fromPosition, Vector3 toPosition, Vector3 nextPosition, Action moveAnimationCallback)
		{
			this.airboatTransform.position = fromPosition;
			if (toPosition != fromPosition)
			{
				this.airboatTransform.LookAt(toPosition);
				Vector3 fromToVector = toPosition - fromPosition;
				float distance = fromToVector.magnitude;
				// Speed over distance gives the inverse of the travel time; at 200 units, t grows
				// by 0.25 per second, so the flight lasts 4 seconds.
				float oneDivDuration = AirboatSpeed / distance;
				float startTime = Time.time;
				float t = 0f;
				while (t < 1f)
				{
					this.airboatTransform.position = Vector3.Lerp(fromPosition, toPosition, t);
					yield return null;
					t = (Time.time - startTime) * oneDivDuration;
				}
				// Snaps to the exact target, since the last frame's t usually overshoots 1.
				this.airboatTransform.position = toPosition;
			}
			if (moveAnimationCallback != null)
			{
				// The callback fires on arrival, before the turn toward the next level starts.
				moveAnimationCallback();
			}
			if (nextPosition != toPosition)
			{
				Quaternion fromRotation = this.airboatTransform.rotation;
				fromRotation.eulerAngles = new Vector3(0f, fromRotation.eulerAngles.y, 0f);
				Quaternion nextRotation = Quaternion.LookRotation(nextPosition - toPosition);
				nextRotation.eulerAngles = new Vector3(0f, nextRotation.eulerAngles.y, 0f);
				float rotateStartTime = Time.time;
				float t = 0f;
				while (t < 1f)
				{
					this.airboatTransform.rotation = Quaternion.Slerp(fromRotation, nextRotation, t);
					yield return null;
					// The turn always takes 2.5 seconds whatever the angle.
					t = (Time.time - rotateStartTime) / AirboatRotateDuration;
				}
				this.airboatTransform.rotation = nextRotation;
			}
			// Cleared only after both the flight and the turn, so a new animated move can start
			// only then.
			this.airboatMoving = false;
			yield break;
		}

		private void OnLevelHit(int index)
		{
			DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
			PBViewCrusade crusade = dataSysUser.ViewUser.crusade;
			// Without crusade data or before the first stage, any stage click asks the crusade
			// frame to start the crusade.
			if (crusade != null && crusade.currentStage > 0)
			{
				if (crusade.currentStage - 1 == index)
				{
					if (crusade.finalFinished)
					{
						this.ShowHistoryOpp(index);
					}
					else
					{
						// Clicking the current, unfinished stage flies the boat there and opens
						// its challenge once it arrives. Clicks on later stages do nothing.
						this.MoveToLevel(index, true, delegate
						{
							CrusadeChallengeFrame.Instance.CrusadeLevelIndex = index;
							App.Game.GUIFrameMgr.Active(GUIFrameID.CrusadeChallengeFrame);
						});
					}
				}
				else if (index < crusade.currentStage - 1)
				{
					this.ShowHistoryOpp(index);
				}
			}
			else
			{
				CrusadeFrame.Instance.CallWapperFunction("StartCrusade", null);
			}
		}

		private void ShowHistoryOpp(int index)
		{
			DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
			PBViewCrusade crusade = dataSysUser.ViewUser.crusade;
			App.Game.GUIFrameMgr.Active(GUIFrameID.CrusadeConfirmFrame);
		}

		private void OnChestHit(int index)
		{
			DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
			PBViewCrusade crusade = dataUser.ViewUser.crusade;
			if (crusade != null)
			{
				if (!crusade.finalFinished)
				{
					// Only the current stage's chest can be claimed, and only while the crusade is
					// unfinished.
					if (index == crusade.currentStage - 1)
					{
						HttpCrusadeSender.SendPBCrusadeRewardMessage(delegate(PBBaseMessage req, PBBaseMessage msg)
						{
							if (msg != null)
							{
								PBCrusadeRewardMessage crusadeReward = msg.crusadeReward;
								if (crusadeReward.commonResponse.success)
								{
									// The opening plays only after the server reports success.
									this.DoChestAction(this.chestSet[index], CrusadeField.ChestState.OpenAnime);
									ReceiveRewardFrame receiveRewardFrame = (ReceiveRewardFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ReceiveRewardFrame);
									receiveRewardFrame.Rewards = crusadeReward.response.reward;
									App.Game.GUIFrameMgr.Active(GUIFrameID.ReceiveRewardFrame);
									// The crusade view is read again from user data inside the
									// reply handler, so the branch below uses the state at the
									// time of the reply, not the one captured at click time.
									PBViewCrusade latestCrusade = dataUser.ViewUser.crusade;
									if (!latestCrusade.finalFinished)
									{
										this.SetIndicatorForLevel(index + 1);
										// Moving the mask index past this level reveals the next
										// level, and the indicator moves to it.
										this.SetLevelMaskIndex(index + 1);
									}
									else
									{
										ExpandTerrainWinFrame.Instance.Title = MultilanguageMgr.GetMutiText("text_1001");
										ExpandTerrainWinFrame.Instance.Text = MultilanguageMgr.GetMutiText("text_1002");
										App.Game.GUIFrameMgr.Active(GUIFrameID.ExpandTerrainWinFrame);
										this.SetIndicatorActive(false);
										// After the final chest, the boat flies past the last
										// level and is then hidden.
										this.MoveToLevel(LevelCount, true, delegate
										{
											this.airboatTransform.gameObject.SetActive(false);
										});
									}
									CrusadeFrame.Instance.CallWapperFunction("RefreshCrusadeCoin", null);
								}
							}
						});
					}
				}
			}
		}
	}
}
