/*
 * Converts millisecond and second values into remaining-time strings and future times. Depending
 * on the method, the current time comes from SysUtil.currentTimeMillis, DateTime.Now or
 * DateTime.UtcNow. Remaining-time text is built from localized texts or SysUtil.SecToStr.
 */
using System;

using LittleEmpire2.Base.Util;
using UnityEngine;
namespace LittleEmpire2.GameLogic
{
    internal static class TimeUtil
    {
        /// <summary>
        /// Unix epoch in UTC, the base for millisecond-since-1970 values.
        /// </summary>
        private static readonly System.DateTime Jan1st1970 = new System.DateTime(
          1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        // 这里参数是毫秒为单位。
        public static string GetLeftTimeStringByEndTime(long end)
        {
            long start = SysUtil.currentTimeMillis();
            // The remaining milliseconds are added to local now, and GetLeftTime then compares the
            // result with a second DateTime.Now reading.
            System.DateTime exitTimePoint = System.DateTime.Now.AddMilliseconds(end - start);
            return GetLeftTime(exitTimePoint, System.DateTime.Now);
        }

        // 这里参数是从1970开始的本地毫秒时间。换算成<天,小时,分钟,秒>四个数字。
        public static string GetUniformLeftTimeStringByLocalEndTimeSince1970(long localEndTime)
        {
            // 稍微注意下这里使用了UtcNow
            System.TimeSpan diff = Jan1st1970.AddMilliseconds(localEndTime) - DateTime.UtcNow;
            // For example, 1 d 2 h 3 m 4 s left gives 1, 2, 3, 4. After the end time has passed,
            // the values are zero or negative.
            return string.Format(MultilanguageMgr.GetMutiText("text_1985"), (int)diff.TotalDays, diff.Hours, diff.Minutes, diff.Seconds);
        }

       
        public static System.DateTime GetDateTime(long secondInterval)
        {
            // Seconds are turned into milliseconds; 90 gives a local time 90 s ahead.
            System.DateTime exitTimePoint = System.DateTime.Now.AddMilliseconds(secondInterval * 1000);
            return exitTimePoint;
        }

        public static long GetDateTimeL(long secondInterval)
        {
            long start = SysUtil.currentTimeMillis();

            // For example, 90 gives the current millisecond time plus 90000.
            return start + secondInterval * 1000;
        }

        public static string GetLeftTime(System.DateTime end, System.DateTime begin)
        {
            System.TimeSpan diff = end - begin;
            string retStr = string.Empty;
            // Days > 1 means two whole days or more: 2 d 5 h gives "2", text_264, "5", text_265. 1
            // d 3 h goes to SecToStr as 97200 seconds. Zero or negative time gives an empty
            // string.
            if (diff.Days > 1)
            {
                retStr = diff.Days.ToString() + MultilanguageMgr.GetMutiText("text_264") + diff.Hours.ToString() + MultilanguageMgr.GetMutiText("text_265");
            }
            else if (diff.TotalSeconds > 0)
            {
                retStr = SysUtil.SecToStr((float)diff.TotalSeconds);
            }
            return retStr;
        }

        public static int GetLeftTimeLong(System.DateTime end, System.DateTime begin)
        {
            System.TimeSpan diff = end - begin;
            // Truncates toward zero, so 90.9 s gives 90.
            return (int)(diff.TotalSeconds);
        }
    }
}
