namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// The tracking keys that the server sends in PBViewCreate.appsFlyersExt, as AppsFlyerTracker.KeyToString
    /// reads them. Nothing in the tree fixes their numbers: numbered in order.
    /// </summary>
    public enum AppFlyerTraceKey
    {
        RoleCreated,
        Level5,
        Level10,
        Level15,
        Level20,
        Level26,
        Level30,
        FirstPay,
        Login,
        PaymentSucceeded,
        PayForHero,
        PayForChicken,
        Lettery5Times,
    }
}
