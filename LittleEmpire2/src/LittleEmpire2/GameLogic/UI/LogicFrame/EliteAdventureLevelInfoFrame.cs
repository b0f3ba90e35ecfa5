/*
 * A modal frame, opened without a show animation, that passes its Config field to the wrapper's
 * SetConfig after base activation, so Config should be set before the frame opens.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;


namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
	public class EliteAdventureLevelInfoFrame : GUIFrame
	{
		public LittleEmpire2.GameLogic.Conf.EliteInstanceConfig Config;

		public EliteAdventureLevelInfoFrame(int id) : base(id)
		{
			isModal = true;
			haveShowAnimation = false;
		}
		
		public override void Active ()
		{
			base.Active();
			CallWapperFunction("SetConfig", Config);
		}
	}
}
