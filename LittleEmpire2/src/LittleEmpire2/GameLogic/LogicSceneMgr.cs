using System;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.LogicObjs.Building;
using LittleEmpire2.GameLogic.Operation;
using Assets.Scripts.GameLogic.LogicObjs;
using config;

namespace LittleEmpire2.GameLogic
{
	/// <summary>
	/// The logic scene: its logic objects by guid, the camera, the operation that takes the
	/// player's input, and the pools of battle effect prefabs. Objects added or destroyed during a
	/// frame are applied at the start of the next Update; the Imm variants apply at once.
	/// </summary>
	public class LogicSceneMgr
	{
		private Dictionary<long, LogicObj> objs = new Dictionary<long, LogicObj>();
		private List<LogicObj> toAdd = new List<LogicObj>();
		private List<long> toDestroy = new List<long>();
		private Dictionary<string, Stack<GameObject>> battlePools = new Dictionary<string, Stack<GameObject>>();
		private GameCamera camera = new GameCamera();
		private OperationMgr operationMgr;

		public GameCamera Camera
		{
			get { return camera; }
		}

		public UnityEngine.Camera HighLightCamera { get; set; }

		/// <summary>
		/// Setting another operation releases the current one.
		/// </summary>
		public OperationMgr OperationMgr
		{
			get { return operationMgr; }
			set
			{
				if (operationMgr != null && operationMgr != value)
				{
					operationMgr.Release();
				}
				operationMgr = value;
			}
		}

		public void Start()
		{
		}

		public void Update()
		{
			foreach (LogicObj obj in toAdd)
			{
				objs[obj.Guid] = obj;
			}
			toAdd.Clear();
			foreach (long guid in toDestroy)
			{
				DestroyLogicObjImm(guid);
			}
			toDestroy.Clear();

			if (operationMgr != null)
			{
				operationMgr.Update();
			}
		}

		public void LateUpdate()
		{
			camera.LateUpdate();
		}

		public void AddLogicObj(LogicObj obj)
		{
			toAdd.Add(obj);
		}

		public void AddLogicObjImm(LogicObj obj)
		{
			objs[obj.Guid] = obj;
		}

		public void DestroyLogicObj(long guid)
		{
			toDestroy.Add(guid);
		}

		public void DestroyLogicObjImm(long guid)
		{
			LogicObj obj;
			if (!objs.TryGetValue(guid, out obj))
			{
				return;
			}
			objs.Remove(guid);
			obj.Release();
		}

		public void DestroyLogicObjsByType(int type)
		{
			foreach (LogicObj obj in GetLogicObjsByType(type))
			{
				DestroyLogicObjImm(obj.Guid);
			}
		}

		public LogicObj GetObj(long guid)
		{
			LogicObj obj;
			objs.TryGetValue(guid, out obj);
			return obj;
		}

		public LogicObj GetObjByServerId(long serverId)
		{
			foreach (LogicObj obj in objs.Values)
			{
				if (obj.ServerId == serverId)
				{
					return obj;
				}
			}
			return null;
		}

		public List<LogicObj> GetLogicObjsByType(int type)
		{
			List<LogicObj> list = new List<LogicObj>();
			foreach (LogicObj obj in objs.Values)
			{
				if (obj.Type == type)
				{
					list.Add(obj);
				}
			}
			return list;
		}

