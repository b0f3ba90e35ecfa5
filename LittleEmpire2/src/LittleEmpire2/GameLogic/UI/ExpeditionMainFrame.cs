/*
 * The main expedition screen initializes its wrapper UI on activation and follows user-data
 * changes while open, redrawing the crusade coin on each change. Active subscribes OnDataChange
 * and DeActive unsubscribes it, so the two must stay paired or the handler would run more than
 * once. Callers can set ShowResult before activation; Active then marks the crusade summary as
 * finished and opens it 0.6 seconds later. Active also clears the flag, so the summary shows only
 * once.
 */
using System;
using LittleEmpire2.GameLogic.DataSystem;
using config;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base.Util;
using view;
using UnityEngine;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.UnityEx;

namespace LittleEmpire2.GameLogic.UI
{
	/** 神迹主界面 */
	public class ExpeditionMainFrame : GUIFrame
	{
		public static ExpeditionMainFrame Instance = null;
		public bool ShowResult = false;
		
		public ExpeditionMainFrame(int id) : base(id)
		{
			Instance = this;
			isModal = true;
			needBlurScene = true;				// 模糊掉3d背景
		}

		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			mgr.RegisterHandler(SysUtil.StringToHash("ExpeditionClose"), HandleExpeditionClose);
			mgr.RegisterHandler(SysUtil.StringToHash("ExpeditionDesc"), HandleExpeditionDesc);
		}

		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			mgr.UnRegisterHandler(SysUtil.StringToHash("ExpeditionClose"), HandleExpeditionClose);
			mgr.UnRegisterHandler(SysUtil.StringToHash("ExpeditionDesc"), HandleExpeditionDesc);
		}
		
		public override void Active()
		{
			base.Active();
			CallWapperFunction("InitUI", null);
			
			// Added on each activation and removed in DeActive; activating twice without a
			// deactivation would subscribe the handler twice.
			App.Game.DataSysMgr.DataSysUser.Change += OnDataChange;
			//如果存在结果页面
			if(ShowResult)
			{
				// CrusadeFinish is set at once, before the delayed OpenWhenFinish call reads the
				// summary frame.
				CrusadeSummaryFrame.Instance.CrusadeFinish = true;
				ShowResult = false;
				this.ExecuteLater(() => CrusadeSummaryFrame.Instance.OpenWhenFinish(), 0.6f);
			}
		}

		public override void DeActive()
		{
			base.DeActive();
			App.Game.DataSysMgr.DataSysUser.Change -= OnDataChange;
		}
		
		private void OnDataChange(DataSysUser user)
		{
			CallWapperFunction("RefreshCrusadeCoin", null);
		}
		
		private void HandleExpeditionClose(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive(ID, false);
		}
		
		private void HandleExpeditionDesc(GUIMsg msg)
		{
			// Literal backslash-n sequences in the localized text are turned into real newlines
			// before display.
			var desc = MultilanguageMgr.GetMutiText("text_842").Replace("\\n", "\n");
			DescriptionDialogFrame.Instance.ShowDescriptionDialog(desc, string.Empty);
		}
	}
}
