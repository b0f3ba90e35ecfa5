/*
 * Modal detail frame that forwards caller-set fields to its wrapper in a fixed order on each
 * activation. It sends Artifact through SetData, then TargetHeroID and the HideComposeGuide flag,
 * and finally exactly one of two modes. It closes itself on the GUI message hashed from
 * OnArtifactInfoCloseBtn.
 */
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.Base.Util;
using view;

namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
	public class ArtifactInfoFrame: GUIFrame
	{
		public PBViewHeroArtifact Artifact;
		public long TargetHeroID;
        public bool IsRichMode;
        public bool IsPreview = false;
        public bool HideComposeGuide;

        public ArtifactInfoFrame(int id) :
            base(id)
        {
            isModal = true;

        }

        public override void Active()
        {
            base.Active();

            CallWapperFunction("SetData", Artifact);
            CallWapperFunction("SetTargetHeroID", TargetHeroID);
            CallWapperFunction("HideComposeGuide",HideComposeGuide);
            // Preview takes precedence: when IsPreview is true, SetRichMode is never sent, so
            // IsRichMode matters only outside preview, and SetPreview is only ever sent with true.
            if (IsPreview)
            {
                CallWapperFunction("SetPreview", IsPreview);
            }
            else
            {
                CallWapperFunction("SetRichMode", IsRichMode);
            }
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
			
            mgr.RegisterHandler(SysUtil.StringToHash("OnArtifactInfoCloseBtn"), new GUIMsgMgr.GUIMsgHandler(OnArtifactCloseBtn));
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnArtifactInfoCloseBtn"), new GUIMsgMgr.GUIMsgHandler(OnArtifactCloseBtn));
            base.UnRegisterHandlers(mgr);
        }

        void OnArtifactCloseBtn(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(ID);
        }
	}

}
