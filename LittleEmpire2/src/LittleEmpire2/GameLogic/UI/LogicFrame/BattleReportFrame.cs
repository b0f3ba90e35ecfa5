/*
 * Shows a single mail battle report in a modal frame. The caller sets Item before activation, and
 * Active passes it to the wrapper. The close message deactivates this frame by its ID.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Storage.Data;

namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    public class BattleReportFrame : GUIFrame
    {
        public LittleEmpire2.GameLogic.Storage.Data.Mail.v0.ReportItem Item;

        public bool IsFromFavoriteList;

        public BattleReportFrame(int id) : base(id)
        {
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler("OnBRCloseBtn".LE2_HASH(), OnBRCloseBtn);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            // Removes this frame's handler before calling the base, which is the reverse of the
            // registration order.
            mgr.UnRegisterHandler("OnBRCloseBtn".LE2_HASH(), OnBRCloseBtn);
            base.UnRegisterHandlers(mgr);
        }

        private void OnBRCloseBtn(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(ID, false);
        }

        public override void Active()
        {
            base.Active();

            CallWapperFunction("SetReportItem", Item);
        }
    }
}
