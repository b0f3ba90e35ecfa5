/*
 * A modal frame with no handlers or activation work of its own beyond the base.
 */
namespace LittleEmpire2.GameLogic.UI
{
	public class RefineDoneFrameFrame : GUIFrame
	{
        public static RefineDoneFrameFrame Instance = null;
        
        public RefineDoneFrameFrame(int id)
            : base(id)
        {
            Instance = this;
            this.isModal = true;
            this.needBlurScene = false;
        }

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
        }
	}
}
