/*
 * A modal frame that only asks its wrapper to InitRankRewards on each activation. It registers no
 * messages beyond the base ones.
 */
using LittleEmpire2.Base.Util;

namespace LittleEmpire2.GameLogic.UI
{
	public class RankActivityRewardUIFrame : GUIFrame
	{
        public static RankActivityRewardUIFrame Instance = null;

        public RankActivityRewardUIFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;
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
            // Runs after base.Active, on every activation.
            CallWapperFunction("InitRankRewards", null);
        }
    }
}
