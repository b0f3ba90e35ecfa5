/*
 * Active passes the wash item data held in Artifact to the UI script's InitUI when the frame
 * opens. The constructor stores the newest instance in the static Instance.
 */
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.Base.Util;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Modal confirmation for keeping a reroll result. Artifact holds wash item data, not a
    /// PBViewHeroArtifact.
    /// </summary>
    public class ArtifactWashConfirmFrame : GUIFrame
    {
        public ArtifactWashAutoItemData Artifact;

        public ArtifactWashConfirmFrame(int id) :
            base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;

        }
   
        public static ArtifactWashConfirmFrame Instance = null;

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

            // Nothing redraws the panel after this call, so changes to Artifact made while it is
            // open are not shown until the next opening.
            CallWapperFunction("InitUI", Artifact);
        }

    }
}
