using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

namespace LittleEmpire2.Base.Util
{
	/// <summary>
	/// Shared helpers: message name hashes, ids, server time (seconds since 1970, UTC), time
	/// texts, int lists kept as comma-separated text, and account checks.
	/// </summary>
	public static class SysUtil
	{
		private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		private static long lastId;

		/// <summary>
		/// A stable hash (FNV-1a) of a name, the same in every run.
		/// </summary>
		public static int StringToHash(string str)
		{
			unchecked
			{
				uint hash = 2166136261;
				foreach (char c in str)
				{
					hash = (hash ^ c) * 16777619;
				}
				return (int)hash;
			}
		}

		public static long GenId()
		{
			return ++lastId;
		}

		public static string DeviceUniqueIdentifier()
		{
			return SystemInfo.deviceUniqueIdentifier;
		}

		public static long currentTimeMillis()
		{
			return (long)(DateTime.UtcNow - Epoch).TotalMilliseconds;
		}

		public static DateTime ServerLongToDateTime(long seconds)
		{
			return Epoch.AddSeconds(seconds);
		}

		public static long DateTimeToServerLong(DateTime time)
		{
			return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
		}

		public static int GetPassedSeconds(DateTime since)
		{
			return (int)(DateTime.Now - since).TotalSeconds;
		}

		/// <summary>
		/// "hh:mm:ss"; a negative time shows as zero.
		/// </summary>
		public static string SecToStr(float seconds)
		{
			int total = Mathf.Max(0, (int)seconds);
			return string.Format("{0:D2}:{1:D2}:{2:D2}", total / 3600, total / 60 % 60, total % 60);
		}

		/// <summary>
		/// Like SecToStr, with the days in front when there are any: "2d 03:04:05".
		/// </summary>
		public static string ParseSecondsToTime(long seconds)
		{
			long total = Math.Max(0, seconds);
			string time = SecToStr(total % 86400);
			return total >= 86400 ? (total / 86400) + "d " + time : time;
		}

		public static string ToChatDateTimeString(DateTime time)
		{
			return time.ToString("MM-dd HH:mm");
		}

		public static string ToStandardDateTimeString(DateTime time)
		{
			return time.ToString("yyyy-MM-dd HH:mm:ss");
		}

		public static List<int> StringToIntList(this string str)
		{
			List<int> list = new List<int>();
			if (!string.IsNullOrEmpty(str))
			{
				foreach (string item in str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
				{
					list.Add(int.Parse(item));
				}
			}
			return list;
		}

		public static string IntListToString<T>(IEnumerable<T> list)
		{
			StringBuilder sb = new StringBuilder();
			foreach (T item in list)
			{
				if (sb.Length > 0)
				{
					sb.Append(',');
				}
				sb.Append(item);
			}
			return sb.ToString();
		}

		public static bool IsIntListTheSame(List<int> a, List<int> b)
		{
			if (a.Count != b.Count)
			{
				return false;
			}
			for (int i = 0; i < a.Count; i++)
			{
				if (a[i] != b[i])
				{
					return false;
				}
			}
			return true;
		}

		public static int getBit(int flag, int pos)
		{
			return (flag >> pos) & 1;
		}

		/// <summary>
		/// An account is an e-mail address.
		/// </summary>
		public static bool isValidAccount(string account)
		{
			return !string.IsNullOrEmpty(account) && Regex.IsMatch(account, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
		}

		/// <summary>
		/// A password is 6 to 16 letters or digits.
		/// </summary>
		public static bool isValidPassword(string password)
		{
			return !string.IsNullOrEmpty(password) && Regex.IsMatch(password, "^[A-Za-z0-9]{6,16}$");
		}
	}
}
