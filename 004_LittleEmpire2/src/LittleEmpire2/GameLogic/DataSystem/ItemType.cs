namespace LittleEmpire2.GameLogic.DataSystem
{
    public enum ItemType
    {
        physicalPower = 1,
        stamina,
        gold,
        mojo,
        key,
        treasureBox,
        instanceRefresh,
        warAvoid,
        skillFragment,
        honorStone,
        sweepingTicket,
        magicCrystal,
        /// <summary>
        /// Values 1 to 12 run implicitly and 13 is skipped. redpacket follows 20 as 21.
        /// </summary>
        expItem = 14,
        mainHeroSkillResetCard = 20,
        redpacket,
        // Numbered after redpacket; nothing in the tree fixes its value.
        masterScroll,
        // The hero exp item under the name the bag checks use.
        heroExp = expItem
    }
}
