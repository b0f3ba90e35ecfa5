/*
 * Modal frame, without scene blur, that shows a reward for an instance and fetch level. ShowPanel
 * stores both values and then activates the frame by its own id. Active then passes the fetch
 * level and the instance id to the wrapper, in that order. Screen taps are forwarded to the
 * wrapper unchanged.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.UI;

    public class AdventureAutoPopRewardFrame : GUIFrame
    {
        private int fetchLevel;
        private int instanceID;
        public static AdventureAutoPopRewardFrame Instance = null;

        public AdventureAutoPopRewardFrame(int id) : base(id)
        {
            Instance = this;
            this.isModal = true;
            this.needBlurScene = false;
        }

        public override void Active()
        {
            base.Active();
            // Both values come from the last ShowPanel call; if the frame is activated some other
            // way, they hold whatever was stored before, or 0.
            base.CallWapperFunction("SetFetchLevel", this.fetchLevel);
            base.CallWapperFunction("SetData", this.instanceID);
        }

        private void OnScreenTap(GUIMsg msg)
        {
            base.CallWapperFunction("OnScreenTap", null);
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("OnScreenTap"), new GUIMsgMgr.GUIMsgHandler(this.OnScreenTap));
        }

        public void ShowPanel(int instanceID, int fetchLevel)
        {
            // The fields are assigned before the activation call because Active reads them.
            this.fetchLevel = fetchLevel;
            this.instanceID = instanceID;
            App.Game.GUIFrameMgr.Active(base.id);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnScreenTap"), new GUIMsgMgr.GUIMsgHandler(this.OnScreenTap));
        }
    }
}
