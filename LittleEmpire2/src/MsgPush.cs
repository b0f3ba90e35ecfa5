/*
 * Schedules local notifications through NotificationManager when the app pauses or quits, and
 * clears them when the app starts and when it resumes. Three daily repeating reminders are set at
 * 11:55, 17:55 and 20:55. One-off notifications are set for the free hero recruit cooldown, for
 * stamina becoming full and for the alliance war timers. notifyStart keeps these from being
 * scheduled twice, for example by a pause followed by a quit. A pause during a Battle3DState,
 * outside the guide and with no modal frame open, also pauses the battle and shows a dialog that
 * resumes it.
 */
using System;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;
using Object = UnityEngine.Object;

using view;


using Guide;

using config;

/// <summary>
/// @Remarks
/// structure:MsgPush：本地通知消息推送;
/// @Remarks
/// class:MsgPush：本地通知消息推送;
/// </summary>
public class MsgPush : MonoBehaviour
{   
    #region Local Notification
    private const int PUSH_MSG_1 = 1000;
    private const int PUSH_MSG_2 = 1002;
    private const int PUSH_MSG_3 = 1004;
    private const int PUSH_MSG_4 = 1006; // 免费武将招募
    private const int PUSH_MSN_5 = 1008; // 体力满	
    private const int PUSH_MSG_6 = 1010; // 联盟战准备
	 private const int PUSH_MSN_7 = 1012;
	
    private bool notifyStart;//确保即时消息在每次启动只发送一次;
    private float leftFreeHeroRecruitTime;//剩余时间中免费武将CD的剩余时间
    private float leftStaminaRecoverTime;//剩余时间恢复体力的剩余时间
    private float leftPowerRecoverTime;//剩余时间恢复精力的剩余时间
    
    
    /// <summary>
    /// 消息通知;
    /// </summary>
    public static void NotificationMessage(int msgId, string message, float afterSec)
    {
        // The delay is counted in seconds from now, and the notification does not repeat.
        NotificationMessage(msgId, message, DateTime.Now.AddSeconds(afterSec), false);
    }

    /// <summary>
    /// 消息通知;
    /// </summary>
    public static void NotificationMessage(int msgId, string message, int hour, int min, bool isRepeatDay)
    {
        int year = DateTime.Now.Year;
        int month = DateTime.Now.Month;
        int day = DateTime.Now.Day;
        DataSysUser userSys = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
        // Today's date is used at the given time and then shifted by the user's offsetInMinute.
        // For example, 11:55 with an offset of -60 becomes 10:55.
        DateTime newDate = new DateTime(year, month, day, hour, min, 0);
        if (userSys != null)
        {
            newDate = newDate.AddMinutes(userSys.offsetInMinute);
        }
        NotificationMessage(msgId, message, newDate, isRepeatDay);
    }
    /// <summary>
    /// 消息通知;
    /// </summary>
    private static void NotificationMessage(int msgId, string message, DateTime newDate, bool isRepeatDay)
    {
        // A one-off time that is already past is dropped. A repeating one is always passed on,
        // even if today's time has gone by.
        if (newDate > DateTime.Now || isRepeatDay)
        {
            NotificationManager.Instance.NotificationMessage(msgId, message, newDate, isRepeatDay);
        }
    }

    void Awake()
    {
        notifyStart = false;
        // Clears anything left from an earlier session, so only the schedule made at the next
        // pause or quit is live.
        NotificationManager.Instance.CleanNotification();
    }

    //当游戏暂停/正常运行的时候调用：如果游戏暂停了会收到两次通知
    void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            startLocalNotification();
            
