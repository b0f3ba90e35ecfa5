/*
 * Modal, blurred frame that lists the player's bets. The static OpenFrame asks the server over
 * HTTP for all of the user's bets. If the reply has any entries, it stores them on the registered
 * Instance and activates frame 195, whose Active has the script build the view through "InitUI".
 * An empty reply shows a toast instead.
 */
using System.Collections.Generic;

using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using rpc;
using view;


namespace LittleEmpire2.GameLogic.UI
{
	public class CrossPvPBetRecordFrame : GUIFrame
	{
		public static CrossPvPBetRecordFrame Instance = null;
		public List<PBViewForwardBattleBetInfo> Records;
		
		public CrossPvPBetRecordFrame(int id) : base(id)
		{
			Instance = this;
			isModal = true;
			needBlurScene = true;
		}
		
		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			
		}
		
		internal override void UnRegisterHandlers (GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			
		}
		
		public override void Active ()
		{
			base.Active();
			
			CallWapperFunction("InitUI");
		}
		
		public static void OpenFrame()
		{
			// The callback writes into Instance, so this frame's constructor must have run before
			// the reply arrives. Records is assigned before Active(195) is called, so the list is
			// already in place when activation happens.
			HttpMsgSender.HttpCrossPvpSender.SendPBForwardBattleGetUserAllBetMessage(infos => {
				if (infos.Count > 0)
				{
					CrossPvPBetRecordFrame.Instance.Records = infos;
					App.Game.GUIFrameMgr.Active(195);
				}
				else
				{
					UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2540"));
				}
			});
		}
	}
}
