/*
 * Active forwards ConfirmData to the UI script's InitUI on each opening. Handler registration only
 * defers to the base class, and the constructor publishes the newest instance through Instance.
 */
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.Base.Util;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Modal summary shown when an auto-reroll finishes. Set ConfirmData before activating it.
    /// </summary>
    public class ArtifactWashCompleteFrame : GUIFrame
    {
        public ArtifactWashAutoItemData ConfirmData;

        public ArtifactWashCompleteFrame(int id) :
            base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;

        }
   
        public static ArtifactWashCompleteFrame Instance = null;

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
            // ConfirmData is not reset on close, so a later opening without a new value shows the
            // previous result again.
            CallWapperFunction("InitUI", ConfirmData);
        }

    }
}
