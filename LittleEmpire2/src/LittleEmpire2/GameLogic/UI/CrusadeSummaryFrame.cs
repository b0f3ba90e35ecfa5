/*
 * Modal, blurred summary shown at the end of a crusade. OpenWhenFinish chooses between the
 * app-praise frame (139), filled with every historical crusade reward, and the standard summary
 * frame (209). Active sets a special title only once after CrusadeFinish is raised. The
 * "CloseCrusadeSummary" message, or the praise frame's OnClose, deactivates this frame.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;


namespace LittleEmpire2.GameLogic.UI
{
	public class CrusadeSummaryFrame : GUIFrame
	{
		
		public static CrusadeSummaryFrame Instance = null;
		public bool CrusadeFinish;
		
		public CrusadeSummaryFrame(int id) : base(id)
		{
			Instance = this;
			isModal = true;
			needBlurScene = true;
		}
		
		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			mgr.RegisterHandler(SysUtil.StringToHash("CloseCrusadeSummary"), HandleCloseCrusadeSummary);
		}
		
		internal override void UnRegisterHandlers (GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			mgr.UnRegisterHandler(SysUtil.StringToHash("CloseCrusadeSummary"), HandleCloseCrusadeSummary);
		}
		
		public override void Active ()
		{
			base.Active();
			
			CallWapperFunction("InitFrame");
			// The flag is cleared right after use, so later openings keep the default title until
			// a caller sets CrusadeFinish again.
			if (CrusadeFinish == true)
			{
				CallWapperFunction("SetTitle", MultilanguageMgr.GetMutiText("text_1815"));
				CrusadeFinish = false;
			}
		}
		
		private void HandleCloseCrusadeSummary(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive(ID);
		}
		
		public void OpenWhenFinish()
		{
			// Takes the praise path only when the evaluation type equals CrusadeFinish. It then
			// resets the type to NotActive, so the prompt appears just once.
			if(App.Game.DataSysMgr.DataSysUser.EvaluationType == (int)DataSysUser.AppEvaluateType.CrusadeFinish)
			{
				App.Game.DataSysMgr.DataSysUser.EvaluationType = (int)DataSysUser.AppEvaluateType.NotActive;
				System.Collections.Generic.List<int> sum = new System.Collections.Generic.List<int>();
				view.PBViewCrusade crusade = App.Game.DataSysMgr.DataSysUser.ViewUser.crusade;
				System.Collections.Generic.List<view.PBViewCrusade.PBHistoryReward> history = crusade.historyRewards;
				foreach(var historyReward in history)
				{
					// Flattens each reward into three ints: type, level, count. For example, two
					// history entries with one reward each give a list of 6 values.
					foreach(var reward in historyReward.rewards)
					{
						sum.Add(reward.type);
						sum.Add(reward.level);
						sum.Add(reward.count);
					}
				}
				// Rewards is set before Active(139). Title and OnClose are set after it. The
				// lambda passes null, which is fine because HandleCloseCrusadeSummary does not use
				// its argument.
				AppPraiseFrame.Instance.Rewards = sum;
				App.Game.GUIFrameMgr.Active(139);
				AppPraiseFrame.Instance.Title = MultilanguageMgr.GetMutiText("evaluate_100005");
				AppPraiseFrame.Instance.OnClose = ()=> HandleCloseCrusadeSummary(null);
			}
			else 
			{
				App.Game.GUIFrameMgr.Active(209);
			}
		}
	}
}
