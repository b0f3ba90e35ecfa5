/*
 * Two selection kinds numbered 1 and 2; a default 0 matches neither.
 */
namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    public enum ItemSelectType
    {
        EItemSelectEquip = 1,
        EItemSelectArtifact
    }
}
