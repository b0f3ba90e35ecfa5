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
        heroExp = expItem,
        // The mastery item under the name VipRewardItem uses (as MobileTypes).
        Item_Mastery = masterScroll,
        // The PBMojoPriceConf types that ChannelMessageReceiver reads under this name: BuyDiamondItem
        // shows type 1 as the month card and type 3 as the lite card.
        Card = 1,
        LiteCard = 3
    }
}
