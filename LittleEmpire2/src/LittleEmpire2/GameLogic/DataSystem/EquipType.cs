namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// Starts at 1, so Decoration is 4 and 0 names no member.
    /// </summary>
    public enum EquipType
    {
        Weapon = 1,
        Armor,
        Helmet,
        Decoration,
        // The same kinds, in order, as the equip configs' types name them.
        PBET_WEAPON = Weapon,
        PBET_SUIT = Armor,
        PBET_BODY = Helmet,
        PBET_HELM = Decoration,
        // The same kinds as the hero's equip slots name them.
        Cloth = Armor,
        Armet = Helmet,
        Offhand = Decoration,
    }
}
