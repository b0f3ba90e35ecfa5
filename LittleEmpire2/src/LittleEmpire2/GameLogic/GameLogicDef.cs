namespace LittleEmpire2.GameLogic
{
    /// <summary>
    /// Game logic ids that the screens hand to the logic objects.
    /// </summary>
    public static class GameLogicDef
    {
        /// <summary>
        /// Logic object states, numbered on from LogicObjStateID's remote building states; nothing in
        /// the tree fixes them. A building that registers no state of an id stays as it is.
        /// </summary>
        public static class GameLogicStateId
        {
            public const int EBuildingHelpSpeedUpRequest = 17;
        }
    }
}
