/*
 * Modal, blurred frame that holds an activity id and a rule id set by other code; it adds no
 * messages or activation work of its own.
 */
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using view;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;

namespace LittleEmpire2.GameLogic.UI
{
    public class WeixinShareFrame : GUIFrame
    {
	    public static WeixinShareFrame Instance = null;
		public int ActivityId = 0;
	    public int RuleId = 0;
		public WeixinShareFrame(int id) : base(id)
		{
	        Instance = this;
			isModal = true;
            needBlurScene = true;
		}

		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
		}

		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
		}

		public override void Active()
		{
			base.Active();
		}

	    public override void DeActive()
	    {
		    base.DeActive();
			// Both ids return to 0 on every close, so each opening must set them again.
			ActivityId = 0;
			RuleId = 0;
	    }
    }
}
