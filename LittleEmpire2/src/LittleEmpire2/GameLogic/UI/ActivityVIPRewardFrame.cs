/*
 * Modal frame that blurs the scene and asks its wrapper to initialise the VIP rewards on each
 * activation; it binds no messages beyond the base handlers.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.GameLogic.UI;

    public class ActivityVIPRewardFrame : GUIFrame
    {
        public static ActivityVIPRewardFrame Instance = null;

        public ActivityVIPRewardFrame(int id) : base(id)
        {
            Instance = this;
            this.isModal = true;
            this.needBlurScene = true;
        }

        public override void Active()
        {
            base.Active();
            base.CallWapperFunction("InitVipRewards", null);
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
        }
    }
}
