/*
 * A modal wave-result popup shows a wave's title, time and score, and on confirmation closes,
 * plays the next-wave animation on the battle frame and runs a caller-supplied callback 1.5
 * seconds later. Open activates the frame, stores the callback and pushes the three values to the
 * wrapper. Two serial counters let confirmation proceed only once per activation: Active
 * increments activeSerial, and HandleResultConfirm records it in confirmedSerial, so a manual tap
 * and the delayed auto-confirm cannot both run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Conf;
using config;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base.Util;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.UnityEx;
using UnityEngine;
using view;

namespace LittleEmpire2.GameLogic.UI
{
	/** 战斗结果界面 */
	public class EventWaveResultFrame : GUIFrame
	{
		public static EventWaveResultFrame Instance = null;
		/// <summary>
		/// Stored by Open and invoked at the end of ConfirmCoroutine; when it is null the coroutine
		/// just ends after the animation.
		/// </summary>
		private Action callback;
		private int activeSerial = 0;
		/// <summary>
		/// Starts unequal to activeSerial. Example: activation 1, the user taps, so confirmedSerial
		/// becomes 1; the auto-confirm fires later, finds 1 == 1 and returns.
		/// </summary>
		private int confirmedSerial = -1;
		
		public EventWaveResultFrame(int id) : base(id)
		{
			Instance = this;
			isModal = true;
			needBlurScene = false;
		}

		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			
			mgr.RegisterHandler(SysUtil.StringToHash("ResultConfirm"), HandleResultConfirm);
		}

		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			mgr.UnRegisterHandler(SysUtil.StringToHash("ResultConfirm"), HandleResultConfirm);
		}
		
		public override void Active()
		{
			base.Active();
			activeSerial++;
			int serial = activeSerial;
			
			if (BattleMainFrameWapper.IsAutoSkilling)
			{
				// During auto-skill the result confirms itself after 1 second. The captured serial
				// makes a timer left over from an earlier activation do nothing.
				this.ExecuteLater(() => { if (serial == activeSerial) HandleResultConfirm(null); }, 1.0f);
			}
		}

		public void HandleResultConfirm(GUIMsg msg)
		{
			if (confirmedSerial == activeSerial)
			{
				return;
			}
			confirmedSerial = activeSerial;
			App.Game.GUIFrameMgr.DeActive(ID, false);
			
			// The coroutine runs on App.Main rather than on this frame, which has just been
			// deactivated.
			App.Main.StartCoroutine(ConfirmCoroutine());
		}
		
		private IEnumerator ConfirmCoroutine()
		{
			view.PBViewUserRaidPalace data = App.Game.DataSysMgr.DataSysUser.ViewUser.raidPalace;
			// The animation is given the next wave number, the raid palace's waveCount + 1.
			BattleMainFrame.Instance.CallWapperFunction("ShowNextWaveAnimation", data.waveCount + 1);
			
			yield return new WaitForSeconds(1.5f);
			
			if (callback != null)
			{
				callback();
			}
		}
		
		public void Open(int wave, int time, int score, Action call)
		{
			App.Game.GUIFrameMgr.Active((int)GUIFrameID.EventWaveResultFrame);
			// The callback is assigned after activation. Active never reads it, and the
			// auto-confirm path waits at least 1 second before using it.
			callback = call;
			CallWapperFunction("SetTitle", wave);
			CallWapperFunction("SetTime", time);
			CallWapperFunction("SetScore", score);
		}

		/// <summary> 响应Android Back按键 /// </summary>
		public override bool OnAndroidBackButton() { return true; }//屏蔽返回按钮
	}
}
