/*
 * Schedules and clears Android local notifications through a static Java bridge method, reached
 * through a lazily created singleton. NotificationMessage converts the target time into seconds
 * from now and sends the id, repeat flag, text and delay as one JSON string. CleanNotification
 * calls the same Java method with an empty string.
 */
using LitJson;
using UnityEngine;

/// <summary>
/// 本地推送通知管理
/// </summary>
public class NotificationManager
{
    /// <summary>
    /// 功能：推送本地通知
    /// 参数：msgId：通知编号, message:推送消息文本, newDate:推送日期, isRepeatDay:是否每天重复
    /// </summary>
    public void NotificationMessage(int msgId, string message, System.DateTime newDate, bool isRepeatDay)
    {
        // The delay is measured from local time now and truncated to whole seconds, and a past
        // date gives a negative delay. Example: a date 90.7 s ahead sends tm = 90.
        System.TimeSpan ts = newDate - System.DateTime.Now;
        JsonData jsonData = new JsonData();
        jsonData["id"] = msgId;
        jsonData["day"] = isRepeatDay;
        jsonData["con"] = message;
        jsonData["tm"] = (int)ts.TotalSeconds;
        ExecutionAndroidApi(androidNotifyClass, androidNotifyMethod, jsonData.ToJson());
    }

    public void CleanNotification()
    {
        ExecutionAndroidApi(androidNotifyClass, androidNotifyMethod, string.Empty);
    }

    private static string androidNotifyClass = "com.zenmera.ralrorex.desktopnotify.NotifyBridge";
    private static string androidNotifyMethod = "activeLocalNotification";

    private static void ExecutionAndroidApi(string javaClass, string apiName, params object[] args)
    {
        // Calls the static Java method by name with the arguments; the using block disposes of the
        // Java class reference after the call.
        using (AndroidJavaClass jc = new AndroidJavaClass(javaClass))
            jc.CallStatic(apiName, args);
    }

    private static NotificationManager instance;

    public static NotificationManager Instance
    {
        get
        {
            // The single instance is created on first access.
            if (instance == null)
                instance = new NotificationManager();
            return instance;
        }
    }

    private NotificationManager()
    {
    }
}
