/// <summary>
/// How a floating battle text moves.
/// </summary>
public enum EHpTextMoveType
{
    eNotMove,
    eStraigtUpward,
    eStraigtUpwardForBigSpell,
    eSkillName,
    eBlink,
}
