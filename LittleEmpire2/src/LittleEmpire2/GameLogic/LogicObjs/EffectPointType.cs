namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// The points of a battle character that effects are put on, as the skill configs number
    /// them.
    /// </summary>
    public static class EffectPointType
    {
        public const int BeAttackedPoint = 0;
        public const int Head = 1;
        public const int Hands = 2;
        public const int Foot = 3;
        public const int HandBuffPoint = 4;
    }
}
