/*
 * Holds the game's event names as string constants, each value spelled exactly as its field name,
 * so a sender and its handlers meet on one key only by using the same field. Most user events come
 * in create, delete and update groups for buildings, equipment, gems, heroes, items and souls,
 * with fragment events beside them.
 */
namespace LittleEmpire2.GameLogic.GameEvent
{
    /// <summary>
    /// The names of the game's events, each the string that its handlers register under.
    /// </summary>
    public static class GameEventConst
    {
        public const string UpdateAdvTaskIndicator = "UpdateAdvTaskIndicator";
        public const string UpdateTimeDataFromServer = "UpdateTimeDataFromServer";
        public const string UserBuildingCreate = "UserBuildingCreate";
        public const string UserBuildingDelete = "UserBuildingDelete";
        public const string UserBuildingUpdate = "UserBuildingUpdate";
        public const string UserEquipCreate = "UserEquipCreate";
        public const string UserEquipDelete = "UserEquipDelete";
        /// <summary>
        /// Handlers match by exact string, so they must register through this field rather than
        /// retyping its text, whose spelling differs from the gem and new fragment events.
        /// </summary>
        public const string UserEquipFragmetDelete = "UserEquipFragmetDelete";
        public const string UserEquipFragmetUpdate = "UserEquipFragmetUpdate";
        public const string UserEquipUpdate = "UserEquipUpdate";
        public const string UserGemCreate = "UserGemCreate";
        public const string UserGemDelete = "UserGemDelete";
        public const string UserGemFragmentUpdate = "UserGemFragmentUpdate";
        public const string UserGemUpdate = "UserGemUpdate";
        public const string UserHeroCreate = "UserHeroCreate";
        public const string UserHeroDelete = "UserHeroDelete";
        public const string UserHeroUpdate = "UserHeroUpdate";
        public const string UserItemDelete = "UserItemDelete";
        public const string UserItemUpdate = "UserItemUpdate";
        public const string UserNewEquipFragmentCreate = "UserNewEquipFragmentCreate";
        public const string UserNewItemCreate = "UserNewItemCreate";
        public const string UserSoulCreate = "UserSoulCreate";
        public const string UserSoulDelete = "UserSoulDelete";
        public const string UserSoulUpdate = "UserSoulUpdate";
        public const string WarAvoidItemUpdate = "WarAvoidItemUpdate";
    }
}
