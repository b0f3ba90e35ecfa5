namespace LittleEmpire2.GameLogic
{
    /// <summary>
    /// Where an activity reward stands for the player: not yet earned, earned, taken, or earned
    /// and not taken.
    /// </summary>
    public enum GetState
    {
        not_complete,
        complete,
        got,
        did_not_got,
    }
}
