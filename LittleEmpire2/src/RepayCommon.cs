/// <summary>
/// A binding row's reward status as the server sends it in PBViewUserMobileBundle. Incomplete is 0,
/// as the SMS-code row starts; nothing in the tree fixes the others, numbered in order.
/// </summary>
public enum RepayCommon
{
    InCompleate = 0,
    GetReward,
    CompleteAndGetReward,
    VerifyStatus,
}
