namespace LittleEmpire2.GameLogic.DataSystem
{
    // Artifact config types: PBViewHeroArtifactExtension fixes 1 to 3; the equipable type follows them in order.
    public static class PBArtifactType { public const int ArtifactTypeEquip = 4; }

    // Alliance member titles: the screens give 2 to the chief and 3 to the officer; the plain member follows them in order.
    public enum PBAllianceTitle { PBAT_NORMAL = 4 }
}
