namespace LittleEmpire2.GameLogic
{
    public static class GameConfig
    {
        // Logic object type of the scene objects a battle spawns on the fly. It follows the ids of
        // LogicObjTypeID in order; no loader in this tree creates objects of this type yet.
        public enum ELogicObjType { TYPE_DYNAMIC_SCENE_OBJ = 600 }
    }
}
