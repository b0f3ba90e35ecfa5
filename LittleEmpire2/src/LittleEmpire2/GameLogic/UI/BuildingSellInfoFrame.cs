/*
 * Modal confirmation for selling a building. Active passes Text to the view, and the OK and Cancel
 * messages both close the frame with a sound. OK also moves SelectObj into its Destroy state and
 * sends a sell request for it, so SelectObj must be set before OK arrives.
 */
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;
using view;


namespace LittleEmpire2.GameLogic.UI
{
	class BuildingSellInfoFrame:GUIFrame
	{
		/// <summary>
		/// Set by the constructor, so it refers to the most recently constructed frame.
		/// </summary>
		public static BuildingSellInfoFrame Instance = null;

		public LittleEmpire2.GameLogic.LogicObjs.LogicObj SelectObj;
		/// <summary>
		/// The view shows this on Active, so assign it before activating; it defaults to empty.
		/// </summary>
		public string Text=string.Empty;

		public BuildingSellInfoFrame(int id) : base(id)
        {
		    Instance=this;
		    this.isModal=true;
		}

		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers (mgr);

			mgr.RegisterHandler(SysUtil.StringToHash("BuildingSellOkMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleOk));
			mgr.RegisterHandler(SysUtil.StringToHash("BuildingSellCancelMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleCancel));
		}
		
		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers (mgr);

			mgr.UnRegisterHandler(SysUtil.StringToHash("BuildingSellOkMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleOk));
			mgr.UnRegisterHandler(SysUtil.StringToHash("BuildingSellCancelMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleCancel));
		}

		public override void Active ()
		{
			base.Active ();

			this.CallWapperFunction("SetBuildingSellDesc",this.Text);
		}

		private void HandleOk(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive(178);
			// The object is put into Destroy locally before the sell request is sent.
			SelectObj.LogicObjStateMgr.ChangeToState(LogicObj.LogicState.Destroy);
			Http_Building_Sender.SellBuildingRequest(SelectObj);
			App.SoundMgr.Play(AudioResources.bubble);
		}

		private void HandleCancel(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive(178);
			App.SoundMgr.Play(AudioResources.bubble);
		}
	}
}
