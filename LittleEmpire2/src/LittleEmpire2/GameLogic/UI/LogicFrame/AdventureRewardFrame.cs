/*
 * Modal frame that passes InstanceID, set by callers beforehand, to the wrapper on each
 * activation, and closes itself by its own ID when the close message arrives. Its own handler is
 * unregistered before the base handlers, the reverse of the order used when registering.
 */
namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.UI;

    public class AdventureRewardFrame : GUIFrame
    {
        public int InstanceID;

        public AdventureRewardFrame(int id) : base(id)
        {
            this.isModal = true;
        }

        public override void Active()
        {
            base.Active();
            // Whatever InstanceID holds at activation is sent; it is not reset on close.
            base.CallWapperFunction("SetInstanceID", this.InstanceID);
        }

        private void OnAdventureRewardCloseBtn(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(base.ID, false);
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("OnAdventureRewardCloseBtn"), new GUIMsgMgr.GUIMsgHandler(this.OnAdventureRewardCloseBtn));
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnAdventureRewardCloseBtn"), new GUIMsgMgr.GUIMsgHandler(this.OnAdventureRewardCloseBtn));
            base.UnRegisterHandlers(mgr);
        }
    }
}
