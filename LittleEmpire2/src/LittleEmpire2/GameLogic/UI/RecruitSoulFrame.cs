/*
 * Shows information for the soul in the static soulID, which the caller sets before activation.
 * The RecruitSoulDone message closes the frame.
 */
using LittleEmpire2.Base.Util;

namespace LittleEmpire2.GameLogic.UI
{
	internal class RecruitSoulFrame : GUIFrame
	{
        /// <summary>
        /// Static and never reset here, so it keeps the last value across showings.
        /// </summary>
        public static int soulID;
        public static RecruitSoulFrame Instance = null;

        public RecruitSoulFrame(int id)
            : base(id)
        {
            Instance = this;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("RecruitSoulDone"), HandleRecruitSoulDone);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("RecruitSoulDone"), HandleRecruitSoulDone);
        }

        private void HandleRecruitSoulDone(GUIMsg msg)
        {
            // Deactivates by the fixed id 318, not by this.ID.
            App.Game.GUIFrameMgr.DeActive(318, false);
        }

        public override void Active()
        {
            base.Active();
            this.CallWapperFunction("SetSoulInfomation", soulID);
        }
    }
}
