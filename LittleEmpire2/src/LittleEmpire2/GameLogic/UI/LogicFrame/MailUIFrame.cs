/*
 * Modal mail inbox frame. Each activation marks the mail indicator as checked through
 * MailController, and the close message either closes only this frame or switches the game to the
 * home state, depending on which state is active.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.Controller;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.Storage.Data.Mail.v0;
using LittleEmpire2.UnityEx;
using view;
using config;

namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    /// <summary>
    /// Mail inbox; opening it sets the controller's indicator-checked flag.
    /// </summary>
    public class MailUIFrame : GUIFrame
    {
        public MailUIFrame(int id)
            : base(id)
        {
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            // The message name hashed here must match the one in UnRegisterHandlers, or the close
            // handler would stay registered after the frame is torn down.
            mgr.RegisterHandler(SysUtil.StringToHash("CloseMailUIFrame"), OnCloseMailUIFrame);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseMailUIFrame"), OnCloseMailUIFrame);
            base.UnRegisterHandlers(mgr);
        }

        public override void Active()
        {
            base.Active();
            // Runs on every activation, including reopenings, so the flag is set again each time
            // the inbox is shown.
            MailController.Instance.SetIndicatorCheckedFlag(true);
        }

        /// <summary>
        /// In the home state only this frame is closed; from any other state the game switches home
        /// instead.
        /// </summary>
        public void OnCloseMailUIFrame(GUIMsg message)
        {
            GameStateMgr gsMgr = App.Game.GameStateMgr;
            if (gsMgr.ActiveState.ID == (int) GameStateID.ST_HOME)
            {
                App.Game.GUIFrameMgr.DeActive((int) GUIFrameID.MailUIFrame);
            }
            else
            {
                // The frame is not closed explicitly on this branch; the home state is entered
                // with a new, default HomeStateParam.
                App.Game.GameStateMgr.SwitchTo((int)GameStateID.ST_HOME, new HomeStateParam());
            }
        }
    }
}
