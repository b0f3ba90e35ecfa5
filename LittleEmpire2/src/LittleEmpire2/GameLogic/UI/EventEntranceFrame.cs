/*
 * A modal, scene-blurring entry menu routes its button messages to three activity screens and
 * closes itself on request. Handlers are keyed by hashed message names, and each pair added in
 * RegisterHandlers is removed with the same hash and method in UnRegisterHandlers, so the two
 * lists must change together. Drawing is left to the wrapper's "InitUI" on activation and
 * "Refresh" on demand. Entering the expedition first checks the user's crusade stage: at stage
 * zero it asks the server to set the crusade status to moving and opens the expedition screen only
 * on a successful reply; at any other stage it opens at once.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using config;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base.Util;
using rpc;
using view;

namespace LittleEmpire2.GameLogic.UI
{
	public class EventEntranceFrame : GUIFrame
	{
		/// <summary>
		/// Set by the constructor, so it points at the most recently constructed frame and stays
		/// null until one exists.
		/// </summary>
		public static EventEntranceFrame Instance = null;

		public EventEntranceFrame(int id) : base(id)
		{
			Instance = this;
			isModal = true;
			needBlurScene = true;		// 模糊掉3d背景
		}

		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			// The hashed string must match the message name the UI side sends, or the handler
			// never fires.
			mgr.RegisterHandler(SysUtil.StringToHash("EnterExpedition"), HandleEnterExpedition);
			mgr.RegisterHandler(SysUtil.StringToHash("EnterTowerRaid"), HandleEnterTowerRaid);
			mgr.RegisterHandler(SysUtil.StringToHash("EnterMistyInst"), HandleEnterMistyInst);
			mgr.RegisterHandler(SysUtil.StringToHash("EventEntranceFrameClose"), HandleEventEntranceFrameClose);
		}

		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			mgr.UnRegisterHandler(SysUtil.StringToHash("EnterExpedition"), HandleEnterExpedition);
			mgr.UnRegisterHandler(SysUtil.StringToHash("EnterTowerRaid"), HandleEnterTowerRaid);
			mgr.UnRegisterHandler(SysUtil.StringToHash("EnterMistyInst"), HandleEnterMistyInst);
			mgr.UnRegisterHandler(SysUtil.StringToHash("EventEntranceFrameClose"), HandleEventEntranceFrameClose);
		}

		public override void Active()
		{
			base.Active();
			CallWapperFunction("InitUI", null);
		}
		
		public void Refresh()
		{
			CallWapperFunction("Refresh", null);
		}

		private void HandleEnterExpedition(GUIMsg msgee)
		{
			view.PBViewCrusade PCrusade = App.Game.DataSysMgr.DataSysUser.ViewUser.crusade;
			int flue_id = PCrusade.currentStage;
			// Stage 0 needs a status change on the server before entry; if the reply reports
			// failure, nothing opens and no message is shown.
			if (flue_id == 0)
			{
				HttpCrusadeSender.SendPBCrusadeChangeStatusMessage(PBCrusadeStatus.CS_Moving, delegate(PBBaseMessage req, PBBaseMessage res)
				{
					PBCrusadeChangeStatusMessage message = res.crusadeChangeStatus;
					if (message.commonResponse.success)
					{
						App.Game.GUIFrameMgr.Active((int) GUIFrameID.ExpeditionMainFrame);
					}
				});
			}
			else
			{
				App.Game.GUIFrameMgr.Active((int) GUIFrameID.ExpeditionMainFrame);
			}
		}
		
		/// <summary>
		/// 进入命塔试炼。
		/// </summary>
		/// <param name="msg"></param>
		private void HandleEnterTowerRaid(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.Active((int)GUIFrameID.TowerRaidUIFrame);
		}
		
		/// <summary>
		/// 进入迷雾世界。
		/// </summary>
		/// <param name="msg"></param>
		private void HandleEnterMistyInst(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.Active((int) GUIFrameID.MistyInstanceMainFrame);
		}

		private void HandleEventEntranceFrameClose(GUIMsg msg)
		{
			// Closes itself by its own ID rather than through a GUIFrameID constant.
			App.Game.GUIFrameMgr.DeActive(ID, false);
		}
	}
}
