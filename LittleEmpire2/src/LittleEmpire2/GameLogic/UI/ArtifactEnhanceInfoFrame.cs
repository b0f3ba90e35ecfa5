/*
 * Modal frame, shown without scene blur, that hands its Artifact to the wrapper's InitSpecialSuit
 * routine each time it activates, so callers set Artifact before activating it. The most recently
 * constructed instance is reachable through the static Instance. Deactivation puts SuitIndex back
 * to -1, so the next opening starts from that value again.
 */
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.Base.Util;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    public class ArtifactEnhanceInfoFrame : GUIFrame
    {
        public PBViewHeroArtifact Artifact;
        public int SuitIndex = -1;

        public ArtifactEnhanceInfoFrame(int id) :
            base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;

        }

        public static ArtifactEnhanceInfoFrame Instance = null;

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
            CallWapperFunction("InitSpecialSuit", Artifact);
        }
        public override void DeActive()
        {
            base.DeActive();
            SuitIndex = -1;
        }

    }
}
