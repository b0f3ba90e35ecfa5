/*
 * Artifact quality tiers from 1 (White) to 4 (Purple); a default 0 matches no member.
 */
namespace LittleEmpire2.GameLogic.DataSystem.Extension
{
    public enum ArtifactQualityColor
    {
        White = 1,
        Green = 2,
        Blue = 3,
        Purple = 4
    }
}
