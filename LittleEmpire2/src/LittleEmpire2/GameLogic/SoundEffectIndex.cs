namespace LittleEmpire2.GameLogic
{
    /// <summary>
    /// Indexes into a hero's voice list (PBWarriorItemConf.voice) for GameLogicUtil.PlayHeroSound.
    /// Nothing in the tree fixes them: the first voice is the selection voice.
    /// </summary>
    public static class SoundEffectIndex
    {
        public const int Selected = 0;
    }
}