            Battle3DState battleState = App.Game.GameStateMgr.ActiveState as Battle3DState;
            // The battle is paused only when no guide is running and no modal frame is on top.
            if (battleState != null && !GuideManager.Instance().InGuide &&
                App.Game.GUIFrameMgr.GetTopMostModelFrame() == null)
            {
                battleState.PauseBattle = true;
                UICommon.ShowCommonDlg(MultilanguageMgr.GetMutiText("text_2555"), (confirm) =>
                {
                    battleState.PauseBattle = false;
                }, true);
            }
        }else
        {
            // 一旦从后台返回，本地消息应该取消并可以重新发送;
            notifyStart = false;
            NotificationManager.Instance.CleanNotification();
        }
    }

    void OnApplicationQuit()
    {
        startLocalNotification();
    }

    private void startLocalNotification()
    {
        if (!notifyStart)
        {
            NotificationMessage(PUSH_MSG_1, MultilanguageMgr.GetMutiText("text_950"), 11, 55, true);

            NotificationMessage(PUSH_MSG_2, MultilanguageMgr.GetMutiText("text_950"), 17, 55, true);

            NotificationMessage(PUSH_MSG_3, MultilanguageMgr.GetMutiText("text_950"), 20, 55, true);

            // 免费武将招募冷却时间到;
            leftFreeHeroRecruitTime = GetleftFreeHeroRecruitTime();
            NotificationMessage(PUSH_MSG_4, MultilanguageMgr.GetMutiText("text_952"), leftFreeHeroRecruitTime);

            // 体力加满时间;
            leftStaminaRecoverTime = GetleftStaminaRecoverTime();
            NotificationMessage(PUSH_MSN_5, MultilanguageMgr.GetMutiText("text_951"), leftStaminaRecoverTime);

            DataSysUser userSys = App.Game.DataSysMgr.DataSysUser;
            PBViewAllianceSimple allianceSimple = userSys.ViewUser.alliance.allianceSimple;
            // leftTime is in seconds. Scheduling at leftTime - 3600 fires the notification one
            // hour early, and the check that leftTime is over 3600 keeps that delay positive. For
            // example, 5400 s gives a notification in 1800 s.
            long leftTime = DataSysAlliance.AllianceBattleLeftTimeSeconds;

            //联盟战前一个小时通知
            if (allianceSimple != null && allianceSimple.currentWarId > 0 && allianceSimple.warStatus == 1 && leftTime > 3600)
            {
                NotificationMessage(PUSH_MSG_6, MultilanguageMgr.GetMutiText("text_1212"), leftTime - 3600);
            }
            //联盟战结束前一个小时通知;
            if (allianceSimple != null && allianceSimple.currentWarId > 0 && allianceSimple.warStatus == 3 && leftTime > 3600)
            {
                NotificationMessage(PUSH_MSN_7, MultilanguageMgr.GetMutiText("text_1213"), leftTime - 3600);
            }

            

            notifyStart = true;
        }
    }

    private float GetleftStaminaRecoverTime()
    {
        float leftTime;
        DataSysUser userSys = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
        int staminaRecoverTime = App.Game.ConfigureMgr.Cfg.globalConf.staminaRecoverTime;
        int missingStamina = App.Game.ConfigureMgr.GetUserLevelConf(userSys.ViewUser.level).stamina;
        int currentStamina = userSys.ViewUser.stamina;
        // The per-point recovery time times the points still needed after the current one, plus
        // the time left on the current one. For example, 300 s per point, a level stamina value of
        // 100, a current 97 and 120 s left give 300 * 2 + 120 = 720 s. A negative result becomes a
        // past time, which the private overload drops.
        leftTime = staminaRecoverTime * (missingStamina - currentStamina - 1) + userSys.ViewUser.leftStaminaRecoverTime;
        
        DateTime updateTime = DateTime.Now.AddSeconds(leftTime);

        leftTime = GetModifyDelta(leftTime);
        return leftTime;
    }

    private float GetleftPowerRecoverTime()
    {
        float leftTime;

        DataSysUser userSys = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;

        int staminaRecoverTime = App.Game.ConfigureMgr.Cfg.globalConf.powerRecoverTime;
        int missingStamina = App.Game.ConfigureMgr.GetUserLevelConf(userSys.ViewUser.level).energy;
        int currentStamina = userSys.ViewUser.power;
        leftTime = staminaRecoverTime * (missingStamina - currentStamina - 1) + userSys.ViewUser.leftPowerRecoverTime;
        
        leftTime = GetModifyDelta(leftTime);
        return leftTime;
    }

    /// <summary>
    /// 修正结果中的Delta值
    /// </summary>
    float GetModifyDelta(float Delta)
    {
        DateTime updateTime = DateTime.Now.AddSeconds(Delta);
        // For example, at 22:00 a 4-hour delay would end at 02:00. Moving it to 09:00 the next day
        // gives a delay of 11 hours. An end time at 9:00 or later is left unchanged.
        if (updateTime.Hour < 9)
        {
            // The delay is moved to 9 o'clock on the day it would otherwise end, counted from now.
            Delta = (float)(updateTime.Date.AddHours(9) - DateTime.Now).TotalSeconds;
        }
        return Delta;
    }


    private float GetleftFreeHeroRecruitTime()
    {
        float leftTime;
        // The recruit cooldown in seconds, shifted out of the early hours by GetModifyDelta.
        leftTime = DataSysHeroRecruit.middleRecruitCDLeftSeconds;

        DateTime updateTime = DateTime.Now.AddSeconds(leftTime);

        leftTime = GetModifyDelta(leftTime);

        return leftTime;
    }
    #endregion
}
