/*
 * Modal text popup without blur that ignores the resource bar. Callers use ShowDescriptionDialog
 * to store text and title and activate frame 212. Active passes TextLayout to the script, and
 * DeActive resets it to Left. The close message deactivates 212 and plays a bubble sound.
 */
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;

namespace LittleEmpire2.GameLogic.UI
{
	public class DescriptionDialogFrame : GUIFrame
	{
		public static DescriptionDialogFrame Instance = null;
		public string TextText;
		public string TextTitle;
		/// <summary>
		/// Reset to Left on every DeActive, so a non-default alignment has to be set again before
		/// each opening.
		/// </summary>
		public NGUIText.Alignment TextLayout = NGUIText.Alignment.Left;
		
		public DescriptionDialogFrame(int id) : base(id)
		{
			Instance = this;
			isModal = true;
			needBlurScene = false;
			needResBarType = ENeedResBarType.eIgnore;
		} 
		
		
		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			mgr.RegisterHandler(SysUtil.StringToHash("DescriptionDialogClose"), HandleDescriptionDialogClose);

			mgr.RegisterHandler(SysUtil.StringToHash("OnClkDesc"), HandleOnClkDesc);
		}
		
		internal override void UnRegisterHandlers (GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			mgr.UnRegisterHandler(SysUtil.StringToHash("DescriptionDialogClose"), HandleDescriptionDialogClose);
			mgr.UnRegisterHandler(SysUtil.StringToHash("OnClkDesc"), HandleOnClkDesc);
		}
		
		private void HandleDescriptionDialogClose(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive(212);
			
			App.SoundMgr.Play(AudioResources.bubble);
		}
		
		private void HandleOnClkDesc(GUIMsg msg){
		}
		
		/// <summary>
		/// The text and title are stored before Active(212), so they are in place when activation
		/// happens.
		/// </summary>
		public void ShowDescriptionDialog(string text, string title = ""){
			TextText = text;
			TextTitle = title;
			App.Game.GUIFrameMgr.Active(212);
		}
		
		public override void Active (){
			base.Active();
			CallWapperFunction("ShowDescription", TextLayout);
		}
		
		public override void DeActive (){
			base.DeActive();
			TextLayout = NGUIText.Alignment.Left;
		}
	}	
}
