/// <summary>
/// What an equipment selection list shows.
/// </summary>
public enum SelectListType
{
    EEquip,
    EEquipFrag,
    EArtifact,
}
