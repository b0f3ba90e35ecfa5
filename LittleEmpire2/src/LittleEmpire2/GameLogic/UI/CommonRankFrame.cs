/*
 * CommonRankItemData holds one ranking row, and CommonRankFrame shows a modal, blurred ranking
 * frame whose content comes from a provider. Active passes Provider to the wrapper's InitUI, or
 * stops when Provider is null. DeActive clears Provider, so one must be assigned before every
 * activation.
 */
using LittleEmpire2.GameLogic;

namespace LittleEmpire2.GameLogic.UI
{
    public class CommonRankItemData
    {
        public long UserId;
        public int Rank;
        public string Name;
        public int Level;
        public string Desc;
        public bool IsCurrent;
    }
    public class CommonRankFrame : GUIFrame
    {
        public ICommonRankFrameProvider Provider;

        public CommonRankFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
        }

        public static CommonRankFrame Instance = null;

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
            if (Provider == null)
            {
                return;
            }
            CallWapperFunction("InitUI", Provider);
        }

        public override void DeActive()
        {
            base.DeActive();
            Provider = null;
        }
    }
}
