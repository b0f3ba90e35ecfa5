/*
 * Counts LeftSeconds down in real time and writes it, formatted by SysUtil.ParseSecondsToTime,
 * into TargetLabel. InitLeftTime resets the count and sync time, stores the end callback and
 * starts the coroutine. The coroutine removes whole elapsed seconds and calls the callback once
 * the count reaches zero or less.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.Base.Util;

/// <summary>
/// 倒计时时间显示
/// </summary>
public class CountDownLabel : MonoBehaviour
{
    /// <summary>
    /// 倒计时更新output
    /// </summary>
    public UILabel TargetLabel;

    /// <summary>
    /// 剩余时间
    /// </summary>
	public long LeftSeconds;


    /// <summary>
    /// 时间同步为时间
    /// </summary>
	private float lastTimeSync;

    
    /// <summary>
    /// 倒计时完成后的调用方法
    /// </summary>
    private System.Action EndCall;

	void Start(){
		lastTimeSync = Time.realtimeSinceStartup;
    }


	/// <summary>
	/// 初始化剩余时间
	/// </summary>
	/// <param name="lefttime">Time value.</param>
    public void InitLeftTime(long lefttime, Action endCall = null)
    {
		LeftSeconds = lefttime;
		lastTimeSync = Time.realtimeSinceStartup;
        EndCall = endCall;

        if (TargetLabel != null)
        {
			TargetLabel.text = SysUtil.ParseSecondsToTime(LeftSeconds);
        }
		
        StartCoroutine(leftTimeCoroutine());
    }

    /// <summary>
    /// 倒计时协程
    /// </summary>
    /// <returns>The time coroutine.</returns>
    private IEnumerator leftTimeCoroutine()
    {
		// A count of zero or less skips the loop, so the callback runs before InitLeftTime
		// returns.
		while (LeftSeconds > 0) {
			float pastTime = Time.realtimeSinceStartup - lastTimeSync;
			if(pastTime < 1.0f){
				yield return null;
				continue;
			}
			
            // compute time seconds between two checks.
			long showDisCount = (long)pastTime;
			// The leftover fraction is kept. For example, 2.7 seconds elapsed takes 2 off the
			// count and moves the sync point back 0.7 seconds for the next check.
			lastTimeSync = Time.realtimeSinceStartup - (pastTime - showDisCount);
			
			LeftSeconds -= showDisCount;
			
            if (TargetLabel != null) {
				TargetLabel.text = SysUtil.ParseSecondsToTime(LeftSeconds);
			}
			yield return new WaitForSeconds(0.5f);
		}
		
		if(EndCall != null) {
			EndCall();
		}
		
		yield break;
	}
}
