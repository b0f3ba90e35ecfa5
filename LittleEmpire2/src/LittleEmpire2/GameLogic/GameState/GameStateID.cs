/*
 * Integer IDs of the game states, passed to GameStateMgr.SwitchTo. ST_NO is the empty state for
 * when there is no parameter, and ST_UI_TEST is only for UI testing.
 */
namespace LittleEmpire2.GameLogic.GameState
{
    public class GameStateID
    {
        public const int ST_NO = 0;         //空状态，用于没有参数情况
        public const int ST_LOGIN = 3;      //登陆状态

        public const int ST_BUILDING = 4;   //建造状态

        public const int ST_BATTLE = 5;     //战斗状态
        public const int ST_VIEWOTHERS = 6; //观察其他玩家城市状态
        public const int ST_NEWBATTLE = 7;  //测试用（试用于老的Camera系统）

        public const int ST_BATTLE3D = 8;     //战斗状态(独立c#控制)

        public const int ST_BUNDLEDOWNLOAD = 9;//更新数据

        public const int ST_ADVENTURE_LEVEL_MAP = 10;//关卡地图
        public const int ST_ADVENTURE_CHAPTER_MAP = 11;//冒险关卡地图
        public const int ST_SWITCHING = 12;

        public const int ST_HOME = 13;
        public const int ST_UI_TEST = 1000; //做UI测试用
    }
}
