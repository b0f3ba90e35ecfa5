/*
 * Holds the fixed integer ids that the city's logic-object components give as their ID; the
 * numbers skip ranges: 1 and 3, 10 to 12, then 20 to 27.
 */
namespace Assets.Scripts.GameLogic.LogicObjs
{
    /// <summary>
    /// The ids that the city's logic objects add their components under (LogicObj.AddComp).
    /// </summary>
    public static class ComponentID
    {
        public const int SampleBuildingDataComp = 1;
        public const int RemoteBuildingDataComp = 3;
        public const int AvatarStartStateComp = 10;
        public const int AvatarPathComp = 11;
        /// <summary>
        /// The value that WanderWarriorComp's ID property returns.
        /// </summary>
        public const int WanderWarriorComp = 12;
        public const int BuildingAStar = 20;
        public const int ConnectionComp = 21;
        public const int SampleBuildingClrEffectComp = 22;
        public const int SampleBuildingCountDownComp = 23;
        public const int SampleBuildingGroundEffectComp = 24;
        public const int SampleBuildingHelperComp = 25;
        public const int SampleBuildingSelectEffectComp = 26;
        public const int SampleBuildingSelectedAnimComp = 27;
    }
}
