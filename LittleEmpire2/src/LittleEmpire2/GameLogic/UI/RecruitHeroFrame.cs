/*
 * Shows the brief view of the hero in the static HeroID, which the caller sets before activation.
 * The RecruitHeroDone message closes the frame.
 */
using LittleEmpire2.Base.Util;

namespace LittleEmpire2.GameLogic.UI
{
	internal class RecruitHeroFrame : GUIFrame
	{
        /// <summary>
        /// Static and never reset here, so a later activation without setting it again shows the
        /// previous hero.
        /// </summary>
        public static long HeroID;
        public static RecruitHeroFrame Instance = null;

        public RecruitHeroFrame(int id)
            : base(id)
        {
            Instance = this;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("RecruitHeroDone"), HandleRecruitHeroDone);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("RecruitHeroDone"), HandleRecruitHeroDone);
        }

        private void HandleRecruitHeroDone(GUIMsg msg)
        {
            // Deactivates by the fixed id 317, not by this.ID.
            App.Game.GUIFrameMgr.DeActive(317, false);
        }

        public override void Active()
        {
            base.Active();
            this.CallWapperFunction("SetHeroBriefView", HeroID);
        }
    }
}
