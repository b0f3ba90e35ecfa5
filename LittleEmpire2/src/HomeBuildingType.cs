/// <summary>
/// Which building of the home scene an object is.
/// </summary>
public enum HomeBuildingType
{
    Mail,
    HeroAltar,
    HeroTavern,
    ArtFact,
    Warmill,
    Crusade,
    AllianceTown,
    ExpeditionCamp,
    MistyInstance,
    MysteryLand,
    AncientBattleG,
}
