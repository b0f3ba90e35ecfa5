/*
 * A modal frame showing one rune. ShowFrame stores the rune gid and activates frame 327. Active
 * passes RuneGid to the wrapper's RefreshUI before the base activation.
 */
using LittleEmpire2.GameLogic.DataSystem;

namespace LittleEmpire2.GameLogic.UI
{
    public class RuneInfomationFrame : GUIFrame
    {
        public static RuneInfomationFrame Instance = null;
        /// <summary>
        /// Never reset, so activating without ShowFrame shows the last rune that was shown.
        /// </summary>
        public int RuneGid;
        public RuneInfomationFrame(int id):base(id)
        {
            Instance = this;
            this.isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
        }

        public void ShowFrame(int gid)
        {
            RuneGid = gid;
            App.Game.GUIFrameMgr.Active(327);
        }

        public override void Active()
        {          
            CallWapperFunction("RefreshUI", RuneGid);
            base.Active();
        }
    }
}
