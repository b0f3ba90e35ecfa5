namespace LittleEmpire2.GameLogic.LogicObjs
{
	/// <summary>
	/// Numeric IDs for the kinds of logic object. Each range groups related kinds: buildings below
	/// 100, scene avatars from 100, virtual characters from 200, battle objects from 300, and
	/// adventure nodes at 500.
	/// </summary>
	public class LogicObjTypeID
	{
		/// <summary>
		/// 未知逻辑物件类型
		/// </summary>
		public const int OT_NONE = 0;
		/// <summary>
		/// 建筑逻辑物件类型
		/// </summary>
		public const int OT_BUILDING = 1;
		/// <summary>
		/// 主界面，建筑逻辑物件类型
		/// </summary>
		public const int OT_REMOTEBUILDING = 2;
		/// <summary>
		/// 场景中的角色类逻辑物件类型
		/// </summary>
		public const int OT_AVATAR = 100;
		/// <summary>
		/// 场景中的地图野怪类
		/// </summary>
		public const int OT_TERRAINMONSTER = 101;
		/// <summary>
		/// 城内的君主头像类
		/// </summary>
		public const int OT_CLAN_HERO = 102;
		/// <summary>
		/// 虚拟的角色类逻辑物件类型
		/// </summary>
		public const int OT_CHARACTER = 200;
		/// <summary>
		/// 带动画播放的虚拟角色类逻辑物件类型
		/// </summary>
		public const int OT_ANI_CHARACTER = 201;
        /// <summary>
        /// LBE战士类
        /// </summary>
        public const int OT_WARRIOR = 300;
        /// <summary>
        /// LBE武器对象类
        /// </summary>
        public const int OT_WEAPON = 301;
        /// <summary>
        /// 临时战士类
        /// </summary>
        public const int OT_TEMP_WARRIOR = 302;

        /// <summary>
        /// 冒险模式的关卡节点类型
        /// </summary>
        public const int OT_ADVENTURE_LEVEL_NODE = 500;
	}
}
