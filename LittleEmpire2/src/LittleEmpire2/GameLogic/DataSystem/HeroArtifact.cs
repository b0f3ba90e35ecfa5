namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// The layout of a hero's artifact info in its battle data, as HeroInfo reads it.
    /// </summary>
    public static class HeroArtifact
    {
        public enum Index
        {
            Artifact_Gid = 0,
            Artifact_Level = 1,
            BaceLength = 2,
        }
    }
}
