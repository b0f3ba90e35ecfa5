namespace LittleEmpire2.GameLogic.GameState
{
    // Building types as the server sends them; nothing in the tree fixes their numbers, numbered in order, the homes from HOME_MIN to HOME_MAX.
    public enum buildingType
    {
        RECRUIT, RECRUIT_RIDE, SOLDIER_UPGRADE, RIDE_UPGRADE, POPULATION, HOME_MIN, HOME_MAX, SPEENDERSCOFFER, TAVERN
    }
}
