/*
 * Defines the integer ids for logic-object states, grouped by kind (building 0–16, arena 20–21,
 * avatar 101–106, virtual character 200–201, warrior 300), together with the abstract base state.
 * A state carries its id and the manager that owns it, and the manager uses that id to look states
 * up and switch between them. The lifecycle hooks are empty virtual methods that subclasses
 * override as needed.
 */
namespace LittleEmpire2.GameLogic.LogicObjs
{
    public class LogicObjStateID
    {
        #region 建筑状态
        /// <summary>
        /// 无状态
        /// </summary>
        public const int BST_NONE = 0;
        /// <summary>
        /// 正常状态
        /// </summary>
        public const int BST_NORMAL = 1;
        /// <summary>
        /// 选中状态
        /// </summary>
        public const int BST_SELECTED = 2;
        /// <summary>
        /// 创建/升级 状态
        /// </summary>
        public const int BST_CREATING = 3;

        /// <summary>
        /// 迁移状态
        /// </summary>
        public const int BST_TRANSFORMING = 4;

        /// <summary>
        /// These ids go to the countdown, to-bag, produce and produce-complete states that
        /// CreateSampleBuilding registers on every building.
        /// </summary>
        public const int BST_BUILDING_COUNTDOWN = 9;
        public const int BST_BUILDINGTOBAG = 11;
        public const int BST_BUILDINGPRODUCE = 12;
        public const int BST_BUILDINGPRODUCECOMPLETE = 13;

        /// <summary>
        /// 主界面正常状态
        /// </summary>
        public const int StRemoteBuildingNormal = 15;
        /// <summary>
        /// 需要加速
        /// </summary>
        public const int StRemoteNeedSpeedUp = 16;
        #endregion


        public const int StArenaNormal = 20; //竞技场对手基地：正常状态
        public const int StArenaSelected = 21; //竞技场对手基地：选中状态


        #region 角色状态
        /// <summary>
        /// 行走
        /// </summary>
        public const int AST_WORK = 101;
        /// <summary>
        /// 空闲
        /// </summary>
        public const int AST_IDLE = 102;
        /// <summary>
        /// 攻击
        /// </summary>
        public const int AST_ATTACK = 103;
        /// <summary>
        /// 淡入
        /// </summary>
        public const int AST_FadeIn = 104;
        /// <summary>
        /// 淡出
        /// </summary>
        public const int AST_FadeOut = 105;
        public const int AST_FollowBuilding = 106;
        #endregion
        #region 虚拟角色状态
        /// <summary>
        /// 空闲
        /// </summary>
        public const int CST_IDLE = 200;
        /// <summary>
        /// 战斗引擎管理
        /// </summary>
        public const int CST_BattleEngineManaged = 201;
        #endregion

        #region 战士状态
        /// <summary>
        /// 战士状态
        /// </summary>
        public const int WST_BattleEngineManaged = 300;
        #endregion
	}

	/// <summary>
	/// Within one manager the ids must be unique, because GetState returns the first state whose id
	/// matches and any later duplicate can never be reached.
	/// </summary>
	public abstract class LogicObjState
    {
        private int id;

        public int ID
        {
            get { return id; }
        }

        private LogicObjStateMgr mgr;

        public LogicObjStateMgr Mgr
        {
            get { return mgr; }
        }

        /// <summary>
        /// The id and the manager are fixed at construction and exposed through read-only
        /// properties.
        /// </summary>
        public LogicObjState(int id, LogicObjStateMgr mgr)
        {
            this.id = id;
            this.mgr = mgr;
        }

		/// <summary>
		/// LogicObjStateMgr.Release calls this on every registered state, not only on the current
		/// one.
		/// </summary>
		public virtual void Release()
		{
		}

		/// <summary>
		/// ChangeToState calls Exit on the old state and then Enter on the new one, but only when
		/// the id differs from the current state's id.
		/// </summary>
		public virtual void Enter()
        {
        }

        public virtual void Exit()
        {
        }

        /// <summary>
        /// Runs only while this is the current state, once for each call to
        /// LogicObjStateMgr.Update.
        /// </summary>
        public virtual void Update()
        {
        }
    }
}
