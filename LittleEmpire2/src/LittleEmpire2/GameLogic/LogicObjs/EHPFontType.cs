/*
 * Three text font styles, numbered 0 to 2 in order.
 */
namespace LittleEmpire2.GameLogic.LogicObjs
{
    public enum EHPFontType
    {
        eNormal,
        eSkillName,
        ebigSpell
    }
}
