/*
 * Modal confirmation frame without scene blur that runs the script's "InitUI" on activation.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using view;


namespace LittleEmpire2.GameLogic.UI
{
	internal class CrusadeConfirmFrame : GUIFrame
	{
		public static CrusadeConfirmFrame Instance = null;
		
		public CrusadeConfirmFrame(int id) : base(id)
		{
			Instance = this;
			isModal = true;
			needBlurScene = false;

		} 

		public override void Active ()
		{
			base.Active();
			
			CallWapperFunction("InitUI");
			
		}
	}	
}
