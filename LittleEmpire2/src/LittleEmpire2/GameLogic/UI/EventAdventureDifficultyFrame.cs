/*
 * A modal frame that, on each activation, passes Type and BelongType to its wrapper before asking
 * it to refresh. It closes itself on its close-button message.
 */
using LittleEmpire2.GameLogic.UI.LogicFrame;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
	public class EventAdventureDifficultyFrame : GUIFrame
	{
		public int Type;
		public int BelongType;
		public EventAdventureDifficultyFrame(int id) : base(id)
		{
			this.isModal = true;
		}
		
		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			
			mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("EventAdventureDifficultyCloseBtn"), OnCloseBtn);
		}
		
		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			
			mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("EventAdventureDifficultyCloseBtn"), OnCloseBtn);
		}
		
		void OnCloseBtn(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive(this.id, false);
		}

		public override void Active ()
		{
			base.Active ();
			// Both types are passed before RefreshUI, so the refresh uses the values set on the
			// frame before activation.
			CallWapperFunction("SetType", Type);
			CallWapperFunction("SetBelongType", BelongType);
			CallWapperFunction("RefreshUI", null);
		}
	}
}
