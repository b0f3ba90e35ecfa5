/*
 * Music track identifiers; none is 0, so a default value reads as none.
 */
namespace LittleEmpire2.Base.Sound
{
    public enum MusicResources
    {
        none,
        city,
        fight,
        BossMusic,
        beach,
        openning_voice
    }
}
