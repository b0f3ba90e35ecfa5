/*
 * Answers device questions from Unity's Screen and SystemInfo. Each check is computed on its first
 * call and cached in a static value plus an initialized flag, so later calls return that first
 * answer even if the screen size changes.
 */
using System;
using UnityEngine;

namespace LittleEmpire2.Base.Util {
	public static class DeviceUtil {
		static bool is_iPadWidthHeightRatioOrNarrower              = false;
		static bool is_iPadWidthHeightRatioOrNarrowerInitialized   = false;
		
		public static bool Is_iPadWidthHeightRatioOrNarrower() {
			if (!is_iPadWidthHeightRatioOrNarrowerInitialized) {
				// Compares width/height with 1024/768 by cross-multiplying, avoiding integer
				// division: 1136x640 gives 872448 against 655360, so false, while any portrait
				// size is true.
				is_iPadWidthHeightRatioOrNarrower              = (Screen.width * 768 <= Screen.height * 1024);
				is_iPadWidthHeightRatioOrNarrowerInitialized   = true;
			}
			return is_iPadWidthHeightRatioOrNarrower;
		}
		
		
		static bool isUILabelMissingTextDevice                  = false;
		static bool isUILabelMissingTextDeviceInitialized       = false;
		
		public static bool IsUILabelMissingTextDevice() {
			if (!isUILabelMissingTextDeviceInitialized) {
				// Matches model names by prefix, so longer model strings beginning with these
				// names also match.
				isUILabelMissingTextDevice                      = 
					SystemInfo.deviceModel.StartsWith("Xiaomi MI 2") ||
					SystemInfo.deviceModel.StartsWith("Xiaomi MI 1") ||
					SystemInfo.deviceModel.StartsWith("Xiaomi MI-ONE");
				isUILabelMissingTextDeviceInitialized           = true;
			}
			return isUILabelMissingTextDevice;
		}
		
		static bool isLowPerformanceDevice                      = false;
		static bool isLowPerformanceDeviceInitialized           = false;
		
		public static bool IsLowPerformanceDevice() {
			if (!isLowPerformanceDeviceInitialized) {
				// True at or below 614400 pixels; 1024x768 has 786432, so it is false.
				isLowPerformanceDevice                         = (Screen.width * Screen.height <= 960 * 640);
				isLowPerformanceDeviceInitialized              = true;
			}
			return isLowPerformanceDevice;
		}

		static bool isWaterFallbackDevice = false;
		static bool isWaterFallbackDeviceInitialized = false;

		public static bool IsWaterFallbackDevice() {
			if (!isWaterFallbackDeviceInitialized) {
				// Logged only once, on the first call, because the result is cached.
				Debug.Log("Device model: " + SystemInfo.deviceModel);
				isWaterFallbackDevice = SystemInfo.deviceModel.StartsWith("Xiaomi MI 3");
				isWaterFallbackDeviceInitialized = true;
			}
			return isWaterFallbackDevice;
		}

		/// <summary>
		/// The device's country, as its two-letter region code.
		/// </summary>
		public static string GetCountry() {
			// Not cached: the region is looked up on every call.
			return System.Globalization.RegionInfo.CurrentRegion.TwoLetterISORegionName;
		}

	}
}
