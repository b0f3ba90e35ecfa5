/*
 * The frame draws through the UI script's InitUI in two places: once when it opens and again on
 * each Refresh. Both calls pass the current Artifact field, so a caller can update that field and
 * then redraw.
 */
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.Base.Util;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Modal reroll screen for one artifact. Refresh redraws it with the same Artifact reference.
    /// </summary>
    public class ArtifactWashFrame : GUIFrame
    {
        public PBViewHeroArtifact Artifact;

        public ArtifactWashFrame(int id) :
            base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;

        }
   
        public static ArtifactWashFrame Instance = null;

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

            CallWapperFunction("InitUI", Artifact);
        }
        /// <summary>
        /// Reads Artifact as it is at call time and runs the full InitUI again, the same call that
        /// Active makes.
        /// </summary>
        public void Refresh()
        {
            CallWapperFunction("InitUI", Artifact);
        }
    }
}
