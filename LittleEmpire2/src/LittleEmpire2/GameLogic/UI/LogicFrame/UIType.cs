namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    /// <summary>
    /// Layouts of ReceiveRewardFrame (its ViewType): the default one, and the one for more than one
    /// reward, as ActivityExchangeGiftItem chooses it.
    /// </summary>
    public enum UIType
    {
        ReceiveReward = ReceiveRewardFrame.ViewTypeForDefault,
        ReceiveReward2 = ReceiveRewardFrame.ViewTypeForExchangeMultiGift,
    }
}
