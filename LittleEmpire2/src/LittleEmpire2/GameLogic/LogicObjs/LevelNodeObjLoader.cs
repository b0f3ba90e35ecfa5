namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// Makes a logic object of an adventure level node that the map already holds: its model is
    /// the node's object, so nothing is loaded.
    /// </summary>
    public class LevelNodeObjLoader : LogicObjLoader
    {
        public LevelNodeObjLoader(long guid, int type)
            : base(guid, type)
        {
        }

        public override void Load(LoaderParam param)
        {
            owner.Go = (param as LevelNodeObjLoaderParam).levelNodeObject;
        }
    }
}
