/*
 * Modal frame, shown without scene blur, that passes its Artifact to the wrapper's RefreshUI
 * whenever it activates. It closes itself when the GUI message hashed from ArtifactIntroClose
 * arrives, and that handler is present only between RegisterHandlers and UnRegisterHandlers. The
 * most recently constructed instance is published through the static Instance.
 */
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.Base.Util;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    public class ArtifactIntroFrame : GUIFrame
    {
        public PBViewHeroArtifact Artifact;

        public ArtifactIntroFrame(int id) :
            base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;

        }
   
        public static ArtifactIntroFrame Instance = null;

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("ArtifactIntroClose"), new GUIMsgMgr.GUIMsgHandler(HandleArtifactIntroClose));
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ArtifactIntroClose"), new GUIMsgMgr.GUIMsgHandler(HandleArtifactIntroClose));
        }
        public override void Active()
        {
            base.Active();
            CallWapperFunction("RefreshUI", Artifact);
        }

        void HandleArtifactIntroClose(GUIMsg msg)
        {
            // Closes through the frame manager by its own ID rather than hiding itself, so the
            // close goes through the same manager path as any other frame.
            App.Game.GUIFrameMgr.DeActive(ID);
        }

    }
}
