/*
 * Twelve display kinds numbered 0 to 11 by position, from eIncreaseHpByWarrior to eEnergy;
 * inserting a member shifts the values of all members after it.
 */
namespace LittleEmpire2.GameLogic.LogicObjs
{
    public enum EHPShowType
    {
        eIncreaseHpByWarrior,
        eDecreaseHpByWarrior,
        eIncreaseHpByHero,
        eDecreaseHpByHero,
        eMiss,
        eSkill,
        eBuff,
        eGoodEffectAdd,
        eBadEffectAdd,
        eBigSpellHit,
        eBigSpellHitBlink,
        eEnergy
    }
}
