/*
 * The constructor stores the newest instance in the static Instance. Active then passes the
 * Artifact field to the UI script's InitUI once per opening, and handler registration adds nothing
 * beyond the base class.
 */
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.Base.Util;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Modal, blurred confirmation shown before an artifact evolves. Set Artifact before activating
    /// it.
    /// </summary>
    public class ArtifactEvolveConformFrame : GUIFrame
    {
        public PBViewHeroArtifact Artifact;

        public ArtifactEvolveConformFrame(int id) :
            base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;

        }

        /// <summary>
        /// Holds the last constructed frame. It stays null until one is built, so code that reaches
        /// the frame through it must run after construction.
        /// </summary>
        public static ArtifactEvolveConformFrame Instance = null;
   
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

    }
}
