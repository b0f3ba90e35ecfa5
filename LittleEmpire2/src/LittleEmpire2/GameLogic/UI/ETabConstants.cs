namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// The tabs of the hero information screen, as HeroInformationFrame.CurTab holds them.
    /// </summary>
    public enum ETabConstants
    {
        EHeroInfoAttr = 0,
        EHeroInfoSkill = 1,
        EHeroInfoFightAtlas = 2,
    }
}
