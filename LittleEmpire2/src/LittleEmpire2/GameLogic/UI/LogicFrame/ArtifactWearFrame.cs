/*
 * Modal frame that sends its caller-set TargetHeroID to the wrapper's SetTargetHeroID on every
 * activation. It closes itself when the GUI message hashed from OnArtifactWearCloseBtn arrives.
 */
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.Base.Util;
using view;
using LittleEmpire2.GameLogic.UI.LogicFrame;

namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
	public class ArtifactWearFrame: GUIFrame
	{
		/// <summary>
		/// Read only in Active, so it must be set before activating; a value assigned later reaches
		/// the wrapper only on the next activation, and 0 is sent if it is never set.
		/// </summary>
		public long TargetHeroID  = 0;

        public ArtifactWearFrame(int id) :
            base(id)
        {
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("OnArtifactWearCloseBtn"), new GUIMsgMgr.GUIMsgHandler(OnArtifactCloseBtn));
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnArtifactWearCloseBtn"), new GUIMsgMgr.GUIMsgHandler(OnArtifactCloseBtn));
            base.UnRegisterHandlers(mgr);
        }

        void OnArtifactCloseBtn(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(id);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("SetTargetHeroID", TargetHeroID);
        }
	}

}
