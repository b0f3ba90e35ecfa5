/*
 * Maps numeric AppFlyerTraceKey values to event-name strings and passes tracking events and a
 * currency code to a static Android Java bridge class through AndroidJavaClass. A caller can turn
 * a key into a name with KeyToString and then hand that name and a value to TrackEvent. Every
 * bridge call opens its own AndroidJavaClass and disposes it once the call returns.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
public class AppsFlyerTracker
{
    public const string RoleCreatedEvent = "RoteCreated";
    public const string Level5Event = "Level_5";
    public const string Level10Event = "Level_10";
    public const string Level15Event = "Level_15";
    public const string Level20Event = "Level_20";
    public const string Level26Event = "Level_26";
    public const string Level30Event = "Level_30";
    
    public const string FirstPayEvent = "FirstPay";
    public const string LoginEvent = "Login";
    public const string PaymentEvent = "Pay";
    public const string PayForHeroEvent = "PayForHero";
    public const string PayForChickenEvent = "PayForChicken";
    public const string Lottery5TimesEvent = "Lottery_5";

    /// <summary>
    /// Fully qualified Java class name; the static methods named in TrackEvent and SetCurrencyCode
    /// are looked up on this class.
    /// </summary>
    private const string bridgeClassName = "com.zenmera.legend.GoogleBridge";

    /// <summary>
    /// Compares the raw int against each AppFlyerTraceKey cast to int, so callers may pass plain
    /// ints; e.g. (int)AppFlyerTraceKey.Level10 returns "Level_10".
    /// </summary>
    public static string KeyToString(int key)
    {
        string value = string.Empty;
        
        switch (key)
        {
            case (int)AppFlyerTraceKey.RoleCreated: // 创建角色
                value = RoleCreatedEvent;
                break;
            case (int)AppFlyerTraceKey.Level5: // 升级到5级
                value = Level5Event;
                break;
            case (int)AppFlyerTraceKey.Level10: // 升级到10级
                value = Level10Event;
                break;

            case (int)AppFlyerTraceKey.Level15: // 升级到15级
                value = Level15Event;
                break;

            case (int)AppFlyerTraceKey.Level20: // 升级到20级
                value = Level20Event;
                break;

            case (int)AppFlyerTraceKey.Level26: // 升级到26级
                value = Level26Event;
                break;

            case (int)AppFlyerTraceKey.Level30: // 升级到30级
                value = Level30Event;
                break;

            case (int)AppFlyerTraceKey.FirstPay: // 首次充值
                value = FirstPayEvent;
                break;

            case (int)AppFlyerTraceKey.Login: // 登录
                value = LoginEvent;
                break;

            case (int)AppFlyerTraceKey.PaymentSucceeded: // 支付成功
                value = PaymentEvent;
                break;

            case (int)AppFlyerTraceKey.PayForHero:   // 点击购买的英雄
                value = PayForHeroEvent;
                break;

            case (int)AppFlyerTraceKey.PayForChicken: // 点击购买金币鸡
                value = PayForChickenEvent;
                break;

            case (int)AppFlyerTraceKey.Lettery5Times: // 点击5次抽奖
                value = Lottery5TimesEvent;
                break;

            // Any key without a case, including unknown ints, yields string.Empty instead of
            // throwing.
            default:
                value = string.Empty;
                break;

        }

        return value;
    }

    public static void TrackEvent(string eventName, string eventValue)
    {
        // The using block disposes the AndroidJavaClass right after the single static call, which
        // releases its Java reference.
        using (var bridgeClass = new AndroidJavaClass(bridgeClassName))
        {
            // Passes both strings as Java arguments to the bridge's static sendTrackingWithEvent.
            bridgeClass.CallStatic("sendTrackingWithEvent", eventName, eventValue);
        }
    }

    public static void SetCurrencyCode(string currencyCode)
    {
        using (var bridgeClass = new AndroidJavaClass(bridgeClassName))
        {
            // Passes the code unchanged to the bridge's static setCurrencyCode.
            bridgeClass.CallStatic("setCurrencyCode", currencyCode);
        }
    }

    public static void SetAppsFlyerKey(string key)
    {
    }
    public static void TrackAppLaunch()
    {
    }

    public static void setAppID(string appleAppId)
    {
    }
}