		/// <summary>
		/// The logic object that shows the battle's warrior.
		/// </summary>
		public LogicObj GetLogicObjectByWarrior(VALRORIO.Warrior warrior)
		{
			foreach (LogicObj obj in objs.Values)
			{
				CharacterDataComp data = obj.GetComp(LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;
				if (data != null && data.Warrior == warrior)
				{
					return obj;
				}
			}
			return null;
		}

		/// <summary>
		/// Forgets the objects that were destroyed without the manager, so that nothing holds their
		/// assets when they are unloaded.
		/// </summary>
		public static void AvoidMemLeak()
		{
			LogicSceneMgr mgr = App.Game.LogicSceneMgr;
			foreach (long guid in new List<long>(mgr.objs.Keys))
			{
				if (mgr.objs[guid] == null)
				{
					mgr.objs.Remove(guid);
				}
			}
			mgr.toAdd.RemoveAll(obj => obj == null);
		}

		public LogicObj FindLogicObj(int type, Predicate<LogicObj> match)
		{
			return GetLogicObjsByType(type).Find(match);
		}

		/// <summary>
		/// How far, in grid units from the centre, FindFreeBuildingPos looks for room.
		/// </summary>
		private const int SearchRadius = 40;

		private static SampleBuildingDataComp BuildingData(LogicObj obj)
		{
			return obj.GetComp(ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
		}

		private static int BuildingType(SampleBuildingDataComp data)
		{
			return data.Conf != null ? data.Conf.gId : data.BuildingData.type;
		}

		/// <summary>
		/// The city's buildings, each with its data component.
		/// </summary>
		private List<KeyValuePair<LogicObj, SampleBuildingDataComp>> Buildings()
		{
			List<KeyValuePair<LogicObj, SampleBuildingDataComp>> list = new List<KeyValuePair<LogicObj, SampleBuildingDataComp>>();
			foreach (LogicObj obj in GetLogicObjsByType(LogicObjTypeID.OT_BUILDING))
			{
				SampleBuildingDataComp data = BuildingData(obj);
				if (data != null)
				{
					list.Add(new KeyValuePair<LogicObj, SampleBuildingDataComp>(obj, data));
				}
			}
			return list;
		}

		public int GetBuildingCount(int type)
		{
			return Buildings().FindAll(e => BuildingType(e.Value) == type).Count;
		}

		public LogicObj GetFirstBuildingByType(int type)
		{
			foreach (KeyValuePair<LogicObj, SampleBuildingDataComp> building in Buildings())
			{
				if (BuildingType(building.Value) == type)
				{
					return building.Key;
				}
			}
			return null;
		}

		/// <summary>
		/// The building whose work ends first, or null when none is working.
		/// </summary>
		public LogicObj GetMinLeftTimeBuilding()
		{
			LogicObj found = null;
			long least = long.MaxValue;
			foreach (KeyValuePair<LogicObj, SampleBuildingDataComp> building in Buildings())
			{
				view.PBViewBuilding viewBuilding = building.Value.BuildingData;
				if (viewBuilding != null && viewBuilding.timeLeft > 0 && viewBuilding.timeLeft < least)
				{
					least = viewBuilding.timeLeft;
					found = building.Key;
				}
			}
			return found;
		}

		/// <summary>
		/// The population that the buildings house, each by its config for its level.
		/// </summary>
		public int GetMaxPopulation()
		{
			int population = 0;
			foreach (KeyValuePair<LogicObj, SampleBuildingDataComp> building in Buildings())
			{
				if (building.Value.Conf == null)
				{
					continue;
				}
				PBBuildingPopulationConf conf = building.Value.Conf.poplationConf.Find(e => e.level == building.Value.Level);
				if (conf != null)
				{
					population += conf.popCount;
				}
			}
			return population;
		}

		/// <summary>
		/// Whether a building of the size its config gives would cover another building at the
		/// position: buildings take width by height grid units round their position (x by z).
		/// </summary>
		public bool IsForbidenBuild(Vector3 position, LogicObj obj)
		{
			SampleBuildingDataComp data = BuildingData(obj);
			return data == null || data.Conf == null || Overlaps(position, data.Conf.width, data.Conf.height, obj);
		}

		private bool Overlaps(Vector3 position, int width, int height, LogicObj self)
		{
			foreach (KeyValuePair<LogicObj, SampleBuildingDataComp> building in Buildings())
			{
				if (building.Key == self || building.Value.Conf == null)
				{
					continue;
				}
				Vector3 other = building.Key.LocalPosition;
				if (Mathf.Abs(position.x - other.x) * 2 < width + building.Value.Conf.width
					&& Mathf.Abs(position.z - other.z) * 2 < height + building.Value.Conf.height)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The free place nearest the centre for the building, looking outward ring by ring; zero
		/// when there is none.
		/// </summary>
		public Vector3 FindFreeBuildingPos(LogicObj obj)
		{
			SampleBuildingDataComp data = BuildingData(obj);
			return data == null || data.Conf == null ? Vector3.zero : FindFreePos(data.Conf.width, data.Conf.height, obj);
		}

		private Vector3 FindFreePos(int width, int height, LogicObj self)
		{
			for (int ring = 1; ring <= SearchRadius; ring++)
			{
				for (int x = -ring; x <= ring; x++)
				{
					for (int z = -ring; z <= ring; z++)
					{
						if (Mathf.Max(Mathf.Abs(x), Mathf.Abs(z)) != ring)
						{
							continue;
						}
						Vector3 position = new Vector3(x, 0, z);
						if (!Overlaps(position, width, height, self))
						{
							return position;
						}
					}
				}
			}
			return Vector3.zero;
		}

		public bool CanPlaceNewBuilding(int type)
		{
			PBBuildingConf conf = App.Game.ConfigureMgr.GetBuildingConf(type);
			return conf != null && FindFreePos(conf.width, conf.height, null) != Vector3.zero;
		}

		/// <summary>
		/// Whether a building stands where it covers another, as a move can leave it.
		/// </summary>
		public bool HasForbidenBuildling()
		{
			return Buildings().Exists(e => IsForbidenBuild(e.Key.LocalPosition, e.Key));
		}

		/// <summary>
		/// Puts the buildings that cover another back where they last stood free.
		/// </summary>
		public void ResetForbiddenBuilding()
		{
			foreach (KeyValuePair<LogicObj, SampleBuildingDataComp> building in Buildings())
			{
				if (IsForbidenBuild(building.Key.LocalPosition, building.Key))
				{
					building.Key.LocalPosition = building.Value.LastValidPos;
				}
			}
		}

		/// <summary>
		/// The alliance war icons over the buildings show while the alliance is in a war.
		/// </summary>
		public void SetAllianceStateIcon(int warStatus)
		{
			foreach (LogicObj obj in GetLogicObjsByType(LogicObjTypeID.OT_BUILDING))
			{
				if (obj.Go == null)
				{
					continue;
				}
				foreach (AllianceStateWrapper icon in obj.Go.GetComponentsInChildren<AllianceStateWrapper>(true))
				{
					icon.gameObject.SetActive(warStatus != 0);
				}
			}
		}

		/// <summary>
		/// Destroys every logic object and drops the operation.
		/// </summary>
		public void Clear()
		{
			toAdd.Clear();
			toDestroy.Clear();
			foreach (long guid in new List<long>(objs.Keys))
			{
				DestroyLogicObjImm(guid);
			}
			OperationMgr = null;
		}

		/// <summary>
		/// The object that the ray from the camera through the screen point hits first, or null.
		/// </summary>
		public GameObject GetRaycastGo(Vector2 screenPos)
		{
			RaycastHit hit;
			Ray ray = camera.UnityCamera.ScreenPointToRay(new Vector3(screenPos.x, screenPos.y, 0));
			return Physics.Raycast(ray, out hit) ? hit.collider.gameObject : null;
		}

		/// <summary>
		/// The logic object whose model holds the hit object, looking up at most maxDepth parents.
		/// </summary>
		public LogicObj SelectObj(GameObject hitObj, int maxDepth)
		{
			Transform t = hitObj != null ? hitObj.transform : null;
			for (int i = 0; t != null && i < maxDepth; i++, t = t.parent)
			{
				foreach (LogicObj obj in objs.Values)
				{
					if (obj.Go == t.gameObject)
					{
						return obj;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Where the ray meets the ground (the plane y = 0); the origin when it never does.
		/// </summary>
		public Vector3 GetTerrainInsect(Ray ray)
		{
			float enter;
			Plane ground = new Plane(Vector3.up, Vector3.zero);
			return ground.Raycast(ray, out enter) ? ray.GetPoint(enter) : Vector3.zero;
		}

		public Vector3 GetTerrainInsect(Vector3 screenPos)
		{
			return GetTerrainInsect(camera.UnityCamera.ScreenPointToRay(screenPos));
		}

		/// <summary>
		/// Takes an object of the prefab from its pool, or makes one, at the position. With a life
		/// time it goes back to the pool when that has passed.
		/// </summary>
		public GameObject SpawnBattlePrefab(string name)
		{
			return SpawnBattlePrefab(name, Vector3.zero);
		}

		public GameObject SpawnBattlePrefab(string name, Vector3 position, float lifeTime = 0)
		{
			Stack<GameObject> pool;
			GameObject go = null;
			while (go == null && battlePools.TryGetValue(name, out pool) && pool.Count > 0)
			{
				go = pool.Pop();
			}
			if (go == null)
			{
				UnityEngine.Object res = App.ResourceMgr.LoadRes(name);
				if (res == null)
				{
					return null;
				}
				go = UnityEngine.Object.Instantiate(res) as GameObject;
			}
			go.transform.position = position;
			go.SetActive(true);
			if (lifeTime > 0)
			{
				App.Clock.SetTimer(lifeTime, () => DespawnBattlePrefab(go, name));
			}
			return go;
		}

		public void DespawnBattlePrefab(GameObject go, string poolName)
		{
			if (go == null)
			{
				return;
			}
			go.SetActive(false);
			Stack<GameObject> pool;
			if (!battlePools.TryGetValue(poolName, out pool))
			{
				pool = new Stack<GameObject>();
				battlePools[poolName] = pool;
			}
			pool.Push(go);
		}

		public void ClearBattlePool()
		{
			foreach (Stack<GameObject> pool in battlePools.Values)
			{
				foreach (GameObject go in pool)
				{
					if (go != null)
					{
						UnityEngine.Object.Destroy(go);
					}
				}
			}
			battlePools.Clear();
		}

		public void ShutDown()
		{
			Clear();
			ClearBattlePool();
			camera.DeactiveCameraAI();
		}
	}
}
