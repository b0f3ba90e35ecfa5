/*
 * Active hands ArtifactId to the UI script's RefreshUI each time the frame opens. The constructor
 * publishes the newest instance through the static Instance, and handler registration only defers
 * to the base class.
 */
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.Base.Util;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Modal auto-reroll window. The artifact is passed by id through ArtifactId, not as an object.
    /// </summary>
    public class ArtifactWashAutoFrame : GUIFrame
    {
        public long ArtifactId;


        public ArtifactWashAutoFrame(int id) :
            base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;

        }
   
        public static ArtifactWashAutoFrame Instance = null;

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

            // ArtifactId is read only here, so a value changed while the frame is open takes
            // effect at the next opening.
            CallWapperFunction("RefreshUI",ArtifactId);
        }
    }
}
