namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    /// <summary>
    /// The states a city building goes back to, under the names BuildingState uses: a building
    /// that has finished being built, or that comes out of the bag, stands in its normal state.
    /// </summary>
    public enum SampleObjStateType
    {
        BUILD_IDLE = LogicObjStateID.BST_NORMAL,
        BUILD_FINISHED = LogicObjStateID.BST_NORMAL,
    }
}
