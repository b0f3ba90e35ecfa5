using LittleEmpire2.GameLogic.Operation;

namespace LittleEmpire2.GameLogic.GameState
{
    /// <summary>
    /// The adventure chapter map: installs the chapter map's operations and keeps the mode
    /// (normal or elite) that its parameter asks for.
    /// </summary>
    public class AdventureChapterState : GameState
    {
        public enum AdventureMode
        {
            Normal,
            Elite,
        }

        /// <summary>
        /// The island to show when the map opens again, as the battle result leaves it.
        /// </summary>
        public static int? CurrentIslandIndex;

        public AdventureChapterState(int id) : base(id) { }

        public AdventureMode Mode { get; private set; }

        public override void Enter(GameStateParam param)
        {
            AdventureChapterStateParam chapterParam = param as AdventureChapterStateParam;
            Mode = chapterParam != null ? chapterParam.Mode : AdventureMode.Normal;
            App.Game.LogicSceneMgr.OperationMgr = new AdventureChapterOperationMgr();
        }

        public override void Exit()
        {
            App.Game.LogicSceneMgr.OperationMgr = null;
        }
    }
}
