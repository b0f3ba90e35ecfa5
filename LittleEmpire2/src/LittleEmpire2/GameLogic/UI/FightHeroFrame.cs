/*
 * Non-modal hero viewer that registers one close message and deactivates itself by its fixed frame
 * ID when that message arrives.
 */
using LittleEmpire2.Base.Util;

namespace LittleEmpire2.GameLogic.UI
{
	/** 精灵查看 */
	internal class FightHeroFrame : GUIFrame
	{
		/// <summary>
		/// Non-modal hero viewer whose only action is closing.
		/// </summary>
		public static FightHeroFrame Instance = null;
		public FightHeroFrame(int id)
			: base(id)
		{
			// Each constructed frame overwrites the static Instance.
			Instance = this;
		}

		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			mgr.RegisterHandler(SysUtil.StringToHash("CloseFightHeroMsg"), HandleCloseFightHeroMsg);
		}

		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			mgr.UnRegisterHandler(SysUtil.StringToHash("CloseFightHeroMsg"), HandleCloseFightHeroMsg);
		}

		/// <summary>
		/// Closing clears no state, because this frame holds none beyond Instance.
		/// </summary>
		private void HandleCloseFightHeroMsg(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive((int) GUIFrameID.FightHeroFrame);
		}
	}
}
