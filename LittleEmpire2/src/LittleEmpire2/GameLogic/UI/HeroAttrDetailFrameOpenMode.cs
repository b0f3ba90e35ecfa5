/*
 * Six ways to open the detail frame, numbered from EFromHeroInfo (0) to EFromArtifactAdventure
 * (5).
 */
namespace LittleEmpire2.GameLogic.UI
{
    public enum HeroAttrDetailFrameOpenMode
    {
        EFromHeroInfo,
        EFromHeroSuite,
        EFromLottery,
        EFromBag,
        EFromHeroList,
        EFromArtifactAdventure
    }
}
